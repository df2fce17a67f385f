/*
 * Turns the monthly climate inputs and design-day weather into corrected temperatures, loss
 * weights and ground and sky temperatures that the rest of the class reads as fields. calc_climate
 * first corrects the ambient inputs for the altitude difference between building site and weather
 * data. It then fits the annual mean and first harmonic of the twelve monthly temperatures to
 * build a damped, phase-shifted ground-temperature curve. It derives a per-month fraction of
 * maximal losses from temperature, weights heating days, degree hours and radiation sums with it,
 * and fills missing heating and cooling design conditions from regressions or monthly values.
 * After calling calc_windows and calc_area it picks the final monthly ground temperatures, pushes
 * them into ground entries of slab type 5, computes the ground reduction factor and the weighted
 * conductance, and derives sky temperatures; later steps read fields written earlier in the same
 * call, so their order matters.
 */
using System;
using System.Linq;

namespace passive
{
    public partial class c_passive
    {

        /// <summary>
        /// Each call recomputes the corrected temperatures from the *_Input arrays, so the height
        /// correction is applied once and not stacked on repeat calls. It does write defaults back
        /// into some inputs (altitudes, temperature shift, dew points), which a later call then
        /// treats as given.
        /// </summary>
        private void calc_climate()
        {



            TemperatureHeightCorrection = 0;

            // When both altitudes are NaN, all are set to 0 and no correction applies. When only
            // one is NaN it copies the other, so their difference is zero and the correction stays
            // 0. In every branch the weather-station altitude is taken from the measured-data
            // altitude.
            if (double.IsNaN(AltitudeBuildingSite_m) && double.IsNaN(AltitudeMeasuredDate_m))
            {
                AltitudeBuildingSite_m = 0.0;
                AltitudeMeasuredDate_m = 0.0;
                TemperatureHeightCorrection = 0.0;
                AltitudeWeatherStation_m = AltitudeMeasuredDate_m;
            }
            else if (double.IsNaN(AltitudeBuildingSite_m) || double.IsNaN(AltitudeMeasuredDate_m))
            {
                if (double.IsNaN(AltitudeBuildingSite_m)) AltitudeBuildingSite_m = AltitudeMeasuredDate_m;
                if (double.IsNaN(AltitudeMeasuredDate_m)) AltitudeMeasuredDate_m = AltitudeBuildingSite_m;
                TemperatureHeightCorrection = 0.0;
                AltitudeWeatherStation_m = AltitudeMeasuredDate_m;
            }
            else
            {
                AltitudeWeatherStation_m = AltitudeMeasuredDate_m;
                // Lapse rate of 0.006 K per metre: a site at 500 m with data from 300 m gives
                // 0.006 × 200 = 1.2 K, which is subtracted from every temperature input, so a
                // higher site comes out colder.
                TemperatureHeightCorrection = 0.006 * (AltitudeBuildingSite_m - AltitudeWeatherStation_m);
            }
            
            // A NaN correction would spread to every corrected temperature, so it falls back to 0
            // here.
            if (double.IsNaN(TemperatureHeightCorrection)) TemperatureHeightCorrection = 0.0; 
            // Reads the input array at each index of the output array, so the input must be at
            // least as long.
            for (int i = 0; i < AmbientTemperature_degreeC.Length; i++) AmbientTemperature_degreeC[i] = AmbientTemperature_Input_degreeC[i] - TemperatureHeightCorrection;

            // Dew points are all-or-nothing: one missing month marks index 0, and the next line
            // then blanks all twelve, so later steps take the dew-point-free formulas for every
            // month alike.
            for (int k = 0; k < 12; k++) if (double.IsNaN(DewPoint[k])) DewPoint[0] = double.NaN;

            if (double.IsNaN(DewPoint[0])) for (int k = 0; k < 12; k++) DewPoint[k] = double.NaN;
            
            // With two cooling peaks, the weather set picked by CoolingLoadCondition2 counts only
            // if all seven of its values are present: any NaN among them leaves one cooling
            // weather case, otherwise two.
            if (Choice_2015_2PeakCooling)
            {
                if (double.IsNaN(CoolingLoad2_AmbientTemperature_Input_degreeC[CoolingLoadCondition2]) ||
                    double.IsNaN(CoolingLoad2_DrewPoint[CoolingLoadCondition2]) ||
                    double.IsNaN(CoolingLoad2_RadiationNorth_Input_W_m2[CoolingLoadCondition2]) ||
                    double.IsNaN(CoolingLoad2_RadiationEast_Input_W_m2[CoolingLoadCondition2]) ||
                    double.IsNaN(CoolingLoad2_RadiationSouth_Input_W_m2[CoolingLoadCondition2]) ||
                    double.IsNaN(CoolingLoad2_RadiationWest_Input_W_m2[CoolingLoadCondition2]) ||
                    double.IsNaN(CoolingLoad2_RadiationGlobal_Input_W_m2[CoolingLoadCondition2]))
                {
                    CountCoolingWeather = 1;
                }
                else
                {
                    CountCoolingWeather = 2;
                }
            }

            // Annual mean and first Fourier harmonic of the twelve corrected monthly temperatures,
            // with month k+1 at angle (k+1)·π/6; dividing the sums by 6 (half of 12) gives the
            // harmonic's sine and cosine coefficients.
            Average_AmbientTemperature_degreeC = 0.0;
            double sinSum = 0.0;
            double cosSum = 0.0;
            for (int k = 0; k < 12; k++)
            {
                Average_AmbientTemperature_degreeC += AmbientTemperature_degreeC[k];
                sinSum += AmbientTemperature_degreeC[k] * Math.Sin((k + 1) * Math.PI / 6.0);
                cosSum += AmbientTemperature_degreeC[k] * Math.Cos((k + 1) * Math.PI / 6.0);
            }
            Average_AmbientTemperature_degreeC = Average_AmbientTemperature_degreeC / 12.0;
            sinSum = sinSum / 6.0;
            cosSum = cosSum / 6.0;

            if (Choice_Version_FoundationChanges)
            {
                // Phase of that harmonic, converted from radians to months by 6/π; set only when
                // Choice_Version_FoundationChanges is on.
                PhaseShift_AverageSurfaceTemperature = -1.0 * Math.Atan(-sinSum / cosSum) * 6.0 / Math.PI;
            }

            // Ground lag defaults to 2 months when none is given.
            if (double.IsNaN(PhaseShiftMonths))
            {
                PhaseShiftMonthsKonstant = 2.0;
            }
            else
            {
                PhaseShiftMonthsKonstant = PhaseShiftMonths;
            }
           

            // Lag in radians, negated: 2 months gives −2·2π/12 ≈ −1.047, and exp of that (≈ 0.35)
            // scales the air amplitude down to the ground amplitude below. The depth field is this
            // value times 3.17, about −3.32 for the default.
            GroundTemperature_Damping = (-1.0) * (PhaseShiftMonthsKonstant) * 2.0 * Math.PI / 12.0;
            GroundTemperature_Depth_m = GroundTemperature_Damping * 3.17;

            // The ground mean sits 1.6 K above the air mean unless a shift is given.
            if (double.IsNaN(ShiftOfAverageTemperature_K))
            {
                ShiftOfAverageTemperature_K = 1.6;
            }

            // These three fields hold ground-curve parameters here: index 0 the mean, index 1 the
            // damped amplitude √(s²+c²)·e^damping, and the cooling field the phase in months less
            // the lag. Example: an 8 °C air mean with the default shift gives 9.6 °C, and a 9 K
            // amplitude with the default lag gives about 3.2 K.
            HeatingLoad_AmbientTemperatureCalculated_degreeC[0] = Average_AmbientTemperature_degreeC + ShiftOfAverageTemperature_K;
            HeatingLoad_AmbientTemperatureCalculated_degreeC[1] = Math.Pow(Math.Pow(sinSum, 2) + Math.Pow(cosSum, 2), 0.5) * Math.Exp(GroundTemperature_Damping);
            CoolingLoad_AmbientTemperatureCalculated_degreeC = (Math.Atan(-sinSum / cosSum) + Math.PI) * 6.0 / Math.PI - PhaseShiftMonthsKonstant;

            // Ground temperature for month k (1..12) is mean + amplitude·cos((k + phase)·π/6), one
            // full cosine over the year, stored at index k−1.
            for (int k = 1; k <= 12; k++) GroundTemperatureCalculated[k - 1] = HeatingLoad_AmbientTemperatureCalculated_degreeC[0] + HeatingLoad_AmbientTemperatureCalculated_degreeC[1] * Math.Cos((k + CoolingLoad_AmbientTemperatureCalculated_degreeC) * Math.PI / 6.0);

            // Minimum and maximum of the fitted curve; both are recomputed further down from the
            // final monthly ground series once user values and tables are considered.
            HeatingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[0];
            CoolingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[0];
            for (int k = 1; k < 12; k++)
            {
                if (GroundTemperatureCalculated[k] < HeatingLoad_GroundTemperatureCalculated) HeatingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[k];
                if (GroundTemperatureCalculated[k] > CoolingLoad_GroundTemperatureCalculated) CoolingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[k];
            }

            
            // Fraction of maximal losses per month: 1 below 10 °C, 0 above 16 °C, and a quartic in
            // between that gives 0.82 at 10 °C and about 0.21 at 16 °C. A NaN temperature meets
            // none of the three tests and leaves the old value in place.
            for (int k = 0; k < 12; k++)
            {
                if (AmbientTemperature_degreeC[k] < 10.0) AmoundOfMaximalLosses[k] = 1.0;
                if (AmbientTemperature_degreeC[k] > 16.0) AmoundOfMaximalLosses[k] = 0.0;
                if (AmbientTemperature_degreeC[k] >= 10.0 && AmbientTemperature_degreeC[k] <= 16.0) AmoundOfMaximalLosses[k] = 0.000038 * Math.Pow(AmbientTemperature_degreeC[k], 4.0) - 0.0014 * Math.Pow(AmbientTemperature_degreeC[k], 3.0) + 0.0116 * Math.Pow(AmbientTemperature_degreeC[k], 2) - 0.032 * AmbientTemperature_degreeC[k] + 1.0;
            }

            // Version 4 and later: indices 3 and 4 use a 6 °C lower bound (the quartic gives about
            // 0.97 at 6 °C) and indices 5 to 8 carry no losses. Earlier versions fix index 3 at
            // 0.85, indices 4 to 8 at 0 and index 9 at 1, overriding the temperature rule.
            if (Choice_Version >= 4)
            {
                for (int k = 3; k < 5; k++)
                {
                    if (AmbientTemperature_degreeC[k] < 6.0) AmoundOfMaximalLosses[k] = 1.0;
                    if (AmbientTemperature_degreeC[k] > 16.0) AmoundOfMaximalLosses[k] = 0.0;
                    if (AmbientTemperature_degreeC[k] >= 6.0 && AmbientTemperature_degreeC[k] <= 16.0) AmoundOfMaximalLosses[k] = 0.000038 * Math.Pow(AmbientTemperature_degreeC[k], 4.0) - 0.0014 * Math.Pow(AmbientTemperature_degreeC[k], 3.0) + 0.0116 * Math.Pow(AmbientTemperature_degreeC[k], 2) - 0.032 * AmbientTemperature_degreeC[k] + 1.0;
                }
                for (int k = 5; k < 9; k++) AmoundOfMaximalLosses[k] = 0.0;
            }
            else
            {
                AmoundOfMaximalLosses[3] = 0.85;
                for (int k = 4; k < 9; k++) AmoundOfMaximalLosses[k] = 0.0;
                AmoundOfMaximalLosses[9] = 1.0;
            }

           
            
            // Loss-weighted mean air temperature for ventilation; if no month has any weight it
            // falls back to the plain mean. Without this choice the field is set near the end from
            // the same kind of weighted average.
            if (Choice_2015_SmallChanges)
            {
                double temp = 0;
                double weightedSum = 0;
                for (int k = 0; k < 12; k++)
                {
                    temp += AmoundOfMaximalLosses[k];
                    weightedSum += AmoundOfMaximalLosses[k] * AmbientTemperature_degreeC[k];
                }
                if (temp > 0) Average_AmbientTemperature_Ventilation_degreeC = weightedSum / temp;
                else Average_AmbientTemperature_Ventilation_degreeC = Average_AmbientTemperature_degreeC;
            }
            
            // The loss fraction a is shaped into two weights: HT_Factor = (0.78a + 0.22)·a and
            // RadiationFactor = (0.4·a·(0.78a + 0.22) + 0.6)·(0.78a + 0.22)·a. Both are 1 at a = 1
            // and 0 at a = 0; at a = 0.5 they give 0.305 and about 0.220.
            for (int k = 0; k < AmoundOfMaximalLosses.Length; k++)
            {
                HT_Factor[k] = (0.78 * AmoundOfMaximalLosses[k] + 0.22) * AmoundOfMaximalLosses[k];
                RadiationFactor[k] = (0.4 * AmoundOfMaximalLosses[k] * (0.78 * AmoundOfMaximalLosses[k] + 0.22) + 0.6) * (0.78 * AmoundOfMaximalLosses[k] + 0.22) * AmoundOfMaximalLosses[k];
            }

            // Heating days weight each month's day count by HT_Factor, while degree hours use the
            // raw loss fraction against 20 °C.
            HeatingDays = 0.0;
            HeatingDegreeHours = 0.0;
            for (int k = 0; k < HT_Factor.Length; k++)
            {
                HeatingDays += HT_Factor[k] * DaysInMonths[k];
                HeatingDegreeHours += AmoundOfMaximalLosses[k] * DaysInMonths[k] * (20.0 - AmbientTemperature_degreeC[k]);
            }
            // 0.024 turns day·K into thousands of hour·K (24 h / 1000): a full-loss 31-day month
            // at 0 °C adds 31 × 20 × 0.024 = 14.88.
            HeatingDegreeHours *= 0.024;

            // NaN, zero and negative totals become 1e-15, so both fields stay strictly positive.
            if (double.IsNaN(HeatingDegreeHours) || HeatingDegreeHours <= 0.0) HeatingDegreeHours = 1e-15;
            if (double.IsNaN(HeatingDays) || HeatingDays <= 0.0) HeatingDays = 1e-15;

            // Totals start at 1e-15 instead of 0, so a year with all radiation factors zero still
            // leaves each total at 1e-15.
            RadiationNorthTotal = 1e-15;
            RadiationEastTotal = 1e-15;
            RadiationSouthTotal = 1e-15;
            RadiationWestTotal = 1e-15;
            RadiationGlobalTotal = 1e-15;
            for (int k = 0; k < RadiationFactor.Length; k++)
            {
                RadiationNorthTotal += RadiationNorth[k] * RadiationFactor[k];
                RadiationEastTotal += RadiationEast[k] * RadiationFactor[k];
                RadiationSouthTotal += RadiationSouth[k] * RadiationFactor[k];
                RadiationWestTotal += RadiationWest[k] * RadiationFactor[k];
                RadiationGlobalTotal += RadiationGlobal[k] * RadiationFactor[k];
            }

            // Both heating design cases get the same height correction as the monthly data; their
            // radiation is copied unchanged.
            for (int i = 0; i < 2; i++)
            {
                HeatingLoad_AmbientTemperature_degreeC[i] = HeatingLoad_AmbientTemperature_Input_degreeC[i] - TemperatureHeightCorrection;
                HeatingLoad_RadiationNorth_W_m2[i] = HeatingLoad_RadiationNorth_Input_W_m2[i];
                HeatingLoad_RadiationEast_W_m2[i] = HeatingLoad_RadiationEast_Input_W_m2[i];
                HeatingLoad_RadiationSouth_W_m2[i] = HeatingLoad_RadiationSouth_Input_W_m2[i];
                HeatingLoad_RadiationWest_W_m2[i] = HeatingLoad_RadiationWest_Input_W_m2[i];
                HeatingLoad_RadiationGloba_W_m2[i] = HeatingLoad_RadiationGlobal_Input_W_m2[i];
            }

            


            // Index 0 (January) is the month fed into the regressions below that fill missing heating design
            // conditions.
            MonthlyMeanTemperatureJanuary = AmbientTemperature_degreeC[0];
            MonthlyMeanRadiationNorth = RadiationNorth[0];
            MonthlyMeanRadiationEast = RadiationEast[0];
            MonthlyMeanRadiationSouth = RadiationSouth[0];
            MonthlyMeanRadiationWest = RadiationWest[0];
            MonthlyMeanRadiationGlobal = RadiationGlobal[0];

            // A missing second heating design temperature replaces both cases with linear fits on
            // the January mean: 0 °C gives −8.33 and −4.75 °C, and −2 °C gives about −11.04 and
            // −7.12 °C.
            if (double.IsNaN(HeatingLoad_AmbientTemperature_Input_degreeC[1]))
            {

                HeatingLoad_AmbientTemperature_degreeC[0] = 1.3561961224776 * MonthlyMeanTemperatureJanuary - 8.33080703150496;
                HeatingLoad_AmbientTemperature_degreeC[1] = 1.18662551891743 * MonthlyMeanTemperatureJanuary - 4.74604244006664;
            }

            // x != x is true only for NaN. As with the temperature, only input index 1 is tested
            // and both cases are then replaced; each regression is clamped at 0 W/m².
            if (HeatingLoad_RadiationNorth_Input_W_m2[1] != HeatingLoad_RadiationNorth_Input_W_m2[1])
            {
                HeatingLoad_RadiationNorth_W_m2[0] = Math.Max(0.0, 0.849201712415009 * MonthlyMeanRadiationNorth + 3.92974061949131);
                HeatingLoad_RadiationNorth_W_m2[1] = Math.Max(0.0, 0.91875849911861 * MonthlyMeanRadiationNorth - 1.56194913120122);
            }
            if (HeatingLoad_RadiationEast_Input_W_m2[1] != HeatingLoad_RadiationEast_Input_W_m2[1])
            {
                HeatingLoad_RadiationEast_W_m2[0] = Math.Max(0.0, 0.323000806082656 * MonthlyMeanRadiationEast + 12.8759722010414);
                HeatingLoad_RadiationEast_W_m2[1] = Math.Max(0.0, 0.318138166924468 * MonthlyMeanRadiationEast + 0.930154027145368);
            }
            if (HeatingLoad_RadiationSouth_Input_W_m2[1] != HeatingLoad_RadiationSouth_Input_W_m2[1])
            {
                HeatingLoad_RadiationSouth_W_m2[0] = Math.Max(0.0, 0.210159788993116 * MonthlyMeanRadiationSouth + 33.885492073708);
                HeatingLoad_RadiationSouth_W_m2[1] = Math.Max(0.0, 0.177057482533887 * MonthlyMeanRadiationSouth + 1.48218351223002);
            }
            if (HeatingLoad_RadiationWest_Input_W_m2[1] != HeatingLoad_RadiationWest_Input_W_m2[1])
            {
                HeatingLoad_RadiationWest_W_m2[0] = Math.Max(0.0, 0.329141714455001 * MonthlyMeanRadiationWest + 13.0122257020124);
                HeatingLoad_RadiationWest_W_m2[1] = Math.Max(0.0, 0.317629134308145 * MonthlyMeanRadiationWest + 0.471887762659493);
            }
            if (HeatingLoad_RadiationGlobal_Input_W_m2[1] != HeatingLoad_RadiationGlobal_Input_W_m2[1])
            {
                HeatingLoad_RadiationGloba_W_m2[0] = Math.Max(0.0, 0.39483383454259 * MonthlyMeanRadiationGlobal + 16.4544393977708);
                HeatingLoad_RadiationGloba_W_m2[1] = Math.Max(0.0, 0.357553152171798 * MonthlyMeanRadiationGlobal + 0.201545449240422);
            }

            // The single cooling design temperature gets the height correction. If it is missing
            // it becomes index 7 of the corrected monthly series plus 6 K, which already includes
            // the correction.
            CoolingLoad_AmbientTemperature_degreeC[0] = CoolingLoad_AmbientTemperature_Input_degreeC - TemperatureHeightCorrection;
            if (double.IsNaN(CoolingLoad_AmbientTemperature_Input_degreeC)) CoolingLoad_AmbientTemperature_degreeC[0] = AmbientTemperature_degreeC[7] + 6.0;
            CoolingLoad_RadiationNorth_W_m2[0] = CoolingLoad_RadiationNorth_Input_W_m2;
            CoolingLoad_RadiationEast_W_m2[0] = CoolingLoad_RadiationEast_Input_W_m2;
            CoolingLoad_RadiationSouth_W_m2[0] = CoolingLoad_RadiationSouth_Input_W_m2;
            CoolingLoad_RadiationWest_W_m2[0] = CoolingLoad_RadiationWest_Input_W_m2;
            CoolingLoad_RadiationGlobal_W_m2[0] = CoolingLoad_RadiationGlobal_Input_W_m2;

            // Two cooling peaks: index 0 falls back to the single-peak inputs (its temperature to
            // index 7 plus 6 K), and index 1 falls back to the resolved index 0, so the index 0
            // fallbacks must run first.
            if (Choice_2015_2PeakCooling)
            {
                CoolingLoad_AmbientTemperature_degreeC[0] = CoolingLoad2_AmbientTemperature_Input_degreeC[0] - TemperatureHeightCorrection;
                CoolingLoad_AmbientTemperature_degreeC[1] = CoolingLoad2_AmbientTemperature_Input_degreeC[1] - TemperatureHeightCorrection;
                CoolingLoad_RadiationNorth_W_m2[0] = CoolingLoad2_RadiationNorth_Input_W_m2[0];
                CoolingLoad_RadiationNorth_W_m2[1] = CoolingLoad2_RadiationNorth_Input_W_m2[1];
                CoolingLoad_RadiationEast_W_m2[0] = CoolingLoad2_RadiationEast_Input_W_m2[0];
                CoolingLoad_RadiationEast_W_m2[1] = CoolingLoad2_RadiationEast_Input_W_m2[1];
                CoolingLoad_RadiationSouth_W_m2[0] = CoolingLoad2_RadiationSouth_Input_W_m2[0];
                CoolingLoad_RadiationSouth_W_m2[1] = CoolingLoad2_RadiationSouth_Input_W_m2[1];
                CoolingLoad_RadiationWest_W_m2[0] = CoolingLoad2_RadiationWest_Input_W_m2[0];
                CoolingLoad_RadiationWest_W_m2[1] = CoolingLoad2_RadiationWest_Input_W_m2[1];
                CoolingLoad_RadiationGlobal_W_m2[0] = CoolingLoad2_RadiationGlobal_Input_W_m2[0];
                CoolingLoad_RadiationGlobal_W_m2[1] = CoolingLoad2_RadiationGlobal_Input_W_m2[1];

                if (double.IsNaN(CoolingLoad2_AmbientTemperature_Input_degreeC[0])) CoolingLoad_AmbientTemperature_degreeC[0] = AmbientTemperature_degreeC[7] + 6.0;
                if (double.IsNaN(CoolingLoad2_RadiationNorth_Input_W_m2[0])) CoolingLoad_RadiationNorth_W_m2[0] = CoolingLoad_RadiationNorth_Input_W_m2;
                if (double.IsNaN(CoolingLoad2_RadiationEast_Input_W_m2[0])) CoolingLoad_RadiationEast_W_m2[0] = CoolingLoad_RadiationEast_Input_W_m2;
                if (double.IsNaN(CoolingLoad2_RadiationSouth_Input_W_m2[0])) CoolingLoad_RadiationSouth_W_m2[0] = CoolingLoad_RadiationSouth_Input_W_m2;
                if (double.IsNaN(CoolingLoad2_RadiationWest_Input_W_m2[0])) CoolingLoad_RadiationWest_W_m2[0] = CoolingLoad_RadiationWest_Input_W_m2;
                if (double.IsNaN(CoolingLoad2_RadiationGlobal_Input_W_m2[0])) CoolingLoad_RadiationGlobal_W_m2[0] = CoolingLoad_RadiationGlobal_Input_W_m2;
                // Index 1 copies from the already-resolved index 0 values, not from the raw
                // inputs.
                if (double.IsNaN(CoolingLoad2_AmbientTemperature_Input_degreeC[1])) CoolingLoad_AmbientTemperature_degreeC[1] = CoolingLoad_AmbientTemperature_degreeC[0];
                if (double.IsNaN(CoolingLoad2_RadiationNorth_Input_W_m2[1])) CoolingLoad_RadiationNorth_W_m2[1] = CoolingLoad_RadiationNorth_W_m2[0];
                if (double.IsNaN(CoolingLoad2_RadiationEast_Input_W_m2[1])) CoolingLoad_RadiationEast_W_m2[1] = CoolingLoad_RadiationEast_W_m2[0];
                if (double.IsNaN(CoolingLoad2_RadiationSouth_Input_W_m2[1])) CoolingLoad_RadiationSouth_W_m2[1] = CoolingLoad_RadiationSouth_W_m2[0];
                if (double.IsNaN(CoolingLoad2_RadiationWest_Input_W_m2[1])) CoolingLoad_RadiationWest_W_m2[1] = CoolingLoad_RadiationWest_W_m2[0];
                if (double.IsNaN(CoolingLoad2_RadiationGlobal_Input_W_m2[1])) CoolingLoad_RadiationGlobal_W_m2[1] = CoolingLoad_RadiationGlobal_W_m2[0];
                

                // Missing peak dew points default to the highest monthly dew point plus 3 K. The
                // search starts at −20 and NaN never compares greater, so with no dew points, or
                // all below −20, the default is −17 °C.
                double MaximalDewPoint = -20.0;
                for (int k = 0; k < 12; k++) if (DewPoint[k] > MaximalDewPoint) MaximalDewPoint = DewPoint[k];

                if (double.IsNaN(CoolingLoad2_DrewPoint[0])) CoolingLoad2_DrewPoint[0] = MaximalDewPoint + 3.0;
                if (double.IsNaN(CoolingLoad2_DrewPoint[1])) CoolingLoad2_DrewPoint[1] = MaximalDewPoint + 3.0;         
            }
            else
            {
                // With a single peak only index 0 is set, from CoolingLoad_DrewPoint.
                CoolingLoad2_DrewPoint[0] = CoolingLoad_DrewPoint;
            }


            
            calc_windows();
           
            calc_area();

           
            
            // Monthly ground temperature, by priority: a user value for that month first. Next
            // comes the winter or summer table, picked by whether the month's corrected air is
            // below 15 °C and used only when both tables have that month; otherwise the fitted
            // curve. The tables are indexed 1..12 while the monthly arrays use 0..11.
            for (int k = 1; k <= 12; k++)
            {
                if (double.IsNaN(GroundTemperature_Input_degreeC[k-1]))
                {
                    if (double.IsNaN(MonthlyAverageGroundTemperaturesWinter_degreeC[k]) || double.IsNaN(MonthlyAverageGroundTemperaturesSummer_degreeC[k]))
                    {
                        GroundTemperature_degreeC[k - 1] = GroundTemperatureCalculated[k - 1];
                    }
                    else
                    {
                        if (AmbientTemperature_degreeC[k - 1] < 15.0)
                        {
                            GroundTemperature_Month = MonthlyAverageGroundTemperaturesWinter_degreeC[k];
                        }
                        else
                        {
                            GroundTemperature_Month = MonthlyAverageGroundTemperaturesSummer_degreeC[k];
                        }
                        GroundTemperature_degreeC[k - 1] = GroundTemperature_Month;
                    }
                }
                else
                {
                    GroundTemperature_degreeC[k - 1] = GroundTemperature_Input_degreeC[k-1];
                }
            }

            // The design extremes now come from the final series, replacing the fitted-curve
            // values found earlier.
            HeatingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[0];
            CoolingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[0];
            for (int k = 1; k < 12; k++)
            {
                if (GroundTemperature_degreeC[k] < HeatingLoad_GroundTemperatureCalculated) HeatingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[k];
                if (GroundTemperature_degreeC[k] > CoolingLoad_GroundTemperatureCalculated) CoolingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[k];
            }

            

            // Ground entries with slab type 5 get the final monthly series in both their winter
            // and summer tables, at indices 1..12.
            for (int k = 0; k < ground.Count; k++)
            {
                if (ground[k].Choice_FloorSlabType == 5)
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        ground[k].MonthlyAverageGroundTemperaturesWinter_degreeC[i] = GroundTemperature_degreeC[i - 1];
                        ground[k].MonthlyAverageGroundTemperaturesSummer_degreeC[i] = GroundTemperature_degreeC[i - 1];
                    }

                }
            }

            // A given design ground temperature wins; otherwise heating uses the coldest month and
            // cooling, further down, the warmest.
            if (double.IsNaN(DesignGroundTemperatureForHeatingLoad_degreeC)) HeatingLoad_GroundTemperature = HeatingLoad_GroundTemperatureCalculated;
            else HeatingLoad_GroundTemperature = DesignGroundTemperatureForHeatingLoad_degreeC;

            
            // Monthly sky temperature estimate: without dew points, air minus 9 K; with them,
            // −9.16 + 358.82·Td/(241.2 + Td). Either is clamped to [air − 25 K, air]. Example: Td
            // = 10 °C gives 5.12 °C, which 15 °C air leaves unchanged.
            for (int k = 0; k < 12; k++)
            {
                if (double.IsNaN(DewPoint[k]))
                {
                    TempVar = AmbientTemperature_degreeC[k] - 9.0;
                }
                else
                {
                    TempVar = -9.16 + 358.82 * DewPoint[k] / (241.2 + DewPoint[k]);
                }
                
                GroundTemperature_SubTotal[k] = Math.Min(Math.Max(TempVar,AmbientTemperature_degreeC[k] - 25.0), AmbientTemperature_degreeC[k]);
            }
          
            
            if (double.IsNaN(DesignGroundTemperatureForCoolingLoad_degreeC)) CoolingLoad_GroundTemperature = CoolingLoad_GroundTemperatureCalculated;
            else CoolingLoad_GroundTemperature = DesignGroundTemperatureForCoolingLoad_degreeC;
            
            // Loss-weighted means of ground and air temperature; if the weights sum to 0, with no
            // heating months, both fall back to the plain twelve-month means.
            Average_AmoundOfMaxLosses_GroundTemperature = 0.0;
            Average_AmoundOfMaxLosses_AmbientTemperature = 0.0;
            Sum_AmoundOfMaximalLosses = 0.0;
            for (int k = 0; k < AmoundOfMaximalLosses.Length; k++) Sum_AmoundOfMaximalLosses += AmoundOfMaximalLosses[k];
            Average_GroundTemperature_degreeC = 0.0;
            for(int k = 0; k < 12; k++)Average_GroundTemperature_degreeC+= GroundTemperature_degreeC[k];
            Average_GroundTemperature_degreeC /= 12.0;
            
            for (int k = 0; k < AmoundOfMaximalLosses.Length; k++)
            {
                if (Sum_AmoundOfMaximalLosses > 0.0)
                {
                    Average_AmoundOfMaxLosses_GroundTemperature += AmoundOfMaximalLosses[k] * GroundTemperature_degreeC[k];
                    Average_AmoundOfMaxLosses_AmbientTemperature += AmoundOfMaximalLosses[k] * AmbientTemperature_degreeC[k];
                }
                else
                {
                    Average_AmoundOfMaxLosses_GroundTemperature = Average_GroundTemperature_degreeC;
                    Average_AmoundOfMaxLosses_AmbientTemperature = Average_AmbientTemperature_degreeC;
                }
            }

            if (Sum_AmoundOfMaximalLosses > 0.0)
            {
                Average_AmoundOfMaxLosses_AmbientTemperature = Average_AmoundOfMaxLosses_AmbientTemperature / Sum_AmoundOfMaximalLosses;
                Average_AmoundOfMaxLosses_GroundTemperature = Average_AmoundOfMaxLosses_GroundTemperature / Sum_AmoundOfMaximalLosses;
            }

            // Without Choice_2015_SmallChanges the ventilation mean is this loss-weighted air
            // mean.
            if (!Choice_2015_SmallChanges)
            {
                Average_AmbientTemperature_Ventilation_degreeC = Average_AmoundOfMaxLosses_AmbientTemperature;
            }
        
            // The ground reduction factor is the ratio of the indoor-to-ground and indoor-to-air
            // differences of the weighted means: 20 °C inside, 10 °C ground and 2 °C air give
            // 10/18 ≈ 0.56. A NaN result, as from 0/0, becomes 0.
            TemperatureReductionFactor_GroundCalculated = (InteriorTemperature_degreeC - Average_AmoundOfMaxLosses_GroundTemperature) / (InteriorTemperature_degreeC - Average_AmoundOfMaxLosses_AmbientTemperature);
            if (double.IsNaN(TemperatureReductionFactor_GroundCalculated)) TemperatureReductionFactor_GroundCalculated = 0.0;

            // A given GroundReductionFactor overrides the computed one.
            if (double.IsNaN(GroundReductionFactor)) TemperatureUserDefinedReductionFactor_Ground = TemperatureReductionFactor_GroundCalculated;
            else TemperatureUserDefinedReductionFactor_Ground = GroundReductionFactor;

            // Ambient-side conductances are scaled by the ambient factor and ground-side ones by
            // the ground factor. By operator precedence only extension 3 is multiplied by its own
            // factor; extensions 1 and 2 are added as they are.
            H_Value_Weighted_W_K = (H_Value_WindowNorth_W_K + H_Value_WindowEast_W_K + H_Value_WindowSouth_W_K + H_Value_WindowWest_W_K + H_Value_WindowHorizontal_W_K + H_Value_ExteriorDoor_W_K + H_Value_ExteriorWallAmbient_W_K + H_Value_RoofCeilingAmbient_W_K + H_Value_ThermalBridgeAmbient_W_K) * TemperatureUserDefinedReductionFactor_Ambient + (H_Value_ExteriorWallGround_W_K + H_Value_FloorSlapBasementCeiling_W_K + H_Value_ThermalBridgePerimeter_W_K + H_Value_ThermalBridgeFloorSlap_W_K) * TemperatureUserDefinedReductionFactor_Ground + H_Value_GroupExtention1_W_K + H_Value_GroupExtention2_W_K + H_Value_GroupExtention3_W_K * TemperatureUserDefinedReductionFactor_GroupExtention3;

            // The weighted conductance divided by the total envelope area gives the average
            // U-value in W/(m²K).
            AverageU_Value_Weighted_ThermalEnvelope_W_m2K = H_Value_Weighted_W_K / AreaSumThermalEnvelope_m2;

            // Only index 1 is tested; if it is NaN, all twelve sky temperatures take the monthly
            // estimates from above.
            if(double.IsNaN(SkyTemperature[1]))
            {
                for (int k = 0; k < 12; k++) SkyTemperature[k] = GroundTemperature_SubTotal[k];
            }

            // Mean air temperature weighted by each month's day count over a 365-day year, unlike
            // the plain twelve-month mean.
            AverageAmbientAirTemperature = 0.0;
            for (int k = 0; k < 12; k++)
            {
                AverageAmbientAirTemperature += DaysInMonths[k] * AmbientTemperature_degreeC[k];
            }
            AverageAmbientAirTemperature = AverageAmbientAirTemperature / 365;

            // Sky temperature for cooling case 0: without a dew point it is 0.0561·T^1.5 in
            // kelvin, so 30 °C air gives about 22.96 °C; with one, the same dew-point formula as
            // for the months. Either is then clamped to [air − 25 K, air] and used only when no
            // sky temperature was given.
            TempVar = 0.0;
            if (double.IsNaN(CoolingLoad2_DrewPoint[0]))
            {
                TempVar = 0.0561 * Math.Pow(CoolingLoad_AmbientTemperature_degreeC[0] + 273.15, 1.5) - 273.15;
            }
            else
            {
                TempVar = -9.16 + 358.82 * CoolingLoad2_DrewPoint[0] / (241.2 + CoolingLoad2_DrewPoint[0]);
            }

            if (double.IsNaN(CoolingLoad_SkyTemperature[0]))
            {
                CoolingLoad_SkyTemperature[0] = Math.Min(Math.Max(TempVar, CoolingLoad_AmbientTemperature_degreeC[0] - 25.0), CoolingLoad_AmbientTemperature_degreeC[0]);
            }


            // Index 1 uses the second cooling temperature, which this method fills only in the
            // two-peak branch.
            if (double.IsNaN(CoolingLoad_SkyTemperature[1]))
            {
                // Condition 1 converts its dew point as for condition 0 and clamps it between
                // ambient − 25 K and ambient.
                CoolingLoad_SkyTemperature[1] = Math.Min(Math.Max(-9.16 + 358.82 * CoolingLoad2_DrewPoint[1] / (241.2 + CoolingLoad2_DrewPoint[1]), CoolingLoad_AmbientTemperature_degreeC[1] - 25.0), CoolingLoad_AmbientTemperature_degreeC[1]);
            }
            
        



        }


        
    }
}
