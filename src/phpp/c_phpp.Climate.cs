/*
 * Derives the climate values that later calculations read. Input temperatures are corrected for
 * altitude, and a yearly sine fitted to them estimates ground temperatures. Each month is weighted
 * by how much of its heat loss counts, and degree hours and weighted radiation totals are summed.
 * Heating- and cooling-load design weather is then filled in, using linear fits on a reference
 * month wherever inputs are NaN, which throughout means "not entered". The linreg helpers collect
 * point pairs for SimpleLR, an ordinary least-squares fit, and the add_ methods append new objects
 * to lists held in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace phpp
{
	public partial class c_phpp
	{
		/// <summary>
		/// calculate temperature and radiation values which are required further on
		/// </summary>
		void calc_climate()
		{
			//temperature difference between building site and weather station data:
			TemperatureHeightCorrection = 0;

			// With neither altitude given, both become 0 so no altitude correction is applied.
			if (double.IsNaN(AltitudeBuildingSite_m) && double.IsNaN(AltitudeMeasuredDate_m))
			{
				AltitudeBuildingSite_m = 0;
				AltitudeMeasuredDate_m = 0;
				TemperatureHeightCorrection = 0;
				AltitudeWeatherStation_m = AltitudeMeasuredDate_m;
			}
			else if (double.IsNaN(AltitudeBuildingSite_m) || double.IsNaN(AltitudeMeasuredDate_m))
			{
				// With only one altitude given, it is copied to the other, so their difference,
				// and with it the correction, is zero.
				if (double.IsNaN(AltitudeBuildingSite_m)) { AltitudeBuildingSite_m = AltitudeMeasuredDate_m; }
				if (double.IsNaN(AltitudeMeasuredDate_m)) { AltitudeMeasuredDate_m = AltitudeBuildingSite_m; }
				TemperatureHeightCorrection = 0;
				AltitudeWeatherStation_m = AltitudeMeasuredDate_m;
			}
			else
			{
				AltitudeWeatherStation_m = AltitudeMeasuredDate_m;
				// Lapse rate of 0.006 K per metre. A site at 600 m and a station at 100 m give
				// 0.006 * 500 = 3 K, which is subtracted from every input temperature, so the site
				// is 3 K colder.
				TemperatureHeightCorrection = 0.006 * (AltitudeBuildingSite_m - AltitudeWeatherStation_m);
			}

			// Keeps a NaN from spreading into every corrected temperature below.
			if (double.IsNaN(TemperatureHeightCorrection)) { TemperatureHeightCorrection = 0; }

			// The bound is the length of the output array, so the input array must be at least as
			// long.
			for (int i = 0; i < AmbientTemperature_degreeC.Length; i++)
			{
				AmbientTemperature_degreeC[i] = AmbientTemperature_Input_degreeC[i] - TemperatureHeightCorrection;
			}

			for (int i = 0; i < 12; i++)
			{
				// Any missing month marks index 0 as NaN, and the next line then blanks all
				// twelve. Dew points are therefore used all or nothing: a partial set falls back
				// to the ambient minus 9 estimate in the sky temperature loop.
				if (double.IsNaN(DewPoint[i])) { DewPoint[0] = double.NaN; }
			}
			if (double.IsNaN(DewPoint[0])) { for (int i = 0; i < 12; i++) { DewPoint[i] = double.NaN; } }

			//yearly average outdoor air temperature:
			Average_AmbientTemperature_degreeC = 0;
			// These sums give the first Fourier terms of the yearly cycle. Month i+1 maps to the
			// angle (i+1)*π/6, so the twelfth month lands at 2π, and dividing by 6 (half of 12)
			// turns the sums into sine and cosine amplitudes.
			double AmbientTemperature_Sin_tmp = 0;
			double AmbientTemperature_Cos_tmp = 0;
			for (int i = 0; i < 12; i++)
			{
				Average_AmbientTemperature_degreeC = Average_AmbientTemperature_degreeC + AmbientTemperature_degreeC[i];
				AmbientTemperature_Sin_tmp = AmbientTemperature_Sin_tmp + AmbientTemperature_degreeC[i] * Math.Sin(((double)i + 1) * Math.PI / 6);
				AmbientTemperature_Cos_tmp = AmbientTemperature_Cos_tmp + AmbientTemperature_degreeC[i] * Math.Cos(((double)i + 1) * Math.PI / 6);
			}
			Average_AmbientTemperature_degreeC = Average_AmbientTemperature_degreeC / 12;
			AmbientTemperature_Sin_tmp = AmbientTemperature_Sin_tmp / 6;
			AmbientTemperature_Cos_tmp = AmbientTemperature_Cos_tmp / 6;

			//phase shift:
			if (double.IsNaN(PhaseShiftMonths))
			{
				// A default lag of 2 months is used when no phase shift is entered. It sets both
				// the damping and the phase of the ground curve.
				PhaseShiftMonthsKonstant = 2;
			}
			else
			{
				PhaseShiftMonthsKonstant = PhaseShiftMonths;
			}

			//damping rate at g = 0: K = Damping * e ^ (Phase * (i - 6) * 2 * PI / 12)
			GroundTemperature_Damping = -PhaseShiftMonthsKonstant * 2 * Math.PI / 12;

			//damping depth:
			GroundTemperature_Depth_m = GroundTemperature_Damping * 3.17;

			//calculated average ground temperature:
			if (double.IsNaN(ShiftOfAverageTemperature_K)) {ShiftOfAverageTemperature_K = 1.6;}
			// The heating and cooling load fields are used here as holders for the ground curve:
			// index 0 is its mean, which is the yearly ambient mean plus the shift (1.6 K by
			// default).
			HeatingLoad_AmbientTemperatureCalculated_degreeC[0] = Average_AmbientTemperature_degreeC + ShiftOfAverageTemperature_K;

			//calculated boundaries for ground temperatur:
			HeatingLoad_AmbientTemperatureCalculated_degreeC[1] = Math.Pow(Math.Pow(AmbientTemperature_Sin_tmp, 2) + Math.Pow(AmbientTemperature_Cos_tmp, 2), 0.5) * Math.Exp(GroundTemperature_Damping);
			// Index 1 above holds the amplitude, sqrt(sin² + cos²) times exp(damping); with the
			// default 2 months, exp(-π/3) ≈ 0.35 of the air amplitude remains. This line turns
			// atan(-sin/cos) + π into months via 6/π and subtracts the lag to give the curve's
			// phase.
			CoolingLoad_AmbientTemperatureCalculated_degreeC = (Math.Atan(-AmbientTemperature_Sin_tmp / AmbientTemperature_Cos_tmp) + Math.PI) * 6 / Math.PI - PhaseShiftMonthsKonstant;

			//calculate ground temperatures:
			for (int iteration = 1; iteration <= 12; iteration++)
			{
				// Each month's ground temperature is mean + amplitude * cos((month + phase) *
				// π/6), with months numbered 1 to 12.
				GroundTemperatureCalculated[iteration - 1] = HeatingLoad_AmbientTemperatureCalculated_degreeC[0] + HeatingLoad_AmbientTemperatureCalculated_degreeC[1] * Math.Cos((iteration + CoolingLoad_AmbientTemperatureCalculated_degreeC) * Math.PI / 6);
			}

			// Minimum and maximum of the fitted curve. Both are overwritten further down once the
			// final monthly ground temperatures have been chosen.
			HeatingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[0];
			CoolingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[0];
			for (int iteration = 1; iteration < 12; iteration++)
			{
				if (GroundTemperatureCalculated[iteration] < HeatingLoad_GroundTemperatureCalculated) { HeatingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[iteration]; }
				if (GroundTemperatureCalculated[iteration] > CoolingLoad_GroundTemperatureCalculated) { CoolingLoad_GroundTemperatureCalculated = GroundTemperatureCalculated[iteration]; }
			}

			//AmoundOfMaximalLosses [-] = sinus curve between 0 (@ AmbientTemperature >=16 °C) and 1.0 (@ AmbientTemperature<=10 °C)
			//                          = polynome 4th degree between 10 und 16 °C
			for (int iteration = 0; iteration < 12; iteration++)
			{
				// Share of a month's losses that counts: 1 below 10 °C, 0 above 16 °C, and the
				// quartic from 10 to 16 inclusive. At 12 °C the quartic gives about 0.66, and at
				// exactly 10 °C it gives 0.82.
				if (AmbientTemperature_degreeC[iteration] < 10) { AmoundOfMaximalLosses[iteration] = 1; }
				if (AmbientTemperature_degreeC[iteration] > 16) { AmoundOfMaximalLosses[iteration] = 0; }
				if ((AmbientTemperature_degreeC[iteration] >= 10) && (AmbientTemperature_degreeC[iteration] <= 16)) { AmoundOfMaximalLosses[iteration] = 0.0000380 * Math.Pow(AmbientTemperature_degreeC[iteration], 4) - 0.001400 * Math.Pow(AmbientTemperature_degreeC[iteration], 3) + 0.011600 * Math.Pow(AmbientTemperature_degreeC[iteration], 2) - 0.032 * AmbientTemperature_degreeC[iteration] + 1; }
			}

			// The branches below overwrite some months from the first pass. From version 4 on,
			// indices 3 and 4 use a 6 °C lower bound instead of 10 and indices 5 to 8 are forced
			// to 0. Older versions fix index 3 at 0.85, zero 4 to 8 and set 9 to 1.
			if (Choice_Version >= 4)
			{
				for (int iteration = 3; iteration < 5; iteration++)
				{
					if (AmbientTemperature_degreeC[iteration] < 6) { AmoundOfMaximalLosses[iteration] = 1; }
					if (AmbientTemperature_degreeC[iteration] > 16) { AmoundOfMaximalLosses[iteration] = 0; }
					if ((AmbientTemperature_degreeC[iteration] >= 6) && (AmbientTemperature_degreeC[iteration] <= 16)) { AmoundOfMaximalLosses[iteration] = 0.0000380 * Math.Pow(AmbientTemperature_degreeC[iteration], 4) - 0.001400 * Math.Pow(AmbientTemperature_degreeC[iteration], 3) + 0.011600 * Math.Pow(AmbientTemperature_degreeC[iteration], 2) - 0.032 * AmbientTemperature_degreeC[iteration] + 1; }
				}
				for (int iteration = 5; iteration < 9; iteration++)
				{
					AmoundOfMaximalLosses[iteration] = 0; 
				}
			}
			else
			{
				AmoundOfMaximalLosses[3] = 0.85;
				for (int iteration = 4; iteration < 9; iteration++)
				{
					AmoundOfMaximalLosses[iteration] = 0;
				}
				AmoundOfMaximalLosses[9] = 1;
			}

			for (int iteration = 0; iteration < AmoundOfMaximalLosses.Length; iteration++)
			{
				// With a as the month's share, HT_Factor is (0.78a + 0.22)a and RadiationFactor
				// scales that by (0.4·HT + 0.6). For a = 1 both are 1; for a = 0.5, HT = 0.61 *
				// 0.5 = 0.305 and radiation = (0.122 + 0.6) * 0.305 ≈ 0.22.
				HT_Factor[iteration] = (0.78 * AmoundOfMaximalLosses[iteration] + 0.22) * AmoundOfMaximalLosses[iteration];
				RadiationFactor[iteration] = (0.4 * AmoundOfMaximalLosses[iteration] * (0.78 * AmoundOfMaximalLosses[iteration] + 0.22) + 0.6) * (0.78 * AmoundOfMaximalLosses[iteration] + 0.22) * AmoundOfMaximalLosses[iteration];
			}

			//Heating degree days and heating degree hours:
			HeatingDays = 0;
			// DaysInMonths is indexed in step with HT_Factor, so it must be at least as long.
			HeatingDegreeHours = 0;
			for (int iteration = 0; iteration < HT_Factor.Length; iteration++)
			{
				HeatingDays = HeatingDays + HT_Factor[iteration] * DaysInMonths[iteration];
				// Degree days against 20 °C, weighted by the month's share. A 31-day month at 0 °C
				// with share 1 adds 620 K·d, which the factor 0.024 (24 h / 1000) turns into 14.88
				// kKh.
				HeatingDegreeHours = HeatingDegreeHours + AmoundOfMaximalLosses[iteration] * DaysInMonths[iteration] * (20 - AmbientTemperature_degreeC[iteration]);
			}
			HeatingDegreeHours = HeatingDegreeHours * 0.024;

			//Radiation:
			RadiationNorthTotal = 0;
			RadiationEastTotal = 0;
			RadiationSouthTotal = 0;
			RadiationWestTotal = 0;
			RadiationGlobalTotal = 0;

			// Yearly radiation per orientation is counted only to the extent RadiationFactor marks
			// the month as relevant for heating.
			for (int iteration = 0; iteration < RadiationFactor.Length; iteration++)
			{
				RadiationNorthTotal = RadiationNorthTotal + RadiationNorth[iteration] * RadiationFactor[iteration];
				RadiationEastTotal = RadiationEastTotal + RadiationEast[iteration] * RadiationFactor[iteration];
				RadiationSouthTotal = RadiationSouthTotal + RadiationSouth[iteration] * RadiationFactor[iteration];
				RadiationWestTotal = RadiationWestTotal + RadiationWest[iteration] * RadiationFactor[iteration];
				RadiationGlobalTotal = RadiationGlobalTotal + RadiationGlobal[iteration] * RadiationFactor[iteration];
			}

			//copy input climate data to "worksheet" climate data for heating and cooling load
			//  shifting, height corrections was also done here
			for (int i = 0; i < 2; i++)
			{
				// Both heating-load weather cases, index 0 and index 1, are copied. Only
				// temperature gets the altitude correction; radiation is copied unchanged.
				HeatingLoad_AmbientTemperature_degreeC[i] = HeatingLoad_AmbientTemperature_Input_degreeC[i] - TemperatureHeightCorrection;
				HeatingLoad_RadiationNorth_W_m2[i] = HeatingLoad_RadiationNorth_Input_W_m2[i];
				HeatingLoad_RadiationEast_W_m2[i] = HeatingLoad_RadiationEast_Input_W_m2[i];
				HeatingLoad_RadiationSouth_W_m2[i] = HeatingLoad_RadiationSouth_Input_W_m2[i];
				HeatingLoad_RadiationWest_W_m2[i] = HeatingLoad_RadiationWest_Input_W_m2[i];
				HeatingLoad_RadiationGloba_W_m2[i] = HeatingLoad_RadiationGlobal_Input_W_m2[i];
			}

			// Index 1 of the already corrected monthly arrays is the reference month that the
			// fallback fits below are computed from.
			MonthlyMeanTemperatureJanuary = AmbientTemperature_degreeC[1];
			MonthlyMeanRadiationNorth = RadiationNorth[1];
			MonthlyMeanRadiationEast = RadiationEast[1];
			MonthlyMeanRadiationSouth = RadiationSouth[1];
			MonthlyMeanRadiationWest = RadiationWest[1];
			MonthlyMeanRadiationGlobal = RadiationGlobal[1];

			//user defined climate data?
			//HeatingLoad_Temperature
			if (double.IsNaN(HeatingLoad_AmbientTemperature_Input_degreeC[1]))
			{
				// Only input index 1 is tested. If it is NaN, both design temperatures, index 0
				// included, are replaced by linear fits on the reference-month temperature.
				HeatingLoad_AmbientTemperature_degreeC[0] = 1.3561961224776 * MonthlyMeanTemperatureJanuary - 8.33080703150496;
				HeatingLoad_AmbientTemperature_degreeC[1] = 1.18662551891743 * MonthlyMeanTemperatureJanuary - 4.74604244006664;
			}
			//HeatingLoad_Radiation
			if (HeatingLoad_RadiationNorth_Input_W_m2[1] != HeatingLoad_RadiationNorth_Input_W_m2[1])
			{
				// x != x is true only when x is NaN, so this is the same "not entered" test.
				// Max(0, …) keeps fitted radiation from going negative.
				HeatingLoad_RadiationNorth_W_m2[0] = Math.Max(0, 0.849201712415009 * MonthlyMeanRadiationNorth + 3.92974061949131);
				HeatingLoad_RadiationNorth_W_m2[1] = Math.Max(0, 0.91875849911861 * MonthlyMeanRadiationNorth - 1.56194913120122);
			}
			if (HeatingLoad_RadiationEast_Input_W_m2[1] != HeatingLoad_RadiationEast_Input_W_m2[1])
			{
				HeatingLoad_RadiationEast_W_m2[0] = Math.Max(0, 0.323000806082656 * MonthlyMeanRadiationEast + 12.8759722010414);
				HeatingLoad_RadiationEast_W_m2[1] = Math.Max(0, 0.318138166924468 * MonthlyMeanRadiationEast + 0.930154027145368);
			}
			if (HeatingLoad_RadiationSouth_Input_W_m2[1] != HeatingLoad_RadiationSouth_Input_W_m2[1])
			{
				HeatingLoad_RadiationSouth_W_m2[0] = Math.Max(0, 0.210159788993116 * MonthlyMeanRadiationSouth + 33.885492073708);
				HeatingLoad_RadiationSouth_W_m2[1] = Math.Max(0, 0.177057482533887 * MonthlyMeanRadiationSouth + 1.48218351223002);
			}
			if (HeatingLoad_RadiationWest_Input_W_m2[1] != HeatingLoad_RadiationWest_Input_W_m2[1])
			{
				HeatingLoad_RadiationWest_W_m2[0] = Math.Max(0, 0.329141714455001 * MonthlyMeanRadiationWest + 13.0122257020124);
				HeatingLoad_RadiationWest_W_m2[1] = Math.Max(0, 0.317629134308145 * MonthlyMeanRadiationWest + 0.471887762659493);
			}
			if (HeatingLoad_RadiationGlobal_Input_W_m2[1] != HeatingLoad_RadiationGlobal_Input_W_m2[1])
			{
				HeatingLoad_RadiationGloba_W_m2[0] = Math.Max(0, 0.39483383454259 * MonthlyMeanRadiationGlobal + 16.4544393977708);
				HeatingLoad_RadiationGloba_W_m2[1] = Math.Max(0, 0.357553152171798 * MonthlyMeanRadiationGlobal + 0.201545449240422);
			}

			//CoolingLoad_Temperature
			CoolingLoad_AmbientTemperature_degreeC = CoolingLoad_AmbientTemperature_Input_degreeC - TemperatureHeightCorrection;
			// Without an entered cooling design temperature, month index 7 plus 6 K is used
			// instead. Cooling-load radiation is copied only in the other branch; otherwise those
			// fields keep whatever they held.
			if (double.IsNaN(CoolingLoad_AmbientTemperature_Input_degreeC))
			{
				CoolingLoad_AmbientTemperature_degreeC = AmbientTemperature_degreeC[7] + 6;
			}
			else
			{
				//CoolingLoad_Radiation
				CoolingLoad_RadiationNorth_W_m2 = CoolingLoad_RadiationNorth_Input_W_m2;
				CoolingLoad_RadiationEast_W_m2 = CoolingLoad_RadiationEast_Input_W_m2;
				CoolingLoad_RadiationSouth_W_m2 = CoolingLoad_RadiationSouth_Input_W_m2;
				CoolingLoad_RadiationWest_W_m2 = CoolingLoad_RadiationWest_Input_W_m2;
				CoolingLoad_RadiationGlobal_W_m2 = CoolingLoad_RadiationGlobal_Input_W_m2;
			}

			//first prepare calculations
			calc_windows();//this fills out shading data from selected windows

			// Runs before the H_Value sums and AreaSumThermalEnvelope_m2 are read further down in
			// this method.
			calc_area();

			
			//Ground Temperature
			for(int iMonth = 1; iMonth<=12; iMonth++)
			{
				//If user has not entered a monthly ground temperature then it will be taken from the ground data or calculated from the ambient temp.
				if(double.IsNaN(GroundTemperature_degreeC[iMonth - 1]))
				{
					// The ground data arrays are indexed with iMonth (1 to 12), while the local
					// arrays use iMonth − 1, so those arrays need 13 slots. If either the winter
					// or the summer value is missing, the fitted value is taken.
					if (double.IsNaN(ground[choice_verification_ground].MonthlyAverageGroundTemperaturesWinter_degreeC[iMonth]) || double.IsNaN(ground[choice_verification_ground].MonthlyAverageGroundTemperaturesSummer_degreeC[iMonth]))
					{
						//take the calculated value
						GroundTemperature_degreeC[iMonth - 1] = GroundTemperatureCalculated[iMonth - 1];
					}
					else
					{
						//The value of the ground temp is selected based on the ambienttemp. half year
						if (AmbientTemperature_degreeC[iMonth - 1] < 15)
						{
							// A month below 15 °C ambient takes the winter value; 15 °C or more
							// takes the summer value. For example, 14.9 °C takes winter.
							GroundTemperature_Month = ground[choice_verification_ground].MonthlyAverageGroundTemperaturesWinter_degreeC[iMonth];
						}
						else
						{
							GroundTemperature_Month = ground[choice_verification_ground].MonthlyAverageGroundTemperaturesSummer_degreeC[iMonth];
						}
						GroundTemperature_degreeC[iMonth - 1] = GroundTemperature_Month;
					}
				}
			}

			//Design Ground Temperature
			HeatingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[0];
			// The design ground temperatures are recomputed as the minimum and maximum of the
			// final monthly values, replacing the fitted ones from above.
			CoolingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[0];
			for (int iMonth = 1; iMonth < 12; iMonth++)
			{
				if (GroundTemperature_degreeC[iMonth] < HeatingLoad_GroundTemperatureCalculated) { HeatingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[iMonth]; }
				if (GroundTemperature_degreeC[iMonth] > CoolingLoad_GroundTemperatureCalculated) { CoolingLoad_GroundTemperatureCalculated = GroundTemperature_degreeC[iMonth]; }
			}
			// A design value from the selected ground entry overrides the computed minimum.
			if(double.IsNaN(ground[choice_verification_ground].DesignGroundTemperatureForHeatingLoad_degreeC))
			{
				HeatingLoad_GroundTemperature = HeatingLoad_GroundTemperatureCalculated;
			}
			else
			{
				HeatingLoad_GroundTemperature = ground[choice_verification_ground].DesignGroundTemperatureForHeatingLoad_degreeC;
			}

			//Calculating sky temperature
			for (int iMonth = 0; iMonth < 12; iMonth++)
			{
				//Calcualting the sky temp according SIA 2028

				//If the dewpoint has not been entered by the user, then the value will be guessed by Ambient temp - 9
				if (double.IsNaN(DewPoint[iMonth]))
				{
					// Without dew points, the estimate is ambient minus 9.
					TempVar = AmbientTemperature_degreeC[iMonth] - 9;
				}
				else
				{
					// Sky estimate from the dew point, then clamped to between ambient − 25 and
					// ambient. At 0 °C ambient with no dew point this gives −9, which lies inside
					// [−25, 0] and is kept. The results are copied into SkyTemperature further
					// down.
					TempVar = -9.16 + (358.82 * DewPoint[iMonth]) / (241.2 + DewPoint[iMonth]);
				}
				//Bounded on upper end with the ambient temperature - and the minimum of 25
				GroundTemperature_SubTotal[iMonth] = Math.Min(Math.Max(TempVar, AmbientTemperature_degreeC[iMonth] - 25), AmbientTemperature_degreeC[iMonth]);
			}


			//Coolloadcalcs
			if (double.IsNaN(ground[choice_verification_ground].DesignGroundTemperatureForCoolingLoad_degreeC) )
			{
				// As for heating, an entered cooling design ground temperature from the ground
				// entry takes precedence.
				CoolingLoad_GroundTemperature = CoolingLoad_GroundTemperatureCalculated;
			}
			else
			{
				CoolingLoad_GroundTemperature = ground[choice_verification_ground].DesignGroundTemperatureForCoolingLoad_degreeC;
			}

			Average_AmoundOfMaxLosses_GroundTemperature = 0;
			Average_AmoundOfMaxLosses_AmbientTemperature = 0;
			// These weighted averages use AmoundOfMaximalLosses as weights, so months with share 0
			// do not count.
			Sum_AmoundOfMaximalLosses = 0;

			for (int iMonth = 0; iMonth < AmoundOfMaximalLosses.Length; iMonth++)
			{
				Sum_AmoundOfMaximalLosses = Sum_AmoundOfMaximalLosses + AmoundOfMaximalLosses[iMonth];
			}
			Average_GroundTemperature_degreeC = 0;
			for (int iMonth = 0; iMonth < 12; iMonth++)
			{
				Average_GroundTemperature_degreeC = Average_GroundTemperature_degreeC + GroundTemperature_degreeC[iMonth];
			}
			Average_GroundTemperature_degreeC = Average_GroundTemperature_degreeC / 12;

			for (int iMonth = 0; iMonth < AmoundOfMaximalLosses.Length; iMonth++)
			{
				if (Sum_AmoundOfMaximalLosses > 0)
				{
					Average_AmoundOfMaxLosses_GroundTemperature = Average_AmoundOfMaxLosses_GroundTemperature + AmoundOfMaximalLosses[iMonth] * GroundTemperature_degreeC[iMonth];
					Average_AmoundOfMaxLosses_AmbientTemperature = Average_AmoundOfMaxLosses_AmbientTemperature + AmoundOfMaximalLosses[iMonth] * AmbientTemperature_degreeC[iMonth];
				}
				else
				{
					// If no month has a positive share, the plain yearly averages are used instead
					// of weighted ones.
					Average_AmoundOfMaxLosses_GroundTemperature = Average_GroundTemperature_degreeC;
					Average_AmoundOfMaxLosses_AmbientTemperature = Average_AmbientTemperature_degreeC;
				}
			}
			if (Sum_AmoundOfMaximalLosses > 0)
			{
				Average_AmoundOfMaxLosses_AmbientTemperature = Average_AmoundOfMaxLosses_AmbientTemperature / Sum_AmoundOfMaximalLosses;
				Average_AmoundOfMaxLosses_GroundTemperature = Average_AmoundOfMaxLosses_GroundTemperature / Sum_AmoundOfMaximalLosses;
			}

			// (Ti − ground) / (Ti − ambient), both weighted. For Ti = 20, ground 10 and ambient 2
			// this is 10 / 18 ≈ 0.56. A NaN result, for example from 0/0, becomes 0.
			TemperatureReductionFactor_GroundCalculated = (InteriorTemperature_degreeC - Average_AmoundOfMaxLosses_GroundTemperature) / (InteriorTemperature_degreeC - Average_AmoundOfMaxLosses_AmbientTemperature);
			if (double.IsNaN(TemperatureReductionFactor_GroundCalculated)) { TemperatureReductionFactor_GroundCalculated = 0; }

			// A reduction factor entered in the selected ground entry replaces the calculated one.
			if(double.IsNaN(ground[choice_verification_ground].GroundReductionFactor))
			{
				TemperatureUserDefinedReductionFactor_Ground = TemperatureReductionFactor_GroundCalculated;
			}
			else
			{
				TemperatureUserDefinedReductionFactor_Ground = ground[choice_verification_ground].GroundReductionFactor;
			}

			//PHPP 9.3
			H_Value_Weighted_W_K = (H_Value_WindowNorth_W_K + H_Value_WindowEast_W_K + H_Value_WindowSouth_W_K + H_Value_WindowWest_W_K + H_Value_WindowHorizontal_W_K + H_Value_ExteriorDoor_W_K + H_Value_ExteriorWallAmbient_W_K + H_Value_RoofCeilingAmbient_W_K + H_Value_ThermalBridgeAmbient_W_K) * TemperatureUserDefinedReductionFactor_Ambient + (H_Value_ExteriorWallGround_W_K + H_Value_FloorSlapBasementCeiling_W_K + H_Value_ThermalBridgePerimeter_W_K + H_Value_ThermalBridgeFloorSlap_W_K) * TemperatureUserDefinedReductionFactor_Ground + H_Value_GroupExtention1_W_K + H_Value_GroupExtention2_W_K + H_Value_GroupExtention3_W_K * TemperatureUserDefinedReductionFactor_GroupExtention3;

			//PHPP 9.3
			AverageU_Value_Weighted_ThermalEnvelope_W_m2K = H_Value_Weighted_W_K / AreaSumThermalEnvelope_m2;


			//calculate sky temperatures based on SIA 2028, where not defined by user
			if (double.IsNaN(SkyTemperature[1]))
			{
				// Only index 1 is tested. When it is NaN, all twelve months take the estimates
				// from the sky loop above.
				for (int iMonth = 0; iMonth < 12; iMonth++)
				{
					SkyTemperature[iMonth] = GroundTemperature_SubTotal[iMonth];
				}
			}

			AverageAmbientAirTemperature = 0;
			for (int iMonth = 0; iMonth < 12; iMonth++)
			{
				// Day-weighted mean over 365 days. Unlike the plain average of 12 months above,
				// longer months count more.
				AverageAmbientAirTemperature += DaysInMonths[iMonth] * AmbientTemperature_degreeC[iMonth];
			}
			AverageAmbientAirTemperature /= 365;

			TempVar = 0;

			//calculate sky temperatures based on SIA 2028
			if (double.IsNaN(CoolingLoad_DrewPoint))
			{
				// Without a cooling dew point, the sky temperature is estimated from air
				// temperature in kelvin: 30 °C gives 0.0561 * 303.15^1.5 ≈ 296.1 K, about 23 °C.
				TempVar = 0.0561 * Math.Pow(CoolingLoad_AmbientTemperature_degreeC + 273.15, 1.5) - 273.15;
			}
			else
			{
				TempVar = -9.16 + (358.82 * CoolingLoad_DrewPoint) / (241.2 + CoolingLoad_DrewPoint);
			}
			// The same clamp as for monthly sky temperatures: 23 °C at 30 °C ambient lies in [5,
			// 30] and is kept.
			CoolingLoad_SkyTemperature = Math.Min(Math.Max(TempVar, CoolingLoad_AmbientTemperature_degreeC - 25), CoolingLoad_AmbientTemperature_degreeC);
		}



		/// <summary>
		/// Von Excel  Trendlinie hinzufügen... kopiert:
		/// Beta: Steigung der Linie 
		/// Alpha: Der y-Achsenabschnitt
		/// Bestimmtheitsmaß: R-Quadrat wert---&gt;Den Anstand
		/// Prognose: Vorhersagen für x-Wert
		/// Gleichung der Trendlinie in Koordinatenform anzeigen
		/// 
		/// Es müssen X-Werte aufsteigend sortiert sein!!!
		/// </summary>
		public void linreg(double[] Y_array, double[] X_array, double[] slope, double[] intercept)
		{
			// Fits one line per adjacent pair of points, giving piecewise segments, so slope and
			// intercept need at least Y_array.Length − 1 slots. The local list names are swapped
			// against the arrays and swapped again in the call, so SimpleLR fits Y_array against
			// X_array. Points (0,1) and (2,5) give slope 2 and intercept 1.
			for (int i = 0; i < Y_array.Length - 1; i++)
			{
				List<double> X = new List<double> { Y_array[i], Y_array[i + 1] };
				List<double> Y = new List<double> { X_array[i], X_array[i + 1] };

				Dictionary<string, double> ratio = SimpleLR(Y, X);
				slope[i] = ratio["Beta"];
				// Two points with the same x make the fit undefined. A NaN slope becomes 0, and a
				// NaN intercept takes the previous segment's value, or 0 for the first segment.
				if (double.IsNaN(slope[i])) { slope[i] = 0; }
				intercept[i] = ratio["Alpha"];
				if (double.IsNaN(intercept[i]) && i > 0) { intercept[i] = intercept[i - 1]; }
				if (double.IsNaN(intercept[i]) && i == 0) { intercept[i] = 0; }
			}
		}

		/// <summary>
		/// Fits one line through the first 2, 3 or 4 points, stopping at the first NaN in Y_array
		/// index 2 or 3. X_array values are not checked for NaN.
		/// </summary>
		public void linreg4(double[] Y_array, double[] X_array, out double slope, out double intercept) 
		{
			List<double> X, Y;
			if (double.IsNaN(Y_array[2]))
			{
				X = new List<double> { Y_array[0], Y_array[1] };
				Y = new List<double> { X_array[0], X_array[1] };
			}
			else if (double.IsNaN(Y_array[3]))
			{
				X = new List<double> { Y_array[0], Y_array[1], Y_array[2] };
				Y = new List<double> { X_array[0], X_array[1], X_array[2] };
			}
			else 
			{
				X = new List<double> { Y_array[0], Y_array[1], Y_array[2], Y_array[3] };
				Y = new List<double> { X_array[0], X_array[1], X_array[2], X_array[3] };
			}
			Dictionary<string, double> ratio = SimpleLR(Y, X);
			slope = ratio["Beta"];
			if (double.IsNaN(slope)) 
			{ 
				// A NaN slope, for example when all x values are equal, is returned as 0.
				slope = 0; 
			}
			intercept = ratio["Alpha"];
			if (double.IsNaN(intercept)){ 
				intercept = intercept; 
			}
		}

		/// <summary>
		/// Fits one line through every index where both arrays hold numbers. The loop runs to
		/// Y_array.Length, so X_array must be at least that long.
		/// </summary>
		public void linreg_all(double[] Y_array, double[] X_array, out double slope, out double intercept)
		{
			//only effectively use values = not NaN
			List<double> X = new List<double>();
			List<double> Y = new List<double>();

			for (int i = 0; i < Y_array.Length; i++)
			{
				if (!double.IsNaN(Y_array[i]) && !double.IsNaN(X_array[i]))
				{
					X.Add(Y_array[i]);
					Y.Add(X_array[i]);
				}
			}

			Dictionary<string, double> ratio = SimpleLR(Y, X);
			slope = ratio["Beta"];
			if (double.IsNaN(slope)) { slope = 0; }
			intercept = ratio["Alpha"];
			if (double.IsNaN(intercept))
			{
				intercept = intercept;
			}
		}

		//Measurepoints
		public void linreg_MeasurePoints(List<c_MeasurePoint> Measurepoints, out double slope, out double intercept)
		{
			//only effectively use values = not NaN
			List<double> X = new List<double>();
			List<double> Y = new List<double>();

			for (int i = 0; i < Measurepoints.Count; i++)
			{
				// Points with either value missing are skipped. The call swaps the lists, so the
				// fit puts source temperature on the x axis and heating power on the y axis.
				if (!double.IsNaN(Measurepoints[i].Temperature_Heating_Power_kW) && !double.IsNaN(Measurepoints[i].Temperature_Source_degree))
				{
					X.Add(Measurepoints[i].Temperature_Heating_Power_kW);
					Y.Add(Measurepoints[i].Temperature_Source_degree);
				}
			}

			Dictionary<string, double> ratio = SimpleLR(Y, X);
			slope = ratio["Beta"];
			if (double.IsNaN(slope)) { slope = 0; }
			intercept = ratio["Alpha"];
			if (double.IsNaN(intercept))
			{
				intercept = intercept;
			}
		}

		/// <summary>
		/// Ordinary least squares. It returns a dictionary keyed "Beta" (slope), "Alpha"
		/// (intercept), "Corelation" (r) and "StandardError".
		/// </summary>
		public static Dictionary<string, double> SimpleLR(List<double> X, List<double> Y) 
		{
			int n;
			double sumX, sumY, sum2X, sum2Y, sumXY, sumProduct, p, slope, y_intercept, res, yhat, sse, e, strError;
			Dictionary<string, double> dx;
			n = 0;
			sumX = 0;
			sumY = 0;
			sum2X = 0;
			sum2Y = 0;
			sumXY = 0;
			slope = 0;
			y_intercept = 0;
			res = 0;
			yhat = 0;
			sse = 0;
			n = 0;
			dx = new Dictionary<string, double>();
			// Y is indexed up to X.Count, so it needs at least as many entries as X. Empty lists
			// give n = 0 and 0/0, so slope and intercept come back NaN.
			n = X.Count;
			sumX = X.Sum();
			sumY = Y.Sum();
			X.ForEach(i => { sum2X += i * i; });
			Y.ForEach(i => { sum2Y += i * i; });

			sumXY = Enumerable.Range(0, n).Select(i => X[i] * Y[i]).Sum();
			sumProduct = n * sum2X - sumX * sumX;
			p = n * sum2Y - sumY * sumY;
			e = n * sumXY - sumX * sumY;
			// r = (nΣxy − ΣxΣy) / sqrt((nΣx² − (Σx)²)(nΣy² − (Σy)²)).
			res = e / Math.Sqrt((sumProduct * p));
			// Slope = (nΣxy − ΣxΣy) / (nΣx² − (Σx)²). When all x values are equal the denominator
			// is 0 and the result is NaN or infinite.
			slope = (n * sumXY - sumX * sumY) / (n * sum2X - sumX * sumX);
			// The intercept makes the line pass through the mean point: (Σy − slope·Σx) / n.
			y_intercept = (sumY - (sumX * slope)) / n;
			sse = Enumerable.Range(0, n).Aggregate(0.0, (s, i) => { yhat = 0; return s + System.Math.Pow((Y[i] - (slope * X[i] + y_intercept)), 2); });
			// The standard error uses n − 2 degrees of freedom, so with two points or fewer it is
			// reported as 0.
			if (n > 2)
			{
				strError = (double)(sse / (1.0 * n - 2.0));
				strError = Math.Pow(strError, 0.5);
			}
			else
			{
				strError = 0;
			}
			dx.Add("Beta", slope);
			dx.Add("Alpha", y_intercept);
			dx.Add("Corelation", res);
			dx.Add("StandardError", strError);
			return dx;
		}



		/////////////////////////////////////////////////////////////////////
		/// Lighting  /////////////////////////////////////////////////////
		public void add_lightingZone(
			int RoomCategory_,
			double FractionOfTreatedFloorArea_,
			double DeviationFromNorth_degree_,
			double LightTransmissionGlazing_,
			int ExistingWindows_,
			double RoomDepth_m_,
			double RoomWidth_m_,
			double RoomHeight_m_,
			double LintelHeight_m_,
			double WindowWidth_m_,
			int LightingControl_Choice_,
			int MonitorDetector_With_Without_,
			double InstalledLightningPower_UserInput_W_m2_,
			double LightingFullLoadHours_UserInput_h_a_)
		{
			// The constructor gets the constant 0.8 in the slot after the window width; callers of
			// this method cannot set it.
			lightingZone.Add(new c_Lighting_Zone(RoomCategory_, FractionOfTreatedFloorArea_, DeviationFromNorth_degree_, LightTransmissionGlazing_, ExistingWindows_, RoomDepth_m_, RoomWidth_m_, RoomHeight_m_, LintelHeight_m_, WindowWidth_m_, 0.8, LightingControl_Choice_, MonitorDetector_With_Without_, InstalledLightningPower_UserInput_W_m2_, LightingFullLoadHours_UserInput_h_a_));
		}

		/// <summary>
		/// Appends one equipment entry; the constant 1 is passed in the slot after the two check
		/// flags.
		/// </summary>
		public void add_officeEquipment(
			int ApplicationType_,
			int RoomCategory_,
			int Check_Used_,
			int Check_InThermalEnvelope_,
			double PowerRating_,
			double PowerRating_EnergySavingMode_,
			double UtilizationHoursPerYear_h_a_,
			double DurationOfUtilizationInEnergySavingMode_h_a_)
		{
			officeEquipment.Add(new c_OfficeEquipment(ApplicationType_, RoomCategory_, Check_Used_, Check_InThermalEnvelope_, 1, PowerRating_, PowerRating_EnergySavingMode_, UtilizationHoursPerYear_h_a_, DurationOfUtilizationInEnergySavingMode_h_a_));
		}

		/// <summary>
		/// Appends one entry to nonDomAuxElectricity. The constructor receives the arguments in its
		/// own order, which differs from this parameter list.
		/// </summary>
		public void add_nonDomAuxElectricity(
			int ApplicationType_,
			int RoomCategory_,
			int Check_Used_,
			int Check_InThermalEnvelope_,
			int Choice_CookingWith_, 
			int Choice_Connection_,
			double NumberOfMealsPerUtilisationDay_, 
			double NormDemand_kWh_d_, 
			double UtilizationDaysPerYear_d_a_
			)
		{
			// The envelope flag comes before the used flag, days per year before meals and demand,
			// and the cooking and connection choices come last.
			nonDomAuxElectricity.Add(new c_NonDomAuxElectricity(ApplicationType_, RoomCategory_, Check_InThermalEnvelope_, Check_Used_, UtilizationDaysPerYear_d_a_, NumberOfMealsPerUtilisationDay_, NormDemand_kWh_d_, Choice_CookingWith_, Choice_Connection_));
		}
	}
}
