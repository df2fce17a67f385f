/*
 * Computes the annual electricity, primary energy, CO2 and performance figures of a heat pump that
 * serves both space heating and hot water, using up to four measured test points per operating
 * mode. The measured powers and COPs are copied from CompactUnit into HPcombination and fitted
 * against ambient temperature. The fits are then looked up at air temperatures taken from a mixing
 * model and a fitted temperature curve. Annual heat is split into direct-electric, space-heating,
 * hot-water, storage-loss and relax shares, and each share is divided by its matching COP. The
 * balance runs twice: first with hot-water demand net of non-electric laundry and dishwashing,
 * then with the full demand for the withWashAndDish fields, reusing the first pass's lookups.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Numerics;
using System.Runtime.Serialization.Formatters.Binary;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Reads class fields set elsewhere (demands, climate data, ventilation flows, CompactUnit
        /// measurements) and returns nothing; all results go into fields, so it must run after
        /// those inputs are filled. When standby data is absent it also writes substitute arrays
        /// back into HPcombination, and it always fills the HPcombination debug fields.
        /// </summary>
        private void calc_HPcombination()
        {
            // Takes the measured test data over from CompactUnit, so every later step reads it
            // from HPcombination. Each array holds one test point per index and is treated as
            // absent where the value is NaN; the lookups below index up to [3], so each array
            // needs at least four entries.
            HPcombination.EffectiveHeatRecoveryEfficiency = CompactUnit.EffectiveHeatRecoveryEfficiency;
            HPcombination.ElectricEfficiency_Wh_m3 = CompactUnit.ElectricEfficiency_Wh_m3;
            HPcombination.AmbientAirTemperature_degreeC = CompactUnit.AmbientAirTemperature_degreeC;
            HPcombination.MeasuredThermalPowerHeatPumpHeating_kW = CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW;
            HPcombination.MeasuredCOPHeating = CompactUnit.MeasuredCOPHeating;
            HPcombination.AmbientAirTemperatureDHW_degreeC = CompactUnit.AmbientAirTemperatureDHW_degreeC;
            HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW = CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW;
            HPcombination.MeasuredThermalPowerDHWStorageReload_kW = CompactUnit.MeasuredThermalPowerDHWStorageReload_kW;
            HPcombination.MeasuredCOPDHWStorageHeatingUp = CompactUnit.MeasuredCOPDHWStorageHeatingUp;
            HPcombination.MeasuredCOPDHWStorageReload = CompactUnit.MeasuredCOPDHWStorageReload;
            HPcombination.AmbientAirTemperatureStandby_degreeC = CompactUnit.AmbientAirTemperatureStandby_degreeC;
            HPcombination.MeasuredThermalPowerHeatPumpStandby_kW = CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW;
            HPcombination.MeasuredCOPStandby = CompactUnit.MeasuredCOPStandby;
            HPcombination.SpecificHeatLossStorageInclConnections_kW = CompactUnit.SpecificHeatLossStorageInclConnections_kW;
            HPcombination.AverageStorageTemperatureInStandbyMode_degreeC = CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC;
            HPcombination.Check_HeatPumpPriorityDHW = CompactUnit.Check_HeatPumpPriorityDHW;
            HPcombination.Check_FrostProtection_DefrosterHX = CompactUnit.Check_FrostProtection_Hydraulic;
            HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h = CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h;

            for (int i = 0; i < 4; i++)
            {
                if (Double.IsNaN(HPcombination.AmbientAirTemperature_degreeC[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredCOPHeating[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.AmbientAirTemperatureDHW_degreeC[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredThermalPowerDHWStorageReload_kW[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredCOPDHWStorageHeatingUp[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredCOPDHWStorageReload[i]))
                { Count_TestPointsIntern = i - 1; }

            }

            for (int i = 0; i < 4; i++)
            {

                if (Double.IsNaN(HPcombination.AmbientAirTemperatureStandby_degreeC[i]))
                { Count_StandbyPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredThermalPowerHeatPumpStandby_kW[i]))
                { Count_TestPointsIntern = i - 1; }
                if (Double.IsNaN(HPcombination.MeasuredCOPStandby[i]))
                { Count_TestPointsIntern = i - 1; }

            }

            // Annual space-heating demand including distribution losses as an absolute amount,
            // e.g. 150 × 20 = 3000 kWh; the day counts, solar share and triangle areas below all
            // scale from this value.
            SpaceHeatingDemandAndDistributionLosses = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;

            // Falls back to EstimatedSolarFractionOfHeatingProduction when no value is held;
            // because the flag is also tested, once it is set the estimate is taken again on every
            // later call.
            if (double.IsNaN(SolarFractionForSpaceHeating_HPcombination) || SolarFractionForSpaceHeating_HPcombinationWasInput)
            {
                SolarFractionForSpaceHeating_HPcombination = EstimatedSolarFractionOfHeatingProduction;
                SolarFractionForSpaceHeating_HPcombinationWasInput = true;
            }
            else if (SolarFractionForSpaceHeating_HPcombination > 1)
            {
                // Values above 1 are read as percent, e.g. 35 becomes 0.35; a value of exactly 1
                // stays a full fraction.
                SolarFractionForSpaceHeating_HPcombination = SolarFractionForSpaceHeating_HPcombination / 100;
            }
            // The estimate itself can be NaN, so in that case the fraction ends as 0 and the
            // demand below is not reduced.
            if (Double.IsNaN(SolarFractionForSpaceHeating_HPcombination))
            {
                SolarFractionForSpaceHeating_HPcombination = 0;
            }
            // Space heating the heat pump must supply, e.g. 3000 × (1 − 0.35) × 1.0 = 1950 kWh; it
            // is used only in the performance-ratio denominators at the end.
            EffectiveAnnualHeatingDemand_HPcombination_kWh = SpaceHeatingDemandAndDistributionLosses * (1.0 - SolarFractionForSpaceHeating_HPcombination) * CovererdFractionOfSpaceHeatingDemand_Combination;

            // The first pass leaves out the non-electric laundry and dishwashing part of the
            // hot-water demand; the second pass further down uses the full
            // TotalHeatDemandOfDHWSystem_kWh_a.
            TotalHeatDemandOfDHWSystem_HPcombination_kWh = TotalHeatDemandOfDHWSystem_kWh_a - DHW_NonElectric_LaundryAndDish;

            SolarFractionForDHW_HPcombination = AnnualSolarFractionOfDHWProduction_WithoutLaundryDish;
            // Hot-water heat left after the solar share, scaled by the covered fraction, e.g. 2000
            // × (1 − 0.5) × 1 = 1000 kWh.
            EffectiveDHWDemand_HPcombination_kWh = TotalHeatDemandOfDHWSystem_HPcombination_kWh * (1.0 - SolarFractionForDHW_HPcombination) * CoveredFractionOfDHWDemand_Combination;

            PrimaryEnergyFactor_HPcombination_kWh_kWh = 0;
            CO2_Emissionsfactor_HPcombination_g_kWh = 0;

            PrimaryEnergyFactor_HPcombination_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            // The factor is scaled by 1000 here and the emissions are divided by 1000 again later,
            // so annual emissions equal final energy times CO2EmissionsFactor_g_kWh.Electric_Mix.
            CO2_Emissionsfactor_HPcombination_g_kWh = 1000 * CO2EmissionsFactor_g_kWh.Electric_Mix;

            // Weight given to storage reload: the first two proportions count fully and the third
            // counts one third, e.g. 0.2 + 0.3 + 0.3 / 3 = 0.6, which leaves 0.4 for heating-up in
            // the blends below.
            WeightingFactor_COPStorageReload = ProportionTabratesAmountOfHeat[0] + ProportionTabratesAmountOfHeat[1] + (ProportionTabratesAmountOfHeat[2] / 3);

            // Scales EfficiencySHXExhaustAirMixing by how far the ground temperature lifts air
            // from ambient toward interior, e.g. (10 − 0) / (20 − 0) × 0.8 = 0.4. The interior and
            // ambient heating temperatures must differ, or the quotient becomes infinite or NaN.
            EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing = (AverageGroundSurfaceTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC)
                                                                 / (InteriorTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) * EfficiencySHXExhaustAirMixing;

            // Each pair of three-element arrays is handed to linreg. Later, entry k of the
            // specific array multiplies a temperature and entry k of the product array is added,
            // which gives three line pieces that are evaluated further down.
            double[] specificThermalPowerHeatPumpHeatingCoefs = new double[3];
            double[] productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs = new double[3];
            linreg(HPcombination.MeasuredThermalPowerHeatPumpHeating_kW, HPcombination.AmbientAirTemperature_degreeC, specificThermalPowerHeatPumpHeatingCoefs, productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs);

            double[] specificCOPHeatingCoefs = new double[3];
            double[] productSpecificCOPHeatingTemperatureCoefs = new double[3];
            linreg(HPcombination.MeasuredCOPHeating, HPcombination.AmbientAirTemperature_degreeC, specificCOPHeatingCoefs, productSpecificCOPHeatingTemperatureCoefs);

            double[] effectiveCOPHeatingCoefs = new double[4];
            double[] increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature = new double[4];
            double[] weightedStorageReloadAndHeatingUpDHWCOPs = new double[4];
            double[] modifiedCOPDHWCoefs = new double[4];

            for (int i = 0; i < effectiveCOPHeatingCoefs.Length; i++)
            {
                effectiveCOPHeatingCoefs[i] = HPcombination.MeasuredCOPHeating[i] * (50 - HPcombination.AmbientAirTemperature_degreeC[i]) / 323;
                // Blends the reload and heating-up powers with the reload weight, e.g. 0.6 × 4 +
                // 0.4 × 5 = 4.4 kW; this blended series stands for the DHW power in every later
                // fit and lookup.
                increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[i] = WeightingFactor_COPStorageReload * HPcombination.MeasuredThermalPowerDHWStorageReload_kW[i] +
                                                                                    (1 - WeightingFactor_COPStorageReload) * HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW[i];
                // The same blend for the COPs, e.g. 0.6 × 2.5 + 0.4 × 3.0 = 2.7; from here on it
                // is used as the DHW COP series.
                weightedStorageReloadAndHeatingUpDHWCOPs[i] = WeightingFactor_COPStorageReload * HPcombination.MeasuredCOPDHWStorageReload[i] +
                                                              (1 - WeightingFactor_COPStorageReload) * HPcombination.MeasuredCOPDHWStorageHeatingUp[i];
                modifiedCOPDHWCoefs[i] = weightedStorageReloadAndHeatingUpDHWCOPs[i] * (50 - HPcombination.AmbientAirTemperatureDHW_degreeC[i]) / 323;

            }

            double[] specificStorageReloadAndHeatingupTHPHeatingPowerCoefs = new double[3];
            double[] productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs = new double[3];
            // The blended DHW power and COP are fitted against the DHW test temperatures, not the
            // space-heating ones.
            linreg(increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature, HPcombination.AmbientAirTemperatureDHW_degreeC, specificStorageReloadAndHeatingupTHPHeatingPowerCoefs
                                                                                  , productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs);

            double[] specificStorageReloadAndHeatingupDHWCOPCoefs = new double[3];
            double[] productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs = new double[3];
            linreg(weightedStorageReloadAndHeatingUpDHWCOPs, HPcombination.AmbientAirTemperatureDHW_degreeC, specificStorageReloadAndHeatingupDHWCOPCoefs
                  , productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs);

            // The flag starts at 0, and a NaN in entry 0 or 1 of the standby temperature, power or
            // COP sets it to 1; NaN in entries 2 and 3 does not trigger the fallback.
            int standbyTrendIdxCase1or2 = 0;
            double[] linregStandbyTempLowTemp = new double[4];

            if (Double.IsNaN(HPcombination.AmbientAirTemperatureStandby_degreeC[0]) || Double.IsNaN(HPcombination.AmbientAirTemperatureStandby_degreeC[1]))
            { standbyTrendIdxCase1or2 = 1; }

            double[] linregStandbyHeatPumpPowerLowTemp = new double[4];
            if (Double.IsNaN(HPcombination.MeasuredThermalPowerHeatPumpStandby_kW[0]) || Double.IsNaN(HPcombination.MeasuredThermalPowerHeatPumpStandby_kW[1]))
            { standbyTrendIdxCase1or2 = 1; }

            double[] linregStandbyCOPs = new double[4];
            if (Double.IsNaN(HPcombination.MeasuredCOPStandby[0]) || Double.IsNaN(HPcombination.MeasuredCOPStandby[1]))
            { standbyTrendIdxCase1or2 = 1; }

            if (standbyTrendIdxCase1or2 == 1)      //0) genutzt wenn gültige Standby-Messwerte vorliegen, 1) genutzt wenn ungültige Standby-Messwerte vorliegen
            {
                linregStandbyTempLowTemp = HPcombination.AmbientAirTemperatureDHW_degreeC;      //falls Standby Daten nicht vorhanden (muss vom Antragsteller eingegeben werden) --> Daten aus DHW-Tabelle entnehmen
                // Writing the substitutes back matters because the COP lookup tables further down
                // read HPcombination.MeasuredCOPStandby directly rather than linregStandbyCOPs.
                HPcombination.AmbientAirTemperatureStandby_degreeC = linregStandbyTempLowTemp;

                linregStandbyHeatPumpPowerLowTemp = increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature;
                HPcombination.MeasuredThermalPowerHeatPumpStandby_kW = linregStandbyHeatPumpPowerLowTemp;

                // The COP fallback takes the reload COP alone, while the power fallback above
                // takes the blended reload and heating-up power.
                linregStandbyCOPs = HPcombination.MeasuredCOPDHWStorageReload;
                HPcombination.MeasuredCOPStandby = linregStandbyCOPs;
            }
            else
            {
                linregStandbyTempLowTemp = HPcombination.AmbientAirTemperatureStandby_degreeC;
                linregStandbyHeatPumpPowerLowTemp = HPcombination.MeasuredThermalPowerHeatPumpStandby_kW;       //Daten vorhanden
                linregStandbyCOPs = HPcombination.MeasuredCOPStandby;
            }

            double[] specificStandbyPowerCoefs = new double[3];
            double[] productSpecificStandbyPowerTemperatureCoefs = new double[3];
            // Fits standby power and COP against whichever temperature series was chosen above, so
            // in the fallback case the power fit matches the DHW power fit.
            linreg(linregStandbyHeatPumpPowerLowTemp, linregStandbyTempLowTemp, specificStandbyPowerCoefs, productSpecificStandbyPowerTemperatureCoefs);

            double[] specificStandbyCOPCoefs = new double[3];
            double[] productSpecificStandbyCOPTemperatureCoefs = new double[3];
            linreg(linregStandbyCOPs, linregStandbyTempLowTemp, specificStandbyCOPCoefs, productSpecificStandbyCOPTemperatureCoefs);

            double[] effectivePowerStandbyCoefs = new double[4];
            for (int i = 0; i < effectivePowerStandbyCoefs.Length; i++)
            {
                effectivePowerStandbyCoefs[i] = HPcombination.SpecificHeatLossStorageInclConnections_kW * (HPcombination.AverageStorageTemperatureInStandbyMode_degreeC - InteriorTemperature_degreeC) / linregStandbyCOPs[i];
            }

            double hpheatingCoeff1, hpheatingCoeff2;
            double dhwCoeff1, dhwCoeff2;
            double standbyCoeff1, standbyCoeff2;
            double copHeatingCoeff1, copHeatingCoeff2;
            double dhwCopCoeff1, dhwCopCoeff2;
            double standbyCopCoeff1, standbyCopCoeff2;

            // linreg4 yields one line per series: coeff1 multiplies a temperature and coeff2 is
            // added. In the lookups this line applies below the first test temperature.
            linreg4(HPcombination.MeasuredThermalPowerHeatPumpHeating_kW, HPcombination.AmbientAirTemperature_degreeC, out hpheatingCoeff1, out hpheatingCoeff2);
            linreg4(increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature, HPcombination.AmbientAirTemperatureDHW_degreeC, out dhwCoeff1, out dhwCoeff2);
            linreg4(linregStandbyHeatPumpPowerLowTemp, linregStandbyTempLowTemp, out standbyCoeff1, out standbyCoeff2);
            linreg4(HPcombination.MeasuredCOPHeating, HPcombination.AmbientAirTemperature_degreeC, out copHeatingCoeff1, out copHeatingCoeff2);
            linreg4(weightedStorageReloadAndHeatingUpDHWCOPs, HPcombination.AmbientAirTemperatureDHW_degreeC, out dhwCopCoeff1, out dhwCopCoeff2);
            linreg4(linregStandbyCOPs, linregStandbyTempLowTemp, out standbyCopCoeff1, out standbyCopCoeff2);

            // Storage standby loss turned into a power-like figure, e.g. 2 × (50 − 20) / 1000 =
            // 0.06; it recurs as the storage-loss share in the durations and energy sums.
            double specificHeatLossInclConnections = HPcombination.SpecificHeatLossStorageInclConnections_kW * (HPcombination.AverageStorageTemperatureInStandbyMode_degreeC - InteriorTemperature_degreeC) / 1000;

            // For example, 2500 W gives 2.5; the day counts below are derived from this value.
            double spaceHeatingDuration = HeatingLoad_W / 1000;                                                 //T_SH_duration
            // Dividing by 8760 = 365 × 24 spreads the covered annual hot-water demand evenly over
            // the hours of a year, e.g. 1752 × 1 / 8760 = 0.2.
            double dhwDuration = TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination / 8760; //T_W_duration
            double heatingAndWaterDuration = spaceHeatingDuration + dhwDuration;
            // Because heatingAndWaterDuration − dhwDuration equals spaceHeatingDuration, this is 2
            // × fraction × demand / (spaceHeatingDuration × 24), e.g. 2 × 1 × 3000 / (2.5 × 24) =
            // 100. The factor 2 pairs with the triangle factor 0.5 used later: 0.5 × 2.5 × 100 ×
            // 24 gives back 3000. spaceHeatingDuration must be nonzero.
            double workingDays = CovererdFractionOfSpaceHeatingDemand_Combination * SpaceHeatingDemandAndDistributionLosses * 2 / ((heatingAndWaterDuration - dhwDuration) * 24);        //T_SH_cover
            // Shortens the heating period in proportion to the storage loss, e.g. (2.5 − 0.06) ×
            // 100 / 2.5 = 97.6.
            double testPointOperationDuration = (heatingAndWaterDuration - dhwDuration - specificHeatLossInclConnections) * workingDays / spaceHeatingDuration;
            // Hot-water load left for the days outside workingDays after the solar-covered share
            // is spread over those hours, e.g. 0.2 − (1752 − 876) / 265 / 24 ≈ 0.062. It is
            // clipped at 0 and is undefined when workingDays is 365.
            double relaxingDay = Math.Max(0, dhwDuration - (TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination - EffectiveDHWDemand_HPcombination_kWh) / (365 - workingDays) / 24);            //"Entspannungstag" Restnormbetrieb

            // Exponent and linear coefficient of the curve x^expCoeff1 + expCoeff2·x + s used
            // below, where x counts hours. Its integral x^(expCoeff1+1)/(expCoeff1+1) +
            // expCoeff2·x²/2 + s·x appears in the averaging formulas.
            double expCoeff1 = 0.34245861;
            double expCoeff2 = -0.000049486;

            double heatRecoverySHX = EffectiveHeatRecoveryEfficiency_SHX_ExhaustAirMixing;
            double iT = InteriorTemperature_degreeC;


            //HeatingColdestDay
            double hst = InteriorTemperature_degreeC;
            double hiar = InteriorTemperature_degreeC;
            // Weighted average of the climate entries at indices 10, 11, 0 and 1, with weights 30,
            // 31, 31 and 28, lowered by 2. For example, (−1·30 − 2·31 − 3·31 + 0·28) / 120 − 2 ≈
            // −3.54. This is the starting cold temperature for the curve.
            double ct = ((AmbientTemperature_degreeC[10] * 30) + (AmbientTemperature_degreeC[11] * 31) + (AmbientTemperature_degreeC[0] * 31)+ (AmbientTemperature_degreeC[1] * 28)) / (30 + 31 + 31 + 28) - 2;
            // Moves ct toward hst by the SHX-mixing efficiency, e.g. 0.4 × (20 − (−3.54)) − 3.54 ≈
            // 5.88.
            double ht = heatRecoverySHX * (hst - ct) + ct;
            double urSHX = ct + HeatRecoveryEfficiencySHX * (hst - ct);       //Temperaturen vor und nach SHX
            // The first quotient is a flow-weighted air temperature, with weights
            // VolumeFlowRateOfAddedExhaustAir_m3_h / (1 − HeatRecoveryEfficiencySHX) and
            // EffectiveHeatRecoveryEfficiency × AverageAirFlowRate_m3_h; HeatRecoveryEfficiencySHX
            // must not be 1. The subtracted terms are the mean of x^expCoeff1 + expCoeff2·x over
            // [0, X], with X = 24 × testPointOperationDuration. This makes s the offset whose
            // curve averages exactly that mixed temperature.
            double s = ((ht * HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h + (hiar - EffectiveHeatRecoveryEfficiency * (hiar - urSHX)) * AverageAirFlowRate_m3_h + (HeatRecoveryEfficiencySHX * hst * HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h) / (1 - HeatRecoveryEfficiencySHX) - hst * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * hst) / (HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h)) - Math.Pow(testPointOperationDuration * 24, expCoeff1) / (expCoeff1 + 1) - expCoeff2 * (testPointOperationDuration * 24) / 2;
            // The curve value at the end of the heating period, x = X, becomes the colder
            // operating condition for the next mix.
            ct = Math.Pow(testPointOperationDuration * 24, expCoeff1) + expCoeff2 * (24 * testPointOperationDuration) + s;
            ht = heatRecoverySHX * (hst - ct) + ct;
            urSHX = ct + HeatRecoveryEfficiencySHX * (hst - ct);
            // Repeats the mixing quotient used for s, now at the curve's end value. The formula is
            // written out three times, so an edit must be made in each copy to keep the lookup
            // points consistent.
            double afterCompactUnitCT1 = ((ht * HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h + (hiar - EffectiveHeatRecoveryEfficiency * (hiar - urSHX)) * AverageAirFlowRate_m3_h +
                                        HeatRecoveryEfficiencySHX * hst * HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - hst * AverageAirFlowRate_m3_h +
                                        EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h * hst) / (HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h));

            // Takes the design temperature that belongs to the larger of the two heating loads; on
            // a tie the second one is used.
            if (HeatingLoad_1_2_W[0] > HeatingLoad_1_2_W[1])
            { ct = DesignTemperature_WeatherCondition_1_2_degreeC[0]; }
            else
            { ct = DesignTemperature_WeatherCondition_1_2_degreeC[1]; }

            ht = heatRecoverySHX * (hst - ct) + ct;
            urSHX = ct + HeatRecoveryEfficiencySHX * (hst - ct);
            // Supply temperature at the design condition; together with afterCompactUnitCT1 it
            // forms the two lookup temperatures for every power series.
            double afterCompactUnitTDesign = ((ht * HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h + (hiar - EffectiveHeatRecoveryEfficiency * (hiar - urSHX)) * AverageAirFlowRate_m3_h +
                                            HeatRecoveryEfficiencySHX * hst * HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) - hst * AverageAirFlowRate_m3_h + EffectiveHeatRecoveryEfficiency *
                                            AverageAirFlowRate_m3_h * hst) / (HPcombination.VolumeFlowRateOfAddedExhaustAir_m3_h / (1 - HeatRecoveryEfficiencySHX) + EffectiveHeatRecoveryEfficiency * AverageAirFlowRate_m3_h));

            double[] temp_hp_heating_power = new double[6];
            // Six lookup columns in pairs: 0–1 space heating, 2–3 DHW blend, 4–5 standby. Even
            // columns use the design temperature and odd ones the curve-end temperature.
            double[] hs = new double[6] { afterCompactUnitTDesign, afterCompactUnitCT1, afterCompactUnitTDesign, afterCompactUnitCT1, afterCompactUnitTDesign, afterCompactUnitCT1 };
            double[] coef1 = new double[6] { hpheatingCoeff1, hpheatingCoeff1, dhwCoeff1, dhwCoeff1, standbyCoeff1, standbyCoeff1 };
            double[] coef2 = new double[6] { hpheatingCoeff2, hpheatingCoeff2, dhwCoeff2, dhwCoeff2, standbyCoeff2, standbyCoeff2 };
            double[] specCoef1 = new double[6] { specificThermalPowerHeatPumpHeatingCoefs[0], specificThermalPowerHeatPumpHeatingCoefs[0], specificStorageReloadAndHeatingupTHPHeatingPowerCoefs[0], specificStorageReloadAndHeatingupTHPHeatingPowerCoefs[0], specificStandbyPowerCoefs[0], specificStandbyPowerCoefs[0] };
            double[] specCoef2 = new double[6] { productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs[0], productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs[0], productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs[0], productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs[0], productSpecificStandbyPowerTemperatureCoefs[0], productSpecificStandbyPowerTemperatureCoefs[0] };
            double[] specCoef3 = new double[6] { specificThermalPowerHeatPumpHeatingCoefs[1], specificThermalPowerHeatPumpHeatingCoefs[1], specificStorageReloadAndHeatingupTHPHeatingPowerCoefs[1], specificStorageReloadAndHeatingupTHPHeatingPowerCoefs[1], specificStandbyPowerCoefs[1], specificStandbyPowerCoefs[1] };
            double[] specCoef4 = new double[6] { productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs[1], productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs[1], productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs[1], productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs[1], productSpecificStandbyPowerTemperatureCoefs[1], productSpecificStandbyPowerTemperatureCoefs[1] };
            double[] specCoef5 = new double[6] { specificThermalPowerHeatPumpHeatingCoefs[2], specificThermalPowerHeatPumpHeatingCoefs[2], specificStorageReloadAndHeatingupTHPHeatingPowerCoefs[2], specificStorageReloadAndHeatingupTHPHeatingPowerCoefs[2], specificStandbyPowerCoefs[2], specificStandbyPowerCoefs[2] };
            double[] specCoef6 = new double[6] { productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs[2], productSpecificThermalPowerHeatPumpHeatingTemperatureCoefs[2], productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs[2], productSpecificStorageReloadAndHeatingUpTHPHeatingPowerTemperatureCoefs[2], productSpecificStandbyPowerTemperatureCoefs[2], productSpecificStandbyPowerTemperatureCoefs[2] };
            // Test temperatures and measured powers per column are laid out like hs, so column j
            // compares hs[j] only with its own series.
            double[] testPointAmbTemp1 = new double[6] { HPcombination.AmbientAirTemperature_degreeC[0], HPcombination.AmbientAirTemperature_degreeC[0], HPcombination.AmbientAirTemperatureDHW_degreeC[0], HPcombination.AmbientAirTemperatureDHW_degreeC[0], linregStandbyTempLowTemp[0], linregStandbyTempLowTemp[0] };
            double[] testPointAmbTemp2 = new double[6] { HPcombination.AmbientAirTemperature_degreeC[1], HPcombination.AmbientAirTemperature_degreeC[1], HPcombination.AmbientAirTemperatureDHW_degreeC[1], HPcombination.AmbientAirTemperatureDHW_degreeC[1], linregStandbyTempLowTemp[1], linregStandbyTempLowTemp[1] };
            double[] testPointAmbTemp3 = new double[6] { HPcombination.AmbientAirTemperature_degreeC[2], HPcombination.AmbientAirTemperature_degreeC[2], HPcombination.AmbientAirTemperatureDHW_degreeC[2], HPcombination.AmbientAirTemperatureDHW_degreeC[2], linregStandbyTempLowTemp[2], linregStandbyTempLowTemp[2] };
            double[] testPointAmbTemp4 = new double[6] { HPcombination.AmbientAirTemperature_degreeC[3], HPcombination.AmbientAirTemperature_degreeC[3], HPcombination.AmbientAirTemperatureDHW_degreeC[3], HPcombination.AmbientAirTemperatureDHW_degreeC[3], linregStandbyTempLowTemp[3], linregStandbyTempLowTemp[3] };
            double[] hpPower1 = new double[6] { HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[0], HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[0], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[0], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[0], linregStandbyHeatPumpPowerLowTemp[0], linregStandbyHeatPumpPowerLowTemp[0] };
            double[] hpPower2 = new double[6] { HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[1], HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[1], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[1], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[1], linregStandbyHeatPumpPowerLowTemp[1], linregStandbyHeatPumpPowerLowTemp[1] };
            double[] hpPower3 = new double[6] { HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[2], HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[2], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[2], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[2], linregStandbyHeatPumpPowerLowTemp[2], linregStandbyHeatPumpPowerLowTemp[2] };
            double[] hpPower4 = new double[6] { HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[3], HPcombination.MeasuredThermalPowerHeatPumpHeating_kW[3], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[3], increasedMeasuredTHPHeatingPowerOnPointOfUseAverageTemperature[3], linregStandbyHeatPumpPowerLowTemp[3], linregStandbyHeatPumpPowerLowTemp[3] };
            double[] heatpumpPower6Point = new double[6];
            double[] heatpumpPowerDHW6Point = new double[6];
            double[] heatpumpPowerSpaceHeating6Point = new double[6];
            double[] heatpumpPowerStandby6Point = new double[6];

            double[] heatpumpPowerEffective;
            int point1, point2, point3;

            for (int j = 0; j < heatpumpPower6Point.Length; j++)
            {
                // Four candidate powers per column, each evaluated at hs[j]: the single linreg4
                // line and the three linreg line pieces (coefficient indices 0, 1, 2).
                heatpumpPower6Point[j] = coef1[j] * hs[j] + coef2[j];
                heatpumpPowerDHW6Point[j] = specCoef1[j] * hs[j] + specCoef2[j];
                heatpumpPowerSpaceHeating6Point[j] = specCoef3[j] * hs[j] + specCoef4[j];
                heatpumpPowerStandby6Point[j] = specCoef5[j] * hs[j] + specCoef6[j];
            }

            heatpumpPowerEffective = new double[6];

            for (int j = 0; j < heatpumpPowerEffective.Length; j++)
            {
                // Above the last test temperature the fourth measured power is used; if that point
                // is NaN, the third line piece is extended instead.
                if (Double.IsNaN(hpPower4[j]))
                {
                    heatpumpPowerEffective[j] = heatpumpPowerStandby6Point[j];
                }
                else
                {
                    heatpumpPowerEffective[j] = hpPower4[j];
                }
            }

            double[] dhwUseBiasHeating = new double[6];
            double[] dhwUseBiasDHW = new double[6];
            double[] dhwUseBiasStandby = new double[6];
            double[] heatpumpPower = new double[6];


            // Builds variants for one, two, three and four valid test points. In the multi-point
            // variants the linreg4 line applies below the first test temperature, pieces 0, 1, 2
            // apply between successive ones, and above the last one the measured power of that
            // point applies. The one-point variant takes the first measured power below the first
            // temperature and NaN otherwise. A NaN at the variant's last temperature makes it NaN.
            // Comparisons with NaN are false, so a NaN hs[j] falls through to the last branch.
            for (int j = 0; j < dhwUseBiasHeating.Length; j++)
            {
                if (Double.IsNaN(testPointAmbTemp1[j]))
                {
                    dhwUseBiasHeating[j] = Double.NaN;
                }
                else
                {
                    if (hs[j] < testPointAmbTemp1[j])
                    {
                        dhwUseBiasHeating[j] = hpPower1[j];
                    }
                    else
                    {
                        dhwUseBiasHeating[j] = Double.NaN;
                    }
                }
                if (Double.IsNaN(testPointAmbTemp2[j]))
                {
                    dhwUseBiasDHW[j] = Double.NaN;
                }
                else
                {
                    if (hs[j] < testPointAmbTemp1[j])
                    {
                        dhwUseBiasDHW[j] = heatpumpPower6Point[j];
                    }
                    else if (hs[j] < testPointAmbTemp2[j])
                    {
                        dhwUseBiasDHW[j] = heatpumpPowerDHW6Point[j];
                    }
                    else
                    {
                        dhwUseBiasDHW[j] = hpPower2[j];
                    }
                }

                if (Double.IsNaN(testPointAmbTemp3[j]))
                {
                    dhwUseBiasStandby[j] = Double.NaN;
                }
                else
                {
                    if (hs[j] < testPointAmbTemp1[j])
                    {
                        dhwUseBiasStandby[j] = heatpumpPower6Point[j];
                    }
                    else if (hs[j] < testPointAmbTemp2[j])
                    {
                        dhwUseBiasStandby[j] = heatpumpPowerDHW6Point[j];
                    }
                    else if (hs[j] < testPointAmbTemp3[j])
                    {
                        dhwUseBiasStandby[j] = heatpumpPowerSpaceHeating6Point[j];
                    }
                    else
                    {
                        dhwUseBiasStandby[j] = hpPower3[j];
                    }
                }

                if (Double.IsNaN(testPointAmbTemp4[j]))
                {
                    heatpumpPower[j] = Double.NaN;
                }
                else
                {
                    // For example, with test temperatures −7, 2, 7, 12 and hs[j] = 4, the value is
                    // not below −7 or 2 but is below 7, so line piece 1
                    // (heatpumpPowerSpaceHeating6Point) is taken.
                    if (hs[j] < testPointAmbTemp1[j])
                    {
                        heatpumpPower[j] = heatpumpPower6Point[j];
                    }
                    else if (hs[j] < testPointAmbTemp2[j])
                    {
                        heatpumpPower[j] = heatpumpPowerDHW6Point[j];
                    }
                    else if (hs[j] < testPointAmbTemp3[j])
                    {
                        heatpumpPower[j] = heatpumpPowerSpaceHeating6Point[j];
                    }
                    else if (hs[j] < testPointAmbTemp4[j])
                    {
                        heatpumpPower[j] = heatpumpPowerStandby6Point[j];
                    }
                    else
                    {
                        heatpumpPower[j] = heatpumpPowerEffective[j];
                    }
                }
            }

            //Berechnung
            point1 = 4;
            point2 = 4;
            point3 = 4;

            // Counts the valid points of each series as the index of the first NaN, or 4 when
            // there is none; e.g. {−7, 2, NaN, NaN} gives 2.
            for (int j = 0; j < HPcombination.AmbientAirTemperature_degreeC.Length; j++)
            {
                if (Double.IsNaN(HPcombination.AmbientAirTemperature_degreeC[j]))
                {
                    point1 = j;
                    break;
                }
            }
            for (int j = 0; j < HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW.Length; j++)
            {
                if (Double.IsNaN(HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW[j]))
                {
                    point2 = j;
                    break;
                }
            }
            // The standby count reads the possibly substituted power series, so after the fallback
            // it follows the DHW blend.
            for (int j = 0; j < linregStandbyHeatPumpPowerLowTemp.Length; j++)
            {
                if (Double.IsNaN(linregStandbyHeatPumpPowerLowTemp[j]))
                {
                    point3 = j;
                    break;
                }
            }

            // A count of 2 picks the two-point variant and 3 the three-point one; 4, and also 0 or
            // 1, fall to the four-point variant, which is NaN for any column whose fourth test
            // temperature is NaN.
            if (point1 == 2)
            {
                temp_hp_heating_power[0] = dhwUseBiasDHW[0];
                temp_hp_heating_power[1] = dhwUseBiasDHW[1];
            }
            else if (point1 == 3)
            {
                temp_hp_heating_power[0] = dhwUseBiasStandby[0];
                temp_hp_heating_power[1] = dhwUseBiasStandby[1];
            }
            else
            {
                temp_hp_heating_power[0] = heatpumpPower[0];
                temp_hp_heating_power[1] = heatpumpPower[1];
            }
            if (point2 == 2)
            {
                temp_hp_heating_power[2] = dhwUseBiasDHW[2];
                temp_hp_heating_power[3] = dhwUseBiasDHW[3];
            }
            else if (point2 == 3)
            {
                temp_hp_heating_power[2] = dhwUseBiasStandby[2];
                temp_hp_heating_power[3] = dhwUseBiasStandby[3];
            }
            else
            {
                temp_hp_heating_power[2] = heatpumpPower[2];
                temp_hp_heating_power[3] = heatpumpPower[3];
            }
            if (point3 == 2)
            {
                temp_hp_heating_power[4] = dhwUseBiasDHW[4];
                temp_hp_heating_power[5] = dhwUseBiasDHW[5];
            }
            else if (point3 == 3)
            {
                temp_hp_heating_power[4] = dhwUseBiasStandby[4];
                temp_hp_heating_power[5] = dhwUseBiasStandby[5];
            }
            else
            {
                temp_hp_heating_power[4] = heatpumpPower[4];
                temp_hp_heating_power[5] = heatpumpPower[5];
            }

            // Design-temperature lookups of the standby, DHW-blend and heating series.
            double t_SH_Hot = temp_hp_heating_power[4];
            double t_SH_Cold = temp_hp_heating_power[2];
            double t_Half_Day = temp_hp_heating_power[0];
            // Each weight is the share of 24 hours needed to deliver that load at that power, e.g.
            // 24 × 0.06 / 3 = 0.48 and 24 × 2.5 / 6 = 10, which leaves 24 − 10.48 = 13.52 for the
            // heating power. Vt_Half_Day goes negative if the first two exceed 24.
            double Vt_SH_Hot = 24 * specificHeatLossInclConnections / t_SH_Hot;
            double Vt_SH_Cold = 24 * spaceHeatingDuration / t_SH_Cold;
            double Vt_Half_Day = 24 - Vt_SH_Hot - Vt_SH_Cold;
            // Time-weighted mean power with a cap: with t_Half_Day = 8, (0.06 × 24 + 2.5 × 24 + 8
            // × 13.52) / 24 ≈ 7.07, so the cap heatingAndWaterDuration = 2.7 applies.
            double Q_SH_mix = Math.Min(heatingAndWaterDuration, ((t_SH_Hot * Vt_SH_Hot + t_SH_Cold * Vt_SH_Cold + t_Half_Day * Vt_Half_Day) / 24));         //Mittlere Heizkreisleistung Volllastbetrieb

            double t_Restnorm_Mix1 = temp_hp_heating_power[5];
            double t_Restnorm_Mix2 = temp_hp_heating_power[3];
            double t_Restnorm_Mix3 = temp_hp_heating_power[1];
            double Vt_Entsp_Mix1 = 24 * specificHeatLossInclConnections / t_Restnorm_Mix1;
            double Vt_Entsp_Mix2 = 24 * dhwDuration / t_Restnorm_Mix2;
            // The third weight is 0, so the heating column t_Restnorm_Mix3 has no effect on
            // Q_Entsp_Mix.
            double Vt_Entsp_Mix3 = 0;
            // Because each Vt × t equals 24 × load, this reduces to (loss + dhwDuration) / (loss /
            // t_Restnorm_Mix1 + dhwDuration / t_Restnorm_Mix2), e.g. 0.26 / (0.06 / 3 + 0.2 / 5) ≈
            // 4.33.
            double Q_Entsp_Mix = (Vt_Entsp_Mix1 * t_Restnorm_Mix1 + Vt_Entsp_Mix2 * t_Restnorm_Mix2 + Vt_Entsp_Mix3 * t_Restnorm_Mix3) / (Vt_Entsp_Mix1 + Vt_Entsp_Mix2 + Vt_Entsp_Mix3);

            // Q_SH_mix is capped at heatingAndWaterDuration, so the numerator is at most 0. A
            // positive result arises only when the denominator is negative, and the Max clips
            // everything else to 0. In the example Q_SH_mix = 2.7 makes it 0.
            double Q_SH_TP_Entsp_Mix = Math.Max(0, (Q_SH_mix - heatingAndWaterDuration) / ((Q_SH_mix - Q_Entsp_Mix) / testPointOperationDuration - spaceHeatingDuration / workingDays));
            double Vt_SH_TP_Mix;
            if (Q_SH_TP_Entsp_Mix == 0)
            {
                // With a zero-length early period the mean is the offset s, which is also the
                // limit of the formula below as the length goes to 0; this branch avoids 0/0.
                Vt_SH_TP_Mix = s;
            }
            else
            {
                // Mean of the curve over the first 24 × Q_SH_TP_Entsp_Mix hours, taken as its
                // integral divided by that length.
                Vt_SH_TP_Mix = (Math.Pow(Q_SH_TP_Entsp_Mix * 24, expCoeff1 + 1) / (expCoeff1 + 1) + 0.5 * expCoeff2 * Math.Pow(Q_SH_TP_Entsp_Mix * 24, 2) + s * (Q_SH_TP_Entsp_Mix * 24)) / (Q_SH_TP_Entsp_Mix * 24);
            }

            // Subtracting Vt_SH_TP_Mix × 24 × Q_SH_TP_Entsp_Mix, which is the integral over the
            // early part, leaves the mean of the curve over the remaining hours up to 24 ×
            // testPointOperationDuration. The two durations must differ.
            double heatLossPump = (Math.Pow(24 * testPointOperationDuration, expCoeff1 + 1) / (expCoeff1 + 1) + 0.5 * expCoeff2 * Math.Pow(24 * testPointOperationDuration, 2) + s * (24 * testPointOperationDuration)
                              - (Vt_SH_TP_Mix * 24 * Q_SH_TP_Entsp_Mix)) / ((testPointOperationDuration - Q_SH_TP_Entsp_Mix) * 24);

            // The same mean, but it runs up to 24 × workingDays instead of the shortened period.
            double heatLossPump_Relax = (Math.Pow(24 * workingDays, expCoeff1 + 1) / (expCoeff1 + 1) + 0.5 * expCoeff2 * Math.Pow(24 * workingDays, 2) + s *
                               (24 * workingDays) - (Vt_SH_TP_Mix * 24 * Q_SH_TP_Entsp_Mix)) / ((workingDays - Q_SH_TP_Entsp_Mix) * 24);

            double[] temp_hp_cop = new double[8];
            // Eight COP lookup columns: 0–1 heating, 2–3 DHW blend, 4–5 standby, 6 DHW and 7
            // standby. The pairs use the early-period mean and one of the later means; columns 6
            // and 7 use the interior temperature.
            double[] hsCop = new double[8] { Vt_SH_TP_Mix, heatLossPump, Vt_SH_TP_Mix, heatLossPump_Relax, Vt_SH_TP_Mix, heatLossPump_Relax, iT, iT };
            double[] copCoef1 = new double[8] { copHeatingCoeff1, copHeatingCoeff1, dhwCopCoeff1, dhwCopCoeff1, standbyCopCoeff1, standbyCopCoeff1, dhwCopCoeff1, standbyCopCoeff1 };
            double[] copCoef2 = new double[8] { copHeatingCoeff2, copHeatingCoeff2, dhwCopCoeff2, dhwCopCoeff2, standbyCopCoeff2, standbyCopCoeff2, dhwCopCoeff2, standbyCopCoeff2 };
            double[] copSpecCoef1 = new double[8] { specificCOPHeatingCoefs[0], specificCOPHeatingCoefs[0], specificStorageReloadAndHeatingupDHWCOPCoefs[0], specificStorageReloadAndHeatingupDHWCOPCoefs[0], specificStandbyCOPCoefs[0], specificStandbyCOPCoefs[0], specificStorageReloadAndHeatingupDHWCOPCoefs[0], specificStandbyCOPCoefs[0] };
            double[] copSpecCoef2 = new double[8] { productSpecificCOPHeatingTemperatureCoefs[0], productSpecificCOPHeatingTemperatureCoefs[0], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[0], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[0], productSpecificStandbyCOPTemperatureCoefs[0], productSpecificStandbyCOPTemperatureCoefs[0], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[0], productSpecificStandbyCOPTemperatureCoefs[0] };
            double[] copSpecCoef3 = new double[8] { specificCOPHeatingCoefs[1], specificCOPHeatingCoefs[1], specificStorageReloadAndHeatingupDHWCOPCoefs[1], specificStorageReloadAndHeatingupDHWCOPCoefs[1], specificStandbyCOPCoefs[1], specificStandbyCOPCoefs[1], specificStorageReloadAndHeatingupDHWCOPCoefs[1], specificStandbyCOPCoefs[1] };
            double[] copSpecCoef4 = new double[8] { productSpecificCOPHeatingTemperatureCoefs[1], productSpecificCOPHeatingTemperatureCoefs[1], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[1], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[1], productSpecificStandbyCOPTemperatureCoefs[1], productSpecificStandbyCOPTemperatureCoefs[1], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[1], productSpecificStandbyCOPTemperatureCoefs[1] };
            double[] copSpecCoef5 = new double[8] { specificCOPHeatingCoefs[2], specificCOPHeatingCoefs[2], specificStorageReloadAndHeatingupDHWCOPCoefs[2], specificStorageReloadAndHeatingupDHWCOPCoefs[2], specificStandbyCOPCoefs[2], specificStandbyCOPCoefs[2], specificStorageReloadAndHeatingupDHWCOPCoefs[2], specificStandbyCOPCoefs[2] };
            double[] copSpecCoef6 = new double[8] { productSpecificCOPHeatingTemperatureCoefs[2], productSpecificCOPHeatingTemperatureCoefs[2], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[2], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[2], productSpecificStandbyCOPTemperatureCoefs[2], productSpecificStandbyCOPTemperatureCoefs[2], productSpecificStorageReloadAndHeatingUpDHWCOPTemperatureCoefs[2], productSpecificStandbyCOPTemperatureCoefs[2] };
            double[] copTestPointAmbTemp1 = new double[8] { HPcombination.AmbientAirTemperature_degreeC[0], HPcombination.AmbientAirTemperature_degreeC[0], HPcombination.AmbientAirTemperatureDHW_degreeC[0], HPcombination.AmbientAirTemperatureDHW_degreeC[0], linregStandbyTempLowTemp[0], linregStandbyTempLowTemp[0], HPcombination.AmbientAirTemperatureDHW_degreeC[0], linregStandbyTempLowTemp[0] };
            double[] copTestPointAmbTemp2 = new double[8] { HPcombination.AmbientAirTemperature_degreeC[1], HPcombination.AmbientAirTemperature_degreeC[1], HPcombination.AmbientAirTemperatureDHW_degreeC[1], HPcombination.AmbientAirTemperatureDHW_degreeC[1], linregStandbyTempLowTemp[1], linregStandbyTempLowTemp[1], HPcombination.AmbientAirTemperatureDHW_degreeC[1], linregStandbyTempLowTemp[1] };
            double[] copTestPointAmbTemp3 = new double[8] { HPcombination.AmbientAirTemperature_degreeC[2], HPcombination.AmbientAirTemperature_degreeC[2], HPcombination.AmbientAirTemperatureDHW_degreeC[2], HPcombination.AmbientAirTemperatureDHW_degreeC[2], linregStandbyTempLowTemp[2], linregStandbyTempLowTemp[2], HPcombination.AmbientAirTemperatureDHW_degreeC[2], linregStandbyTempLowTemp[2] };
            double[] copTestPointAmbTemp4 = new double[8] { HPcombination.AmbientAirTemperature_degreeC[3], HPcombination.AmbientAirTemperature_degreeC[3], HPcombination.AmbientAirTemperatureDHW_degreeC[3], HPcombination.AmbientAirTemperatureDHW_degreeC[3], linregStandbyTempLowTemp[3], linregStandbyTempLowTemp[3], HPcombination.AmbientAirTemperatureDHW_degreeC[3], linregStandbyTempLowTemp[3] };
            // Reads HPcombination.MeasuredCOPStandby, which holds the reload COPs after the
            // standby fallback.
            double[] measuredCOP1 = new double[8] { HPcombination.MeasuredCOPHeating[0], HPcombination.MeasuredCOPHeating[0], weightedStorageReloadAndHeatingUpDHWCOPs[0], weightedStorageReloadAndHeatingUpDHWCOPs[0], HPcombination.MeasuredCOPStandby[0], HPcombination.MeasuredCOPStandby[0], weightedStorageReloadAndHeatingUpDHWCOPs[0], HPcombination.MeasuredCOPStandby[0] };
            double[] measuredCOP2 = new double[8] { HPcombination.MeasuredCOPHeating[1], HPcombination.MeasuredCOPHeating[1], weightedStorageReloadAndHeatingUpDHWCOPs[1], weightedStorageReloadAndHeatingUpDHWCOPs[1], HPcombination.MeasuredCOPStandby[1], HPcombination.MeasuredCOPStandby[1], weightedStorageReloadAndHeatingUpDHWCOPs[1], HPcombination.MeasuredCOPStandby[1] };
            double[] measuredCOP3 = new double[8] { HPcombination.MeasuredCOPHeating[2], HPcombination.MeasuredCOPHeating[2], weightedStorageReloadAndHeatingUpDHWCOPs[2], weightedStorageReloadAndHeatingUpDHWCOPs[2], HPcombination.MeasuredCOPStandby[2], HPcombination.MeasuredCOPStandby[2], weightedStorageReloadAndHeatingUpDHWCOPs[2], HPcombination.MeasuredCOPStandby[2] };
            double[] measuredCOP4 = new double[8] { HPcombination.MeasuredCOPHeating[3], HPcombination.MeasuredCOPHeating[3], weightedStorageReloadAndHeatingUpDHWCOPs[3], weightedStorageReloadAndHeatingUpDHWCOPs[3], HPcombination.MeasuredCOPStandby[3], HPcombination.MeasuredCOPStandby[3], weightedStorageReloadAndHeatingUpDHWCOPs[3], HPcombination.MeasuredCOPStandby[3] };
            double[] cop8Point = new double[8];
            double[] copDHW8Point = new double[8];
            double[] copSpaceHeating8Point = new double[8];
            double[] copStandby8Point = new double[8];

            double[] copEffective;
            int copPoint1, copPoint2, copPoint3;

            for (int j = 0; j < cop8Point.Length; j++)
            {
                // The same four candidates as for power, now COPs evaluated at hsCop[j].
                cop8Point[j] = copCoef1[j] * hsCop[j] + copCoef2[j];
                copDHW8Point[j] = copSpecCoef1[j] * hsCop[j] + copSpecCoef2[j];
                copSpaceHeating8Point[j] = copSpecCoef3[j] * hsCop[j] + copSpecCoef4[j];
                copStandby8Point[j] = copSpecCoef5[j] * hsCop[j] + copSpecCoef6[j];
            }

            copEffective = new double[8];

            for (int j = 0; j < copEffective.Length; j++)
            {
                // As for power, the fourth measured COP is used above the last test temperature,
                // or the third line piece when that COP is NaN.
                if (Double.IsNaN(measuredCOP4[j]))
                {
                    copEffective[j] = copStandby8Point[j];
                }
                else
                {
                    copEffective[j] = measuredCOP4[j];
                }
            }

            double[] copUseBiasHeating = new double[8];
            double[] copUseBiasDHW = new double[8];
            double[] copUseBiasStandby = new double[8];
            double[] copHeatpump = new double[8];

            // The same piecewise scheme as for power, comparing hsCop[j] with the column's own
            // test temperatures.
            for (int j = 0; j < copUseBiasHeating.Length; j++)
            {
                if (Double.IsNaN(copTestPointAmbTemp1[j]))
                {
                    copUseBiasHeating[j] = Double.NaN;
                }
                else if (hsCop[j] < copTestPointAmbTemp1[j])
                {
                    copUseBiasHeating[j] = measuredCOP1[j];
                }
                else
                {
                    copUseBiasHeating[j] = Double.NaN;
                }

                if (Double.IsNaN(copTestPointAmbTemp2[j]))
                {
                    copUseBiasDHW[j] = Double.NaN;
                }
                else if (hsCop[j] < copTestPointAmbTemp1[j])
                {
                    copUseBiasDHW[j] = cop8Point[j];
                }
                else if (hsCop[j] < copTestPointAmbTemp2[j])
                {
                    copUseBiasDHW[j] = copDHW8Point[j];
                }
                else
                {
                    copUseBiasDHW[j] = measuredCOP2[j];
                }

                if (Double.IsNaN(copTestPointAmbTemp3[j]))
                {
                    copUseBiasStandby[j] = Double.NaN;
                }
                else if (hsCop[j] < copTestPointAmbTemp1[j])
                {
                    copUseBiasStandby[j] = cop8Point[j];
                }
                else if (hsCop[j] < copTestPointAmbTemp2[j])
                {
                    copUseBiasStandby[j] = copDHW8Point[j];
                }
                else if (hsCop[j] < copTestPointAmbTemp3[j])
                {
                    copUseBiasStandby[j] = copSpaceHeating8Point[j];
                }
                else
                {
                    copUseBiasStandby[j] = measuredCOP3[j];
                }

                if (Double.IsNaN(copTestPointAmbTemp4[j]))
                {
                    copHeatpump[j] = Double.NaN;
                }
                else if (hsCop[j] < copTestPointAmbTemp1[j])
                {
                    copHeatpump[j] = cop8Point[j];
                }
                else if (hsCop[j] < copTestPointAmbTemp2[j])
                {
                    copHeatpump[j] = copDHW8Point[j];
                }
                else if (hsCop[j] < copTestPointAmbTemp3[j])
                {
                    copHeatpump[j] = copSpaceHeating8Point[j];
                }
                else if (hsCop[j] < copTestPointAmbTemp4[j])
                {
                    copHeatpump[j] = copStandby8Point[j];
                }
                else
                {
                    copHeatpump[j] = copEffective[j];
                }
            }

            copPoint1 = 4;
            copPoint2 = 4;
            copPoint3 = 4;

            // These counts repeat the point1 to point3 search on the same arrays, so they give the
            // same values.
            for (int j = 0; j < HPcombination.AmbientAirTemperature_degreeC.Length; j++)
            {
                if (Double.IsNaN(HPcombination.AmbientAirTemperature_degreeC[j]))
                {
                    copPoint1 = j;
                    break;
                }
            }
            for (int j = 0; j < HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW.Length; j++)
            {
                if (Double.IsNaN(HPcombination.MeasuredThermalPowerDHWStorageHeatingUp_kW[j]))
                {
                    copPoint2 = j;
                    break;
                }
            }
            for (int j = 0; j < linregStandbyHeatPumpPowerLowTemp.Length; j++)
            {
                if (Double.IsNaN(linregStandbyHeatPumpPowerLowTemp[j]))
                {
                    copPoint3 = j;
                    break;
                }
            }

            if (copPoint1 == 2)
            {
                temp_hp_cop[0] = copUseBiasDHW[0];
                temp_hp_cop[1] = copUseBiasDHW[1];
            }
            else if (copPoint1 == 3)
            {
                temp_hp_cop[0] = copUseBiasStandby[0];
                temp_hp_cop[1] = copUseBiasStandby[1];
            }
            else
            {
                temp_hp_cop[0] = copHeatpump[0];
                temp_hp_cop[1] = copHeatpump[1];
            }
            // Column 6 (DHW at interior temperature) follows the DHW count, and column 7 follows
            // the standby count.
            if (copPoint2 == 2)
            {
                temp_hp_cop[2] = copUseBiasDHW[2];
                temp_hp_cop[3] = copUseBiasDHW[3];
                temp_hp_cop[6] = copUseBiasDHW[6];
            }
            else if (copPoint2 == 3)
            {
                temp_hp_cop[2] = copUseBiasStandby[2];
                temp_hp_cop[3] = copUseBiasStandby[3];
                temp_hp_cop[6] = copUseBiasStandby[6];
            }
            else
            {
                temp_hp_cop[2] = copHeatpump[2];
                temp_hp_cop[3] = copHeatpump[3];
                temp_hp_cop[6] = copHeatpump[6];
            }
            if (copPoint3 == 2)
            {
                temp_hp_cop[4] = copUseBiasDHW[4];
                temp_hp_cop[5] = copUseBiasDHW[5];
                temp_hp_cop[7] = copUseBiasDHW[7];
            }
            else if (copPoint3 == 3)
            {
                temp_hp_cop[4] = copUseBiasStandby[4];
                temp_hp_cop[5] = copUseBiasStandby[5];
                temp_hp_cop[7] = copUseBiasStandby[7];
            }
            else
            {
                temp_hp_cop[4] = copHeatpump[4];
                temp_hp_cop[5] = copHeatpump[5];
                temp_hp_cop[7] = copHeatpump[7];
            }

            // Equals heatingAndWaterDuration − spaceHeatingDuration × Q_SH_TP_Entsp_Mix /
            // workingDays. It slides from the full value at Q = 0 down to dhwDuration when Q
            // reaches workingDays.
            double heatingAndWaterDurationReduced = heatingAndWaterDuration + (dhwDuration - heatingAndWaterDuration) * Q_SH_TP_Entsp_Mix / workingDays;

            // Triangle area of the mean power above the heating-column power over the early
            // period, e.g. 0.5 × (2.7 − 2.2) × 3 × 24 = 18. It is clipped at 0, and it is 0
            // whenever Q_SH_TP_Entsp_Mix is 0.
            HeatSupplyByDirectElectricity_HPcombination_kWh_a = Math.Max(0, (0.5 * (Q_SH_mix - t_Half_Day) * Q_SH_TP_Entsp_Mix) * 24);             //Heizleistung Hilfsheizung    GL. 19
            // The same triangle, using dhwDuration against the DHW-blend power at design
            // temperature.
            double heats_dhw_power = Math.Max(0, (0.5 * (dhwDuration - t_SH_Cold) * Q_SH_TP_Entsp_Mix) * 24);                                  //Heizleistung Warmwasserversorgung //GL. 17
            double heats_heatpump_power_mixed = HeatSupplyByDirectElectricity_HPcombination_kWh_a + heats_dhw_power;

            // Triangle area of the space-heating load over the shortened period, minus the mixed
            // share, e.g. 0.5 × (2.5 − 0.06) × 97.6 × 24 − 0 ≈ 2857.
            double heats_heatpump_electricity_space_heating_kWh_a = 0.5 * (heatingAndWaterDuration - dhwDuration - specificHeatLossInclConnections) * testPointOperationDuration * 24 - heats_heatpump_power_mixed;
            // Solar-covered part of the space-heating demand, e.g. 3000 × 0.35 = 1050.
            double heatingDemandEffective = SpaceHeatingDemandAndDistributionLosses * SolarFractionForSpaceHeating_HPcombination;
            double temp;

            // temp ends as the smaller of the two, so the subtraction below never takes more than
            // the triangle amount; in the example it is 1050.
            if (heatingDemandEffective > heats_heatpump_electricity_space_heating_kWh_a)
            {
                temp = heats_heatpump_electricity_space_heating_kWh_a;
            }
            else
            {
                temp = heatingDemandEffective;
            }

            //berechnung heats_heatpump_electricity_kWh_a
            double heats_heatpump_electricity_kWh_a = 0.5 * (heatingAndWaterDuration - dhwDuration - specificHeatLossInclConnections) * testPointOperationDuration * 24 - heats_heatpump_power_mixed - temp;

            double heats_dhw_electricity_kWh_a;
            // If the solar-covered hot water fits into the hours outside workingDays, only the
            // working-day hot water counts; otherwise the excess is subtracted from it. For
            // example, solar 876 < 265 × 0.2 × 24 = 1272, so the result is 0.2 × 100 × 24 = 480.
            if ((EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination) < ((365 - workingDays) * dhwDuration * 24))
            {
                heats_dhw_electricity_kWh_a = (dhwDuration * workingDays * 24);
            }
            else
            {
                heats_dhw_electricity_kWh_a = ((dhwDuration * workingDays * 24) - (EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination)
                                           + ((365 - workingDays) * dhwDuration * 24));
            }

            // Storage loss over the heating days, and two lines down over the remaining days, e.g.
            // 0.06 × 100 × 24 = 144 and 0.06 × 265 × 24 = 381.6.
            double heats_dhw_electricity_loss = specificHeatLossInclConnections * workingDays * 24;
            // For example, 0.062 × 265 × 24 ≈ 394.
            double relaxDemand = relaxingDay * (365 - workingDays) * 24;
            double spaceHeatingLossDuringDowntime = Math.Max(0, specificHeatLossInclConnections * (365 - workingDays) * 24);

            // Both values come from the heating COP columns: column 1 at the later-period mean,
            // and column 0 (read two lines down) at the early-period mean.
            double heatpumpPowerSpaceHeating = temp_hp_cop[1];
            // Triangle area over the hours after the early period, using the reduced duration.
            double heatpumpPowerSpaceHeatingAmbient = 0.5 * (heatingAndWaterDurationReduced - specificHeatLossInclConnections - dhwDuration) * (testPointOperationDuration - Q_SH_TP_Entsp_Mix) * 24;

            double heatpumpPowerDHW = temp_hp_cop[0];
            // The heat-pump space heating that the triangle does not cover, clipped at 0.
            double heatpumpPowerSpaceHeatingRest = Math.Max(0, heats_heatpump_electricity_kWh_a - heatpumpPowerSpaceHeatingAmbient);

            // Heat-weighted harmonic mean, i.e. total heat over total electricity: 3000 at COP 3
            // and 1000 at COP 2 give 4000 / (1000 + 500) ≈ 2.67.
            AveragePerformanceFactor_HP_Heating_HPcombination = (heatpumpPowerSpaceHeatingAmbient + heatpumpPowerSpaceHeatingRest) / (heatpumpPowerSpaceHeatingAmbient / heatpumpPowerSpaceHeating + heatpumpPowerSpaceHeatingRest / heatpumpPowerDHW);          //COP_SH
            double cop2_dhw = temp_hp_cop[2];
            double cop2_DHW_trad = temp_hp_cop[3];
            double cop2_SH_dhw_w = dhwDuration * Q_SH_TP_Entsp_Mix * 24;
            double cop2_SH_dhw_a = dhwDuration * (workingDays - Q_SH_TP_Entsp_Mix) * 24;
            // dhwDuration cancels, so this equals workingDays / (Q / cop2_dhw + (workingDays − Q)
            // / cop2_DHW_trad), which is cop2_DHW_trad when Q is 0. With dhwDuration 0 it is 0/0 =
            // NaN, which is replaced below.
            double cop2_DHW = ((cop2_SH_dhw_w) + (cop2_SH_dhw_a)) / (((cop2_SH_dhw_w) / cop2_dhw) + ((cop2_SH_dhw_a) / cop2_DHW_trad));
            double cop3_dhw = temp_hp_cop[4];
            double cop3_DHW_trad = temp_hp_cop[5];
            double cop3_SH_dhw_w = specificHeatLossInclConnections * Q_SH_TP_Entsp_Mix * 24;
            double cop3_SH_dhw_a = specificHeatLossInclConnections * (workingDays - Q_SH_TP_Entsp_Mix) * 24;
            // The same weighting for the storage loss; a loss of 0 gives NaN.
            double cop3_DHW = ((cop3_SH_dhw_w) + (cop3_SH_dhw_a)) / (((cop3_SH_dhw_w) / cop3_dhw) + ((cop3_SH_dhw_a) / cop3_DHW_trad));
            double DHWPenalty_factor = temp_hp_cop[7];
            double cop_DHW_relax = temp_hp_cop[6];
            // Harmonic weighting of working-day hot water at cop2_DHW and relax-day hot water at
            // cop_DHW_relax.
            AveragePerformanceFactor_HP_DHW_HPcombination = (heats_dhw_electricity_kWh_a + relaxDemand) / ((heats_dhw_electricity_kWh_a / cop2_DHW) + (relaxDemand / cop_DHW_relax));               //PLZ_W
            // NaN COPs are replaced by 0.000001 so the divisions below give finite terms instead
            // of NaN; a zero energy share then contributes 0 / 0.000001 = 0.
            if (Double.IsNaN(AveragePerformanceFactor_HP_Heating_HPcombination))
            {
                AveragePerformanceFactor_HP_Heating_HPcombination = 0.000001;
            }
            if (Double.IsNaN(cop2_DHW))
            {
                cop2_DHW = 0.000001;
            }
            if (Double.IsNaN(cop3_DHW))
            {
                cop3_DHW = 0.000001;
            }
            if (Double.IsNaN(cop_DHW_relax))
            {
                cop_DHW_relax = 0.000001;
            }
            if (Double.IsNaN(DHWPenalty_factor))
            {
                DHWPenalty_factor = 0.000001;
            }
            // The direct-electric share counts one to one, and every other heat share is divided
            // by its COP. The storage loss outside the heating days uses the standby COP at
            // interior temperature (column 7).
            FinalEnergyDemandHeatGeneration_HPcombination_kWh_a = heats_heatpump_power_mixed + heats_heatpump_electricity_kWh_a / AveragePerformanceFactor_HP_Heating_HPcombination + heats_dhw_electricity_kWh_a / cop2_DHW + heats_dhw_electricity_loss / cop3_DHW + relaxDemand / cop_DHW_relax + spaceHeatingLossDuringDowntime / DHWPenalty_factor;
            AnnualPrimaryEnergyDemand_HPcombination_kWh_a = FinalEnergyDemandHeatGeneration_HPcombination_kWh_a * PrimaryEnergyFactor_HPcombination_kWh_kWh;
            AnnualCO2EquivalentEmissions_HPcombination_kg_a = FinalEnergyDemandHeatGeneration_HPcombination_kWh_a * CO2_Emissionsfactor_HPcombination_g_kWh / 1000;
            // Electricity per unit of useful heat; the denominator uses the first-pass hot-water
            // demand net of laundry and dishwashing.
            PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination = FinalEnergyDemandHeatGeneration_HPcombination_kWh_a / (EffectiveAnnualHeatingDemand_HPcombination_kWh + EffectiveDHWDemand_HPcombination_kWh);
            // AnnualPrimaryEnergyDemand / PrimaryEnergyFactor is the final energy again, so this
            // is heat over electricity and needs a nonzero factor. The heat sum leaves out the
            // storage-loss terms that the electricity includes.
            AnnualCoefficientOfPerformance_HPcombination = (heats_heatpump_power_mixed + heats_heatpump_electricity_kWh_a + heats_dhw_electricity_kWh_a + relaxDemand) / (AnnualPrimaryEnergyDemand_HPcombination_kWh_a / PrimaryEnergyFactor_HPcombination_kWh_kWh);       //COP_Gen

            // Second pass: switches to the full hot-water demand and
            // EstimatedSolarFractionOfDHWProduction, then recomputes the duration and energy
            // terms. s, Q_SH_mix, t_Half_Day, t_SH_Cold, the t_Restnorm values, Vt_Entsp_Mix1 and
            // temp_hp_cop keep their first-pass values.
            TotalHeatDemandOfDHWSystem_HPcombination_kWh = TotalHeatDemandOfDHWSystem_kWh_a;
            SolarFractionForDHW_HPcombination = EstimatedSolarFractionOfDHWProduction;
            EffectiveDHWDemand_HPcombination_kWh = TotalHeatDemandOfDHWSystem_HPcombination_kWh * (1.0 - SolarFractionForDHW_HPcombination) * CoveredFractionOfDHWDemand_Combination;

            // The inputs are the same as in the first pass, so this value and spaceHeatingDuration
            // do not change.
            specificHeatLossInclConnections = HPcombination.SpecificHeatLossStorageInclConnections_kW * (HPcombination.AverageStorageTemperatureInStandbyMode_degreeC - InteriorTemperature_degreeC) / 1000;

            spaceHeatingDuration = HeatingLoad_W / 1000;
            // With the full demand dhwDuration grows, e.g. 2190 / 8760 = 0.25. The dhw part
            // cancels in workingDays and testPointOperationDuration, so those stay unchanged,
            // while relaxingDay and the later terms change.
            dhwDuration = TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination / 8760;
            heatingAndWaterDuration = spaceHeatingDuration + dhwDuration;
            workingDays = CovererdFractionOfSpaceHeatingDemand_Combination * SpaceHeatingDemandAndDistributionLosses * 2 / ((heatingAndWaterDuration - dhwDuration) * 24);
            testPointOperationDuration = (heatingAndWaterDuration - dhwDuration - specificHeatLossInclConnections) * workingDays / spaceHeatingDuration;
            relaxingDay = Math.Max(0, dhwDuration - (TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination - EffectiveDHWDemand_HPcombination_kWh) / (365 - workingDays) / 24);

            //berechnung Heizleistung Wärmepumpe
            Vt_Entsp_Mix2 = 24 * dhwDuration / t_Restnorm_Mix2;                     //GL. 20
            // Refreshed because Vt_Entsp_Mix2 changed; the other weights and powers in it are
            // unchanged.
            Q_Entsp_Mix = (Vt_Entsp_Mix1 * t_Restnorm_Mix1 + Vt_Entsp_Mix2 * t_Restnorm_Mix2 + Vt_Entsp_Mix3 * t_Restnorm_Mix3) / (Vt_Entsp_Mix1 + Vt_Entsp_Mix2 + Vt_Entsp_Mix3);      //GL. 21

            // Compares the first-pass Q_SH_mix with the recomputed heatingAndWaterDuration.
            Q_SH_TP_Entsp_Mix = Math.Max(0, (Q_SH_mix - heatingAndWaterDuration) / ((Q_SH_mix - Q_Entsp_Mix) / testPointOperationDuration - spaceHeatingDuration / workingDays)); //GL. 22

            if (Q_SH_TP_Entsp_Mix == 0)
            {
                Vt_SH_TP_Mix = s;
            }
            else
            {
                Vt_SH_TP_Mix = (Math.Pow(Q_SH_TP_Entsp_Mix * 24, expCoeff1 + 1) / (expCoeff1 + 1) + 0.5 * expCoeff2 * Math.Pow(Q_SH_TP_Entsp_Mix * 24, 2) + s * (Q_SH_TP_Entsp_Mix * 24)) / (Q_SH_TP_Entsp_Mix * 24);
            }

            heatLossPump = (Math.Pow(24 * testPointOperationDuration, expCoeff1 + 1) / (expCoeff1 + 1) + 0.5 * expCoeff2 * Math.Pow(24 * testPointOperationDuration, 2) + s * (24 * testPointOperationDuration)
                           - (Vt_SH_TP_Mix * 24 * Q_SH_TP_Entsp_Mix)) / ((testPointOperationDuration - Q_SH_TP_Entsp_Mix) * 24);

            heatLossPump_Relax = (Math.Pow(24 * workingDays, expCoeff1 + 1) / (expCoeff1 + 1) + 0.5 * expCoeff2 * Math.Pow(24 * workingDays, 2) + s *
                                 (24 * workingDays) - (Vt_SH_TP_Mix * 24 * Q_SH_TP_Entsp_Mix)) / ((workingDays - Q_SH_TP_Entsp_Mix) * 24);

            heatingAndWaterDurationReduced = heatingAndWaterDuration + (dhwDuration - heatingAndWaterDuration) * Q_SH_TP_Entsp_Mix / workingDays;

            HeatSupplyByDirectElectricity_HPcombination_kWh_a = Math.Max(0, (0.5 * (Q_SH_mix - t_Half_Day) * Q_SH_TP_Entsp_Mix) * 24);
            heats_dhw_power = Math.Max(0, (0.5 * (dhwDuration - t_SH_Cold) * Q_SH_TP_Entsp_Mix) * 24);
            heats_heatpump_power_mixed = HeatSupplyByDirectElectricity_HPcombination_kWh_a + heats_dhw_power;
            heats_heatpump_electricity_space_heating_kWh_a = 0.5 * (heatingAndWaterDuration - dhwDuration - specificHeatLossInclConnections) * testPointOperationDuration * 24 - heats_heatpump_power_mixed;
            heatingDemandEffective = SpaceHeatingDemandAndDistributionLosses * SolarFractionForSpaceHeating_HPcombination;

            if (heatingDemandEffective > heats_heatpump_electricity_space_heating_kWh_a)
            {
                temp = heats_heatpump_electricity_space_heating_kWh_a;
            }
            else
            {
                temp = heatingDemandEffective;
            }

            heats_heatpump_electricity_kWh_a = 0.5 * (heatingAndWaterDuration - dhwDuration - specificHeatLossInclConnections) * testPointOperationDuration * 24 - heats_heatpump_power_mixed - temp;

            if ((EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination) < ((365 - workingDays) * dhwDuration * 24))
            {
                heats_dhw_electricity_kWh_a = (dhwDuration * workingDays * 24);
            }
            else
            {
                heats_dhw_electricity_kWh_a = ((dhwDuration * workingDays * 24) - (EstimatedSolarFractionOfDHWProduction * TotalHeatDemandOfDHWSystem_HPcombination_kWh * CoveredFractionOfDHWDemand_Combination)
                                           + ((365 - workingDays) * dhwDuration * 24));
            }

            heats_dhw_electricity_loss = specificHeatLossInclConnections * workingDays * 24;
            relaxDemand = relaxingDay * (365 - workingDays) * 24;
            spaceHeatingLossDuringDowntime = Math.Max(0, specificHeatLossInclConnections * (365 - workingDays) * 24);

            heatpumpPowerSpaceHeating = temp_hp_cop[1];
            heatpumpPowerSpaceHeatingAmbient = 0.5 * (heatingAndWaterDurationReduced - specificHeatLossInclConnections - dhwDuration) * (testPointOperationDuration - Q_SH_TP_Entsp_Mix) * 24;
            heatpumpPowerDHW = temp_hp_cop[0];
            heatpumpPowerSpaceHeatingRest = Math.Max(0, heats_heatpump_electricity_kWh_a - heatpumpPowerSpaceHeatingAmbient);
            // Second-pass space-heating COP, with the same weighting as
            // AveragePerformanceFactor_HP_Heating_HPcombination but kept local.
            double cop_SH_corrected = (heatpumpPowerSpaceHeatingAmbient + heatpumpPowerSpaceHeatingRest) / (heatpumpPowerSpaceHeatingAmbient / heatpumpPowerSpaceHeating + heatpumpPowerSpaceHeatingRest / heatpumpPowerDHW);

            cop2_dhw = temp_hp_cop[2];
            cop2_SH_dhw_w = dhwDuration * Q_SH_TP_Entsp_Mix * 24;
            cop2_DHW_trad = temp_hp_cop[3];
            cop2_SH_dhw_a = dhwDuration * (workingDays - Q_SH_TP_Entsp_Mix) * 24;
            cop2_DHW = ((cop2_SH_dhw_w) + (cop2_SH_dhw_a)) / (((cop2_SH_dhw_w) / cop2_dhw) + ((cop2_SH_dhw_a) / cop2_DHW_trad));
            cop3_dhw = temp_hp_cop[4];
            cop3_SH_dhw_w = specificHeatLossInclConnections * Q_SH_TP_Entsp_Mix * 24;
            cop3_DHW_trad = temp_hp_cop[5];
            cop3_SH_dhw_a = specificHeatLossInclConnections * (workingDays - Q_SH_TP_Entsp_Mix) * 24;
            cop3_DHW = ((cop3_SH_dhw_w) + (cop3_SH_dhw_a)) / (((cop3_SH_dhw_w) / cop3_dhw) + ((cop3_SH_dhw_a) / cop3_DHW_trad));
            DHWPenalty_factor = temp_hp_cop[7];
            cop_DHW_relax = temp_hp_cop[6];

            // In this pass the replacement value is 0.0001 rather than 0.000001.
            if (Double.IsNaN(cop_SH_corrected))
            {
                cop_SH_corrected = 0.0001;
            }
            if (Double.IsNaN(cop2_DHW))
            {
                cop2_DHW = 0.0001;
            }
            if (Double.IsNaN(cop3_DHW))
            {
                cop3_DHW = 0.0001;
            }
            if (Double.IsNaN(cop_DHW_relax))
            {
                cop_DHW_relax = 0.0001;
            }
            if (Double.IsNaN(DHWPenalty_factor))
            {
                DHWPenalty_factor = 0.0001;
            }

            // Exposes the six energy terms and five COPs of the total below, in the order they
            // appear there.
            HPcombination.debug1 = heats_heatpump_power_mixed;
            HPcombination.debug2 = heats_heatpump_electricity_kWh_a;
            HPcombination.debug3 = cop_SH_corrected;
            HPcombination.debug4 = heats_dhw_electricity_kWh_a;
            HPcombination.debug5 = cop2_DHW;
            HPcombination.debug6 = heats_dhw_electricity_loss;
            HPcombination.debug7 = cop3_DHW;
            HPcombination.debug8 = relaxDemand;
            HPcombination.debug9 = cop_DHW_relax;
            HPcombination.debug10 = spaceHeatingLossDuringDowntime;
            HPcombination.debug11 = DHWPenalty_factor;

            // Heating-side part: direct electric, space heating and both storage-loss terms.
            FinalEnergyDemandHeating_HPcombination_withWashAndDish_kWh_a = heats_heatpump_power_mixed + heats_heatpump_electricity_kWh_a / cop_SH_corrected + heats_dhw_electricity_loss / cop3_DHW + spaceHeatingLossDuringDowntime / DHWPenalty_factor;        //Gl. (77)
            // Hot-water part: working-day and relax-day hot water; with the line above it adds up
            // to the total on the next line.
            FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a = heats_dhw_electricity_kWh_a / cop2_DHW + relaxDemand / cop_DHW_relax;         //Gl. (78)
            FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a = heats_heatpump_power_mixed + heats_heatpump_electricity_kWh_a / cop_SH_corrected + heats_dhw_electricity_kWh_a / cop2_DHW + heats_dhw_electricity_loss / cop3_DHW
                                                                     + relaxDemand / cop_DHW_relax + spaceHeatingLossDuringDowntime / DHWPenalty_factor;
            // As in the first pass, the CO2 factor's ×1000 and ÷1000 cancel.
            AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a = FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a * PrimaryEnergyFactor_HPcombination_kWh_kWh;
            AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a = FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a * CO2_Emissionsfactor_HPcombination_g_kWh / 1000;                 //Gl. (79)
            // The denominator uses the second-pass EffectiveDHWDemand_HPcombination_kWh, which is
            // built on the full hot-water demand.
            PerformanceRatioOfHeatGenerator_DHW_Heating_HPcombination_withWashAndDish = FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a / (EffectiveAnnualHeatingDemand_HPcombination_kWh + EffectiveDHWDemand_HPcombination_kWh);
            // Same form as AnnualCoefficientOfPerformance_HPcombination, applied to the
            // second-pass terms.
            AnnualCoefficientOfPerformance_HPcombination_withWashAndDish = (heats_heatpump_power_mixed + heats_heatpump_electricity_kWh_a + heats_dhw_electricity_kWh_a + relaxDemand) / (AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a / PrimaryEnergyFactor_HPcombination_kWh_kWh);       //Gl. (80)
        }

    }

}
