/*
 * Computes the building's summer overheating frequency as a percentage and stores it in
 * FrequencyOfOverheating, working entirely on fields of the partial class c_passive. It first
 * derives summer conductances, ventilation conductances and solar apertures, then runs the cooling
 * routines. It then maps the monthly source arrays onto fifteen periods in which month slot 6, a
 * 31-day month, is split into sub-periods of 14, 12, 4 and 1 days. Choice_2015_CoolingCalc selects
 * between two methods. The older method steps a lumped-capacity temperature model through the
 * periods, sorts the mean temperatures and interpolates the cumulative hours above the limit, then
 * calls calc_coolingload. The 2015 method passes each period's end temperature and humidity on to
 * the next period and averages a per-period fraction of hours above the limit.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {
#region Berechnung sommer

        /// <summary>
		/// berechnet den sommerlichen Wärmeschutz
		/// </summary>
        private void calc_summer()
        {
          
            // Each per-period array is indexed by the same period slot; most are replaced below by
            // fifteen-element literals, so loops bounded by CountSummerConditions only stay in
            // range while it does not exceed fifteen.
            double[] AmbientTemperature = new double[CountSummerConditions]; //array Aussentemperatur
            double[] GroundTemperature = new double[CountSummerConditions]; //array Erdreichtemperatur
            double GroundSurfaceTemperature; //Erdreichoberflaechentemperatur
            double[] SkyTemperatureh = new double[CountSummerConditions]; //array Himmelstemperatur
            double[] UebertrZeit = new double[CountSummerConditions]; //array Übertragungszeit
            double[] DewPointTemperature = new double[CountSummerConditions]; //array Taupunkttemperatur
            double[] Hours = new double[CountSummerConditions]; //array Anzahl Tage
            double[] DegenOX = new double[CountSummerConditions]; //array Degenv1
    		double[] DegenOY = new double[CountSummerConditions]; //array Degenv2
			double[] QOUT = new double[CountSummerConditions]; //array Q out
            double QOUTSum = 0; //Summe Q out
            double[] QIN = new double[CountSummerConditions]; //array Q in
    		double[] QS1 = new double[CountSummerConditions]; //array Solareintrag Nord
    		double[] QS2 = new double[CountSummerConditions]; //array Solareintrag Ost
    		double[] QS3 = new double[CountSummerConditions]; //array Solareintrag Süd
    		double[] QS4 = new double[CountSummerConditions]; //array Solareintrag West
    		double[] QS5 = new double[CountSummerConditions]; //array Solareintrag Horizontal
            double[] SQSUM = new double[CountSummerConditions]; //array Summe aller Solareintraege
    		double[] QOUTSR = new double[CountSummerConditions]; //array Q out Nachtluefter
    		double[] Qsum = new double[CountSummerConditions]; //array Q Summe
            double[] T2 = new double[CountSummerConditions];
            double[] OverLimitTime = new double[CountSummerConditions]; //array Zeitpunkt Ueberschreitung
            double[] SB = new double[CountSummerConditions];
            // b and c first hold per-period ventilation energies in the older method and are later
            // reused as the slope and intercept of the weighted regression; Th holds each period's
            // starting temperature.
            double b, c, Th;
			double[] OTT = new double[CountSummerConditions];
            double[] schwellen = new double[CountSummerConditions];

            double[] SortedHours = new double[CountSummerConditions];
            double[] MeanTemperature = new double[CountSummerConditions];
            double[] SortedTemperature = new double[CountSummerConditions];


		    //Ueberhitzungsgrenze
			OverheatingLimit_degreeC = OverheatingLimitIndoorTemperature_Summer_degreeC;

            // Specific capacity times floor area gives Wh/K, and the factor 3.6 turns it into
            // kJ/K.
            double SPCS = SpecificCapacity_Wh_m2K * TreatedFloorArea_m2 * 3.6;
 			// Dividing SPCS by 3.6 returns Wh/K, and dividing that by the total conductance in W/K
 			// gives hours: 60 Wh/m²K over 100 m² is 6000 Wh/K, and with 50 W/K the result is 120
 			// h.
 			TimeConstantSummer_h  = SPCS / 3.6 / H_Value_Sum_W_K;
            // Rounded to whole days, so the 120 h example becomes 5 d.
            TimeConstantSummer_d =   Math.Round(TimeConstantSummer_h/24);
            // Removes group 3's full conductance and adds it back scaled by its reduction factor,
            // then subtracts the ground conductance, leaving only the exterior part.
            Conductance_Exterior_Summer_W_K = H_Value_Sum_W_K - AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K + AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3 - Conductance_Ground_W_K;
			// Runs before either method below reads the ventilation inputs, so this call has to
			// stay ahead of the branch.
			calc_summerventilation();
			if (Choice_2015_CoolingCalc == false)
			{
				// Infiltration is counted only when there is no natural summer air change;
				// otherwise the natural rate is assumed to cover it.
				if (AirChangeRateByNatural_1_h_summer == 0) AdditionalAirChangeRateSummer_1_h = InfiltrationAirChangeRate_AnnualDemand_1_h;
				else AdditionalAirChangeRateSummer_1_h = 0;
				// Values above 0.1 are treated as heat recovery being present.
				if (Check_MechanicalVentilationSummer_withHR > 0.1)
				{
					EnergeticallyEffectiveAirChangeRate_Summer_1_h = AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1 - EffectiveHeatRecoveryEfficiency) + AdditionalAirChangeRateSummer_1_h;
					// The share of mechanical air that passes the subsoil heat exchanger
					// (SHXEfficiency) and is left after heat recovery is coupled to the ground.
					VentilationConductanceGround1_W_K = RoomVentilationVolume_m3 * (SHXEfficiency * (1 - EffectiveHeatRecoveryEfficiency) * MechanicalVentilationSummer_1_h) * c_Wert_Luft;
					// The mechanical share that bypasses the ground exchanger, plus natural and
					// additional air, is coupled to ambient air; together with the ground term the
					// mechanical part totals n·(1 − recovery efficiency).
					VentilationConductanceAmbient_W_K = RoomVentilationVolume_m3 * (AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1 - SHXEfficiency) * (1 - EffectiveHeatRecoveryEfficiency) + AdditionalAirChangeRateSummer_1_h) * c_Wert_Luft;
				}
				else
				{
					// Without heat recovery the recovery factor drops out, so the full mechanical
					// rate enters.
					EnergeticallyEffectiveAirChangeRate_Summer_1_h = AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1) + AdditionalAirChangeRateSummer_1_h;
					VentilationConductanceGround1_W_K = RoomVentilationVolume_m3 * (SHXEfficiency * (1) * MechanicalVentilationSummer_1_h) * c_Wert_Luft;
					VentilationConductanceAmbient_W_K = RoomVentilationVolume_m3 * (AirChangeRateByNatural_1_h_summer + MechanicalVentilationSummer_1_h * (1 - SHXEfficiency) * (1) + AdditionalAirChangeRateSummer_1_h) * c_Wert_Luft;
				}
				//fuer die Windnachtluefter muss die Luefterrate auch auf Null gesetzt werden.
				if (Choice_WindowNightVentilation == 1)
				{
					CorrespondingAirChangeRateNightVentilation_1_h = 0;
				}
			}
            //Solare Aperturflächen Sommer
            SolarAperture_North_m2 = AngleFactorSummer * ReductionFactorWindowShadingNorth_Summer * DirtWindowKonstant * G_ValueWindowNorth * GlazingAreaNorth_m2;
			// Like north, each orientation's aperture multiplies the angle, shading and dirt
			// factors, the g-value and the glazing area.
			SolarAperture_East_m2 = AngleFactorSummer * ReductionFactorWindowShadingEast_Summer * DirtWindowKonstant * G_ValueWindowEast * GlazingAreaEast_m2;
			SolarAperture_South_m2 = AngleFactorSummer * ReductionFactorWindowShadingSouth_Summer * DirtWindowKonstant * G_ValueWindowSouth * GlazingAreaSouth_m2;
			SolarAperture_West_m2 = AngleFactorSummer * ReductionFactorWindowShadingWest_Summer * DirtWindowKonstant * G_ValueWindowWest * GlazingAreaWest_m2;
			SolarAperture_Horizontal_m2 = AngleFactorSummer * ReductionFactorWindowShadingHorizontal_Summer * DirtWindowKonstant * G_ValueWindowHorizontal * GlazingAreaHorizontal_m2;
            // SolarAperatureSum is added on top of the five orientations.
            SolarApertur_Total_m2 = SolarAperture_North_m2 + SolarAperture_East_m2 + SolarAperture_South_m2 + SolarAperture_West_m2 + SolarAperture_Horizontal_m2 + SolarAperatureSum;            
            //Interne Lasten
			InternalHeatLoads_W = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;
			//Kühlung
			if (Choice_2015_CoolingCalc == false)
			{
				// The older method needs only the monthly cooling routine before the period arrays
				// below are read.
				calc_cooling();
			}
			if (Choice_2015_CoolingCalc == true)
			{
				// The monthly cooling demand is the same routine for both methods; only load and units differ.
				calc_cooling();
				// The 2015 method also runs the load and unit routines, after calc_cooling.
				calc_coolingload8();
				calc_coolingunits8();
			}
            
        
            // One ground surface temperature serves every period; it is used for the air that
            // passes the ground heat exchanger.
            GroundSurfaceTemperature = AverageGroundSurfaceTemperature_degreeC;

            // Slots 0–5 and 10–14 take source indices 0–5 and 7–11, and the four sub-period slots
            // 6–9 take source indices 15, 14, 13 and 12 in that order; the same mapping is used
            // for the loss, gain and solar arrays below.
            AmbientTemperature = new double[] { AmbientTemperature_Cooling[0], AmbientTemperature_Cooling[1], AmbientTemperature_Cooling[2], AmbientTemperature_Cooling[3], AmbientTemperature_Cooling[4], AmbientTemperature_Cooling[5], AmbientTemperature_Cooling[15], AmbientTemperature_Cooling[14], AmbientTemperature_Cooling[13], AmbientTemperature_Cooling[12], AmbientTemperature_Cooling[7], AmbientTemperature_Cooling[8], AmbientTemperature_Cooling[9], AmbientTemperature_Cooling[10], AmbientTemperature_Cooling[11] };
			if (Choice_2015_CoolingCalc == true)
			{
                // In the 2015 branch the dew-point series repeats slot 6 for the four sub-periods,
                // like the ground and sky series; DewPointTemperature is only read in that
                // branch, and without this assignment the array stays all zeros.
                DewPointTemperature = new double[] { DewPointTemperatureCooling_degreeC[0], DewPointTemperatureCooling_degreeC[1], DewPointTemperatureCooling_degreeC[2], DewPointTemperatureCooling_degreeC[3], DewPointTemperatureCooling_degreeC[4], DewPointTemperatureCooling_degreeC[5], DewPointTemperatureCooling_degreeC[6], DewPointTemperatureCooling_degreeC[6], DewPointTemperatureCooling_degreeC[6], DewPointTemperatureCooling_degreeC[6], DewPointTemperatureCooling_degreeC[7], DewPointTemperatureCooling_degreeC[8], DewPointTemperatureCooling_degreeC[9], DewPointTemperatureCooling_degreeC[10], DewPointTemperatureCooling_degreeC[11] };
			}
            
            // Ground and sky series repeat source slot 6 for all four sub-periods instead of
            // reading indices 12–15.
            GroundTemperature = new double[] { GroundTemperature_degreeC[0], GroundTemperature_degreeC[1], GroundTemperature_degreeC[2], GroundTemperature_degreeC[3], GroundTemperature_degreeC[4], GroundTemperature_degreeC[5], GroundTemperature_degreeC[6], GroundTemperature_degreeC[6], GroundTemperature_degreeC[6], GroundTemperature_degreeC[6], GroundTemperature_degreeC[7], GroundTemperature_degreeC[8], GroundTemperature_degreeC[9], GroundTemperature_degreeC[10], GroundTemperature_degreeC[11] };
            SkyTemperatureh = new double[] { SkyTemperature[0], SkyTemperature[1], SkyTemperature[2], SkyTemperature[3], SkyTemperature[4], SkyTemperature[5], SkyTemperature[6], SkyTemperature[6], SkyTemperature[6], SkyTemperature[6], SkyTemperature[7], SkyTemperature[8], SkyTemperature[9], SkyTemperature[10], SkyTemperature[11] };
            // The sub-period lengths 336 + 288 + 96 + 24 add up to 744 h, or 31 × 24, and replace
            // MonthlyHours[6].
            UebertrZeit = new double[] { MonthlyHours[0], MonthlyHours[1], MonthlyHours[2], MonthlyHours[3], MonthlyHours[4], MonthlyHours[5], 336, 288, 96, 24, MonthlyHours[7], MonthlyHours[8], MonthlyHours[9], MonthlyHours[10], MonthlyHours[11] };
            // Despite its name, this array holds day counts: 14 + 12 + 4 + 1 = 31. It multiplies
            // the daily energies SB1, b, c, SB3 and SB4.
            Hours = new double[] { DaysInMonths[0], DaysInMonths[1], DaysInMonths[2], DaysInMonths[3], DaysInMonths[4], DaysInMonths[5], 14, 12, 4, 1, DaysInMonths[7], DaysInMonths[8], DaysInMonths[9], DaysInMonths[10], DaysInMonths[11] };

			if (Choice_2015_CoolingCalc == false)
			{
				// The total conductance in W/K, used as the denominator of the equilibrium
				// temperature T1.
				QOUTSum = Conductance_Ground_W_K + Conductance_Exterior_Summer_W_K + VentilationConductanceGround1_W_K + VentilationConductanceAmbient_W_K;
				QOUT = new double[] { Net_NightVentilation_kWh[0], Net_NightVentilation_kWh[1], Net_NightVentilation_kWh[2], Net_NightVentilation_kWh[3], Net_NightVentilation_kWh[4], Net_NightVentilation_kWh[5], Net_NightVentilation_kWh[15], Net_NightVentilation_kWh[14], Net_NightVentilation_kWh[13], Net_NightVentilation_kWh[12], Net_NightVentilation_kWh[7], Net_NightVentilation_kWh[8], Net_NightVentilation_kWh[9], Net_NightVentilation_kWh[10], Net_NightVentilation_kWh[11] };
				QOUTSR = new double[] { Net_WindowVentilation_kWh[0], Net_WindowVentilation_kWh[1], Net_WindowVentilation_kWh[2], Net_WindowVentilation_kWh[3], Net_WindowVentilation_kWh[4], Net_WindowVentilation_kWh[5], Net_WindowVentilation_kWh[15], Net_WindowVentilation_kWh[14], Net_WindowVentilation_kWh[13], Net_WindowVentilation_kWh[12], Net_WindowVentilation_kWh[7], Net_WindowVentilation_kWh[8], Net_WindowVentilation_kWh[9], Net_WindowVentilation_kWh[10], Net_WindowVentilation_kWh[11] };
			}
			//QIN since 21.02.2007, irrespective of cooling method
			QIN = new double[] { InternalHeatGains_Monthly_Cooling_kWh[0], InternalHeatGains_Monthly_Cooling_kWh[1], InternalHeatGains_Monthly_Cooling_kWh[2], InternalHeatGains_Monthly_Cooling_kWh[3], InternalHeatGains_Monthly_Cooling_kWh[4], InternalHeatGains_Monthly_Cooling_kWh[5], InternalHeatGains_Monthly_Cooling_kWh[15], InternalHeatGains_Monthly_Cooling_kWh[14], InternalHeatGains_Monthly_Cooling_kWh[13], InternalHeatGains_Monthly_Cooling_kWh[12], InternalHeatGains_Monthly_Cooling_kWh[7], InternalHeatGains_Monthly_Cooling_kWh[8], InternalHeatGains_Monthly_Cooling_kWh[9], InternalHeatGains_Monthly_Cooling_kWh[10], InternalHeatGains_Monthly_Cooling_kWh[11] };
			// Each orientation's solar load uses the same slot mapping as the ambient temperature.
			QS1 = new double[] { SolarLoad_North_Cooling_kWh[0], SolarLoad_North_Cooling_kWh[1], SolarLoad_North_Cooling_kWh[2], SolarLoad_North_Cooling_kWh[3], SolarLoad_North_Cooling_kWh[4], SolarLoad_North_Cooling_kWh[5], SolarLoad_North_Cooling_kWh[15], SolarLoad_North_Cooling_kWh[14], SolarLoad_North_Cooling_kWh[13], SolarLoad_North_Cooling_kWh[12], SolarLoad_North_Cooling_kWh[7], SolarLoad_North_Cooling_kWh[8], SolarLoad_North_Cooling_kWh[9], SolarLoad_North_Cooling_kWh[10], SolarLoad_North_Cooling_kWh[11] };
			QS2 = new double[] { SolarLoad_East_Cooling_kWh[0], SolarLoad_East_Cooling_kWh[1], SolarLoad_East_Cooling_kWh[2], SolarLoad_East_Cooling_kWh[3], SolarLoad_East_Cooling_kWh[4], SolarLoad_East_Cooling_kWh[5], SolarLoad_East_Cooling_kWh[15], SolarLoad_East_Cooling_kWh[14], SolarLoad_East_Cooling_kWh[13], SolarLoad_East_Cooling_kWh[12], SolarLoad_East_Cooling_kWh[7], SolarLoad_East_Cooling_kWh[8], SolarLoad_East_Cooling_kWh[9], SolarLoad_East_Cooling_kWh[10], SolarLoad_East_Cooling_kWh[11] };
			QS3 = new double[] { SolarLoad_South_Cooling_kWh[0], SolarLoad_South_Cooling_kWh[1], SolarLoad_South_Cooling_kWh[2], SolarLoad_South_Cooling_kWh[3], SolarLoad_South_Cooling_kWh[4], SolarLoad_South_Cooling_kWh[5], SolarLoad_South_Cooling_kWh[15], SolarLoad_South_Cooling_kWh[14], SolarLoad_South_Cooling_kWh[13], SolarLoad_South_Cooling_kWh[12], SolarLoad_South_Cooling_kWh[7], SolarLoad_South_Cooling_kWh[8], SolarLoad_South_Cooling_kWh[9], SolarLoad_South_Cooling_kWh[10], SolarLoad_South_Cooling_kWh[11] };
			QS4 = new double[] { SolarLoad_West_Cooling_kWh[0], SolarLoad_West_Cooling_kWh[1], SolarLoad_West_Cooling_kWh[2], SolarLoad_West_Cooling_kWh[3], SolarLoad_West_Cooling_kWh[4], SolarLoad_West_Cooling_kWh[5], SolarLoad_West_Cooling_kWh[15], SolarLoad_West_Cooling_kWh[14], SolarLoad_West_Cooling_kWh[13], SolarLoad_West_Cooling_kWh[12], SolarLoad_West_Cooling_kWh[7], SolarLoad_West_Cooling_kWh[8], SolarLoad_West_Cooling_kWh[9], SolarLoad_West_Cooling_kWh[10], SolarLoad_West_Cooling_kWh[11] };
			QS5 = new double[] { SolarLoad_Horizontal_Cooling_kWh[0], SolarLoad_Horizontal_Cooling_kWh[1], SolarLoad_Horizontal_Cooling_kWh[2], SolarLoad_Horizontal_Cooling_kWh[3], SolarLoad_Horizontal_Cooling_kWh[4], SolarLoad_Horizontal_Cooling_kWh[5], SolarLoad_Horizontal_Cooling_kWh[15], SolarLoad_Horizontal_Cooling_kWh[14], SolarLoad_Horizontal_Cooling_kWh[13], SolarLoad_Horizontal_Cooling_kWh[12], SolarLoad_Horizontal_Cooling_kWh[7], SolarLoad_Horizontal_Cooling_kWh[8], SolarLoad_Horizontal_Cooling_kWh[9], SolarLoad_Horizontal_Cooling_kWh[10], SolarLoad_Horizontal_Cooling_kWh[11] };
			//Sum: kWh/m²
			SQSUM = new double[]{SumRadiatonSurfaces[0],SumRadiatonSurfaces[1],SumRadiatonSurfaces[2],SumRadiatonSurfaces[3],SumRadiatonSurfaces[4],SumRadiatonSurfaces[5],SumRadiatonSurfaces[6]/31*14,SumRadiatonSurfaces[6]/31*12,SumRadiatonSurfaces[6]/31*4,SumRadiatonSurfaces[6]/31*1,SumRadiatonSurfaces[7],SumRadiatonSurfaces[8],SumRadiatonSurfaces[9],SumRadiatonSurfaces[10],SumRadiatonSurfaces[11]};

			// Total gains per period in kWh: five orientations, SQSUM and internal gains. SQSUM
			// splits source slot 6 pro rata, so the 14-day slot gets 14/31 of it.
			for (int i = 0; i < Qsum.Length; i++)
			{
				Qsum[i] = QS1[i] + QS2[i] + QS3[i] + QS4[i] + QS5[i] + SQSUM[i] + QIN[i];
			}

			// Despite its name, this carries the previous period's end temperature; starting at 0
			// makes the first Th equal InteriorTemperature_degreeC whenever that is above zero.
			double TotalHeatLoadWhK = 0;
			if (Choice_2015_CoolingCalc == false)
			{
				Th = InteriorTemperature_degreeC;
				TotalHeatLoadWhK = 0;
				T2[0] = Math.Max(InteriorTemperature_degreeC, OverheatingLimit_degreeC);

                // Periods must run in slot order because each one starts from the end temperature
                // of the one before.
                for (int t = 0; t < CountSummerConditions; t++)
                {
                    // The start temperature never drops below InteriorTemperature_degreeC.
                    Th = Math.Max(InteriorTemperature_degreeC, TotalHeatLoadWhK);
                    // The temperature used for cooling is at least the overheating limit.
                    T2[t] = Math.Max(Th, OverheatingLimit_degreeC);
                    // OverLimitTime is the hour offset where the sine-shaped ambient temperature
                    // crosses T2, clamped to ±6 h. For T2 = 25, ambient 20 and a swing of 10:
                    // asin(0.5) = π/6, giving 2 h.
                    if (T2[t] >= AmbientTemperature[t] + DailyTemperatureSwingSummer_K)
                        OverLimitTime[t] = 6;
                    else if (T2[t] <= AmbientTemperature[t] - DailyTemperatureSwingSummer_K)
                        OverLimitTime[t] = -6;
                    else
                        OverLimitTime[t] = 12.0 / Math.PI * Math.Asin((T2[t] - AmbientTemperature[t]) / DailyTemperatureSwingSummer_K);
                    // SB1 caps the energy removable in a period in kWh: capacity × (T2 − minimum
                    // acceptable temperature) / 1000 × days. With 6000 Wh/K, 5 K and 14 days this
                    // is 420 kWh.
                    double SB1 = (T2[t] - MinimumAcceptableIndoorTemperature_degreeC) * Capacity_Wh_K / 1000 * Hours[t];
                    // Energy drawn from the thermal mass under the sine-shaped ambient with the
                    // air-inclusive time constant; c repeats the formula with TimeConst_Cooling,
                    // and QOUT is their difference.
                    b = Hours[t] * Capacity_Wh_K * (T2[t] - (AmbientTemperature[t] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow((Math.PI / 12), 2)) * (1 / TimeConst_Cooling_With_Air * Math.Sin((Math.PI / 12) * OverLimitTime[t]) - (Math.PI / 12) * Math.Cos((Math.PI / 12) * OverLimitTime[t])) + (T2[t] - AmbientTemperature[t] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling_With_Air + TimeConst_Cooling_With_Air * Math.Pow((Math.PI / 12), 2)) * (1 / TimeConst_Cooling_With_Air * Math.Sin((Math.PI / 12) * OverLimitTime[t]) + (Math.PI / 12) * Math.Cos((Math.PI / 12) * OverLimitTime[t]))) * Math.Exp(-1 / TimeConst_Cooling_With_Air * (12 + 2 * OverLimitTime[t])))) / 1000; //Berechnung mit Zeitkonstante
                    c = Hours[t] * Capacity_Wh_K * (T2[t] - (AmbientTemperature[t] + DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow((Math.PI / 12), 2)) * (1 / TimeConst_Cooling * Math.Sin((Math.PI / 12) * OverLimitTime[t]) - (Math.PI / 12) * Math.Cos((Math.PI / 12) * OverLimitTime[t])) + (T2[t] - AmbientTemperature[t] - DailyTemperatureSwingSummer_K / (1 / TimeConst_Cooling + TimeConst_Cooling * Math.Pow((Math.PI / 12), 2)) * (1 / TimeConst_Cooling * Math.Sin((Math.PI / 12) * OverLimitTime[t]) + (Math.PI / 12) * Math.Cos((Math.PI / 12) * OverLimitTime[t]))) * Math.Exp(-1 / TimeConst_Cooling * (12 + 2 * OverLimitTime[t])))) / 1000;
                    
                    // Both energies are capped by SB1 so the difference cannot exceed what the
                    // mass can give up.
                    b = Math.Min(SB1, b);
                    c = Math.Min(SB1, c);
                    
                    QOUT[t] = b - c; //Kuehllasten ueber Zeitkonstante
                    // A driving temperature difference for window ventilation. Only negative
                    // crossing offsets shorten it, through Min(0, OverLimitTime).
                    double g = (T2[t] - AmbientTemperature[t]) * (Math.Min(0, OverLimitTime[t]) / 3 + 1) + 2 / Math.PI * DailyTemperatureSwingSummer_K * (2 * Math.Cos(Math.PI / 12 * Math.Min(0, OverLimitTime[t])) - 1);
                    double F;

                    // Combines the window airflow conductance (0.34 Wh/m³K, scaled by the square
                    // root of g) in series with a surface term of 6.75 W/K per m² of floor; with
                    // no window air change F is 0.
                    if (AirChangeRateWindowVentilation_Cooling_1_K > 0)
                        F = 1 / (1 / (0.34 * AirChangeRateWindowVentilation_Cooling_1_K * RoomVentilationVolume_m3 * Math.Sqrt(g)) + 1 / (6.75 * TreatedFloorArea_m2));
                    else F = 0;

                    // Capacity divided by the total conductance including F gives a time constant
                    // in hours, used for SB3.
                    double d = Capacity_Wh_K / (VentilationConductanceAmbient_W_K + VentilationConductanceGround1_W_K + Conductance_Exterior_Summer_W_K + Conductance_Ground_W_K + F);
                    // SB3 and SB4 are both clamped to the range 0 to SB1. Their difference is the
                    // energy attributed to window ventilation.
                    double SB3 = Math.Min(SB1, Math.Max(0, Hours[t] * Capacity_Wh_K * (T2[t] - (AmbientTemperature[t] - DailyTemperatureSwingSummer_K / (1 / (d * Math.PI / 12) + d * Math.PI / 12) + (T2[t] - AmbientTemperature[t] - DailyTemperatureSwingSummer_K / (1 / (d * Math.PI / 12) + d * Math.PI / 12)) * Math.Exp(-12 / d))) / 1000));
                    double SB4 = Math.Min(SB1, Math.Max(0, Hours[t] * Capacity_Wh_K * (T2[t] - (AmbientTemperature[t] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12) + (T2[t] - AmbientTemperature[t] - DailyTemperatureSwingSummer_K / (1 / (TimeConst_Cooling * Math.PI / 12) + TimeConst_Cooling * Math.PI / 12)) * Math.Exp(-12 / TimeConst_Cooling))) / 1000));
                    QOUTSR[t] = SB3 - SB4; //Kuehllasten ueber Zeitkonstante
                    // Equilibrium temperature: boundary temperatures weighted by their
                    // conductances, plus net gains in kWh spread over the period's hours and
                    // multiplied by 1000 to give W, all divided by QOUTSum.
                    double T1 = ((VentilationConductanceAmbient_W_K + Conductance_Exterior_Summer_W_K + CorrectionConductanceAir) * AmbientTemperature[t] + Conductance_Ground_W_K * GroundTemperature[t] + VentilationConductanceGround1_W_K * GroundSurfaceTemperature + CorrectionConductanceSky * SkyTemperatureh[t] + (Qsum[t] - QOUT[t] - QOUTSR[t]) / UebertrZeit[t] * 1000) / QOUTSum;
                    double DeltaT = (T1 - Th) * Math.Exp(-UebertrZeit[t] / TimeConst_Cooling);
                    // End-of-period temperature after exponential approach to T1; it becomes the
                    // next period's start through Th.
                    TotalHeatLoadWhK = T1 - DeltaT;
                    // Time average of the exponential approach over the period. When the period
                    // length equals the time constant, the mean is T1 − 0.632·(T1 − Th).
                    MeanTemperature[t] = T1 - (T1 - Th) * TimeConst_Cooling / UebertrZeit[t] * (1 - Math.Exp(-UebertrZeit[t] / TimeConst_Cooling));
                }
				
                //Sort Arrays 
				for (int i = 0; i < CountSummerConditions; i++)
				{
					// Copies are sorted so MeanTemperature and UebertrZeit keep slot order.
					SortedTemperature[i] = MeanTemperature[i];
					SortedHours[i] = UebertrZeit[i];
				}
				// Sorts the temperatures ascending and moves each period's hours with its
				// temperature.
				Array.Sort(SortedTemperature, SortedHours);
				// Reversing both arrays gives descending temperature, with hours still paired.
				Array.Reverse(SortedTemperature);
				Array.Reverse(SortedHours);
				
				for (int i = 0; i < DegenOX.Length; i++)
				{
					DegenOX[i] = SortedHours[i];
				}
				// DegenOY is the midpoint of each period on a cumulative hour axis. For hours 744
				// and 720 the midpoints are 372 and 372 + 732 = 1104.
				DegenOY[0] = DegenOX[0] * 0.5;
				for (int i = 1; i < DegenOY.Length; i++)
				{
					DegenOY[i] = DegenOY[i - 1] + 0.5 * (DegenOX[i - 1] + DegenOX[i]);
				}

				var sum = 0d;
				for (int i = 0; i < SB.Length; i++)
				{
					// Weights fall off exponentially with distance from the limit; a period 2 K
					// away gets e⁻² ≈ 0.135.
					SB[i] = Math.Exp(-Math.Abs(OverheatingLimit_degreeC - SortedTemperature[i]));
					sum += SB[i];
				}

				var SB_sumsum = 0d;
				var SB_sumsumsum = 0d;

				// Weighted sums that are divided by the weight total below to give the weighted
				// mean temperature and mean hour.
				for (int i = 0; i < CountSummerConditions; i++)
				{
					SB_sumsum += SortedTemperature[i] * SB[i];
					SB_sumsumsum += DegenOY[i] * SB[i];
				}


				SB_sumsum /= sum;
				SB_sumsumsum /= sum;

				double gew = 0;
				double num2 = 0;
				for (int i = 0; i < CountSummerConditions; i++)
				{
					gew += DegenOY[i] * SortedTemperature[i] * SB[i];
					num2 += SB[i] * DegenOY[i] * DegenOY[i];
				}


				// Weighted least-squares slope and intercept of temperature against cumulative
				// midpoint hours.
				b = (gew - sum * SB_sumsum * SB_sumsumsum) / (num2 - sum * Math.Pow(SB_sumsumsum, 2));
				c = SB_sumsum - b * SB_sumsumsum;

				// Solves b·x + c = limit for the cumulative hours at which the fitted line reaches
				// the overheating limit.
				double hrs = (OverheatingLimit_degreeC - c) / b; //r = Ueberhitzungsgrenze
				
				//Wert an der stelle r
				for (int i = 0; i < CountSummerConditions; i++)
				{
					// Fitted temperature at each period midpoint.
					OTT[i] = b * DegenOY[i] + c;
				}

				//Schwellwerte
				for (int i = 0; i < 14; i++)
				{
					// Finds a pair where descending temperature crosses the limit; the strict
					// inequality keeps the interpolation denominator non-zero.
					if ((SortedTemperature[i] >= OverheatingLimit_degreeC) && (SortedTemperature[i + 1] <= OverheatingLimit_degreeC) && (SortedTemperature[i] > SortedTemperature[i + 1]))
					{
						// Linear interpolation of cumulative hours at the crossing: it returns
						// DegenOY[i+1] when T[i+1] equals the limit and DegenOY[i] when T[i]
						// equals it.
						schwellen[i] = DegenOY[i + 1] - (DegenOY[i + 1] - DegenOY[i]) * (SortedTemperature[i + 1] - OverheatingLimit_degreeC) / (SortedTemperature[i + 1] - SortedTemperature[i]);
					}
					else
					{
						schwellen[i] = 0;
					}
				}
				//letzten Wert addieren
				if (SortedTemperature[14] >= OverheatingLimit_degreeC)
				{
					// When even the coolest period is at or above the limit, the last two points
					// are extrapolated beyond DegenOY[14]; if those two temperatures are equal,
					// the full 8760 h is taken.
					if (SortedTemperature[13] > SortedTemperature[14])
					{
						schwellen[14] = DegenOY[14] - (DegenOY[14] - DegenOY[13]) * (SortedTemperature[14] - OverheatingLimit_degreeC) / (SortedTemperature[14] - SortedTemperature[13]);
					}
					else
					{
						schwellen[14] = 8760;
					}
				}
				else
				{
					schwellen[14] = 0;
				}

				//HauptSchwellwert
				var h = schwellen[0];
				// Keeps the largest crossing hour as the hours above the limit.
				for (int i = 0; i < schwellen.Length; i++)
				{
					if (schwellen[i] >= h)
					{
						h = schwellen[i];
					}
				}

				// Converts to a percentage clamped to 0–100: 876 h gives 10 %.
				FrequencyOfOverheating = (Math.Min(1, Math.Max(0, h / 8760))) * 100;
				// Only the older method calls calc_coolingload, after the frequency is known.
				calc_coolingload();
			}
			else
			// Austausch des Verfahrens fuer die 2015 veraenderte Bedingung der Gleichung 4.26, wieder Summenhaeufigkeiten
			{
				// Weights the period-length term in the denominator of the fraction below.
				double CorrectionFactor_CS = 1;

				double[] t_e_CS = new double[CountSummerConditions];
                double[] dT_L_CS = new double[CountSummerConditions];
				double[] t_e0_CS = new double[CountSummerConditions];
				double[] ACHVentNight_CS = new double[CountSummerConditions];
				double[] qVentNight_CS = new double[CountSummerConditions];
				double[] til_CS = new double[CountSummerConditions];
				bool[] AHU_control_CS = new bool[CountSummerConditions];
				double[] p_sat_b_CS = new double[CountSummerConditions];        // Annahme
				double[] s_a_CS = new double[CountSummerConditions];
				double[] i_a_CS = new double[CountSummerConditions];
				double[] i_ar_CS = new double[CountSummerConditions];
				double[] i_ara_CS = new double[CountSummerConditions];
				double[] V1_CS = new double[CountSummerConditions];
				double[] V2_CS = new double[CountSummerConditions];
				double[] V3_CS = new double[CountSummerConditions];
				double[] p_sat_1_CS = new double[CountSummerConditions];
				double[] s_1_CS = new double[CountSummerConditions];
				double[] VAC_CS = new double[CountSummerConditions];
				double[] VAR_CS = new double[CountSummerConditions];
				double[] EffectiveHeatRecoveryEfficiencySum = new double[CountSummerConditions];
				double[] ConductanceAHUinAir_CS = new double[CountSummerConditions];
				double[] ConductanceAHUoutAir_CS = new double[CountSummerConditions];
				double[] VAAHU_CS = new double[CountSummerConditions];
				double[] VADAHU_CS = new double[CountSummerConditions];
				double[] t_i1_CS = new double[CountSummerConditions];
				double[] alpha_cont_CS = new double[CountSummerConditions];
				double[] alpha_night_CS = new double[CountSummerConditions];
				double[] til2_CS = new double[CountSummerConditions];
				double[] env1_CS = new double[CountSummerConditions];
				double[] tau1_CS = new double[CountSummerConditions];
				double[] env2_CS = new double[CountSummerConditions];
				double[] env1_night_CS = new double[CountSummerConditions];
				double[] env2_night_CS = new double[CountSummerConditions];
				double[] tau2_CS = new double[CountSummerConditions];
				double[] qVentNoNight_CS = new double[CountSummerConditions];
				double[] til3_CS = new double[CountSummerConditions];
				double[] til4_CS = new double[CountSummerConditions];
				double[] i_x_CS = new double[CountSummerConditions];
				double[] env1_res_CS = new double[CountSummerConditions];
				double[] env2_res_CS = new double[CountSummerConditions];
				double[] tau3_CS = new double[CountSummerConditions];
				double[] t_i4_CS_NextMonth = new double[CountSummerConditions];
				double[] t_i5_CS_CurrentMonth = new double[CountSummerConditions];
				double[] tof3_CS = new double[CountSummerConditions];
				double[] CoolingDegreeHoursFraction_CS = new double[CountSummerConditions];
				double sum1_CS, Q_int, sum, sum2;

				// Each period reads the previous period's end temperature and humidity ratio, so
				// the loop must run in slot order.
				for (int k = 0; k < CountSummerConditions; k++)
				{
					if (k == 0)
					{
						// The first period starts at the minimum acceptable indoor temperature.
						t_e_CS[k] = MinimumAcceptableIndoorTemperature_degreeC; //Festlegung t_i0_CS[k] = T_i0 = T_e0
					}
					else
					{
						// Later periods start from the previous end temperature, but never below
						// the minimum acceptable temperature.
						t_e_CS[k] = Math.Max(MinimumAcceptableIndoorTemperature_degreeC, t_i4_CS_NextMonth[k - 1]);
					}
					// Supply air temperature after the subsoil heat exchanger, mixing ground
					// surface and ambient temperature by SHXEfficiency.
					dT_L_CS[k] = SHXEfficiency * AverageGroundSurfaceTemperature_degreeC + (1 - SHXEfficiency) * AmbientTemperature[k];
					// The air cannot be wetter than saturation at its own temperature, so the
					// lower of the two temperatures sets the humidity.
					t_e0_CS[k] = Math.Min(dT_L_CS[k], DewPointTemperature[k]);
					// Saturation vapour pressure in Pa; at 0 °C the exponent is about 0, giving
					// about 611 Pa.
					p_sat_b_CS[k] = 611 * Math.Exp(0.000191275 + 0.072580 * t_e0_CS[k] - (2.939E-4 * Math.Pow(t_e0_CS[k], 2)) + (9.841E-7 * Math.Pow(t_e0_CS[k], 3)) - (1.920E-9 * Math.Pow(t_e0_CS[k], 4)));
					// Humidity ratio in kg/kg at an air pressure of 101300 Pa.
					s_a_CS[k] = (0.6222 * p_sat_b_CS[k]) / (101300 - p_sat_b_CS[k]);
					// Moist-air enthalpy in kJ/kg from temperature and humidity ratio.
					i_a_CS[k] = 1.01 * dT_L_CS[k] + s_a_CS[k] * (2501 + 1.86 * dT_L_CS[k]);
					// Supply temperature after heat recovery against indoor air: with 20 °C
					// supply, 25 °C indoor and 0.8 efficiency it is 24 °C.
					EffectiveHeatRecoveryEfficiencySum[k] = dT_L_CS[k] + EffectiveHeatRecoveryEfficiency * (t_e_CS[k] - dT_L_CS[k]);
					if (k == 0)
					{
						// The first period recovers moisture against
						// MaxHumidityRatio_Dehumidification_g_kg converted from g/kg to kg/kg.
						i_ar_CS[k] = s_a_CS[k] + EfficiencyHumidityRecUsed * (MaxHumidityRatio_Dehumidification_g_kg / 1000 - s_a_CS[k]);       // Annahme g/kg in kg/kg
					}
					else
					{
						// Later periods recover against the indoor humidity ratio left by the
						// previous period.
						i_ar_CS[k] = s_a_CS[k] + EfficiencyHumidityRecUsed * (i_x_CS[k - 1] - s_a_CS[k]);
					}
					// Enthalpy of the supply air after heat and moisture recovery.
					i_ara_CS[k] = 1.01 * EffectiveHeatRecoveryEfficiencySum[k] + i_ar_CS[k] * (2501 + 1.86 * EffectiveHeatRecoveryEfficiencySum[k]);
					// Choice 1 keeps recovery bypassed; 2 uses recovery when it cools the air; 3
					// uses it when it lowers enthalpy; 4 always uses it; any other value bypasses
					// it.
					if (Choice_HeatAndMoistureRecovery_ControlSummer == 1)
					{
						AHU_control_CS[k] = false;
					}
					else if (Choice_HeatAndMoistureRecovery_ControlSummer == 2)
					{
						AHU_control_CS[k] = EffectiveHeatRecoveryEfficiencySum[k] < dT_L_CS[k];
					}
					else if (Choice_HeatAndMoistureRecovery_ControlSummer == 3)
					{
						AHU_control_CS[k] = i_ara_CS[k] < i_a_CS[k];
					}
					else if (Choice_HeatAndMoistureRecovery_ControlSummer == 4)
					{
						AHU_control_CS[k] = true;
					}
					else
					{
						AHU_control_CS[k] = false;
					}
					// The ventilation conductances switch between the with-recovery and
					// without-recovery values.
					if (AHU_control_CS[k])
					{
						ConductanceAHUinAir_CS[k] = VentilationConductanceAmbient_W_K;
						ConductanceAHUoutAir_CS[k] = VentilationConductanceGround1_W_K;
					}
					else
					{
						ConductanceAHUinAir_CS[k] = VentilationConductanceAmbient_withoutHR_W_K;
						ConductanceAHUoutAir_CS[k] = VentilationConductanceGround1_withoutHR_W_K;
					}
					// Infiltration and exhaust conductance are added to the inflow in both cases.
					ConductanceAHUinAir_CS[k] += VentilationConductanceInfiltration_Fenster_Abluft_W_K;
					// Air mass flows in kg/h, from air change × volume × 1.18 kg/m³.
					V1_CS[k] = DesignSupplyVentilationACHSummer_1_h * RoomVentilationVolume_m3 * 1.18;
                    V2_CS[k] = AmbientAirACH_Summer_1_h * RoomVentilationVolume_m3 * 1.18;
					V3_CS[k] = DesignAdditionalMechanicalACHSummer_1_h * RoomVentilationVolume_m3 * 1.18;
					// The same saturation formula at the ambient dew point gives the outdoor
					// humidity ratio s_1.
					p_sat_1_CS[k] = 611 * Math.Exp(0.000191275 + 0.072580 * DewPointTemperature[k] - (2.939E-4 * Math.Pow(DewPointTemperature[k], 2)) + (9.841E-7 * Math.Pow(DewPointTemperature[k], 3)) - (1.92E-9 * Math.Pow(DewPointTemperature[k], 4)));
					s_1_CS[k] = 0.6222 * p_sat_1_CS[k] / (101300 - p_sat_1_CS[k]);
					if (AHU_control_CS[k])
					{
						VAC_CS[k] = i_ar_CS[k];
						VAR_CS[k] = i_ar_CS[k];
					}
					else
					{
						VAC_CS[k] = s_a_CS[k];
						VAR_CS[k] = s_a_CS[k];
					}
					// Humidity ratio of the mixed indoor air: flow-weighted humidity ratios plus
					// the moisture source converted to kg/h, divided by the total flow; VAR also
					// includes the additional mechanical flow V3.
					VAC_CS[k] = VAC_CS[k] * V1_CS[k] + V2_CS[k] * s_1_CS[k] + HumiditySources_g_m2h * 0.001 * TreatedFloorArea_m2;      // Eintrag je m²
					VAC_CS[k] /= (V2_CS[k] + V1_CS[k]);
					VAR_CS[k] = VAR_CS[k] * V1_CS[k] + (V2_CS[k] + V3_CS[k]) * s_1_CS[k] + HumiditySources_g_m2h * 0.001 * TreatedFloorArea_m2;       // Eintrag je m²
					VAR_CS[k] /= (V2_CS[k] + V1_CS[k] + V3_CS[k]);
					// With choice 2, the additional ventilation runs all day (6) only if it lowers
					// the indoor humidity ratio, and otherwise not at all (−6).
					if (Choice_AdditionalMechanicalControlSummer == 2)
					{
						if (VAR_CS[k] < VAC_CS[k])
						{
							til_CS[k] = 6;
						}
						else
						{
							til_CS[k] = -6;
						}
					}
					else
					{
						if (OverheatingLimitIndoorTemperature_Summer_degreeC >= AmbientTemperature[k] + DailyTemperatureSwingSummer_K)
							til_CS[k] = 6;
						else if (OverheatingLimitIndoorTemperature_Summer_degreeC <= AmbientTemperature[k] - DailyTemperatureSwingSummer_K)
							til_CS[k] = -6;
						else
							til_CS[k] = 12.0 / Math.PI * Math.Asin((OverheatingLimitIndoorTemperature_Summer_degreeC - AmbientTemperature[k]) / DailyTemperatureSwingSummer_K);
					}
                    // As til approaches −6 the formula becomes 0/0, so it is replaced by its
                    // limit, ambient − swing/2.
                    if (til_CS[k] > -5.99)
                    {
                        t_i1_CS[k] = AmbientTemperature[k] - (6 * DailyTemperatureSwingSummer_K) / (Math.PI * (til_CS[k] + 6)) * Math.Cos(Math.PI * til_CS[k] / 12);
                    }
                    else
                    {
                        t_i1_CS[k] = AmbientTemperature[k] - DailyTemperatureSwingSummer_K / 2;
                    }
					if (til_CS[k] > -6)
					{
						// Conductance of the additional ventilation in series with the surface
						// term, scaled by its running share (til + 6)/12; til = 0 gives half. A
						// zero air change rate gives 1/0 = infinity in double arithmetic, so the
						// conductance becomes 0.
						alpha_cont_CS[k] = 1 / (1 / (c_Wert_Luft * DesignAdditionalMechanicalACHSummer_1_h * RoomVentilationVolume_m3) + 1 / (6.75 * TreatedFloorArea_m2)) * (til_CS[k] + 6) / 12;
					}
					else
					{
						alpha_cont_CS[k] = 0;
					}
					// Night air temperature for window ventilation: ambient minus swing/π, so 3.18
					// K below ambient for a 10 K swing.
					til2_CS[k] = AmbientTemperature[k] - 2.0 / Math.PI * DailyTemperatureSwingSummer_K / 2;
					// Night window flow, growing with the square root of the indoor-to-night
					// temperature difference.
					ACHVentNight_CS[k] = DesignNightWindowVentilationACHSummer_1_h * RoomVentilationVolume_m3 * Math.Sqrt(Math.Abs(t_e_CS[k] - til2_CS[k]));
					if (ACHVentNight_CS[k] > 0)
					{
						// Halved because window ventilation acts only during the night half of the
						// day.
						alpha_night_CS[k] = 1 / (1 / (c_Wert_Luft * ACHVentNight_CS[k]) + 1 / (6.75 * TreatedFloorArea_m2)) * 1 / 2;
					}
					else
					{
						alpha_night_CS[k] = 0;
					}
					// Time constant in hours without night window ventilation; env2 is the
					// matching equilibrium temperature.
					env1_CS[k] = Capacity_Wh_K / (ConductanceTransmissionAll_W_K + ConductanceAHUinAir_CS[k] + ConductanceAHUoutAir_CS[k] + alpha_cont_CS[k]);
					env2_CS[k] = ((Conductance_Exterior_Summer_W_K + CorrectionConductanceAir + ConductanceAHUinAir_CS[k]) * AmbientTemperature[k] + Conductance_Ground_W_K * GroundTemperature[k] + ConductanceAHUoutAir_CS[k] * GroundSurfaceTemperature + CorrectionConductanceSky * SkyTemperatureh[k] + alpha_cont_CS[k] * t_i1_CS[k] + Qsum[k] / UebertrZeit[k] * 1000) / (ConductanceTransmissionAll_W_K + ConductanceAHUinAir_CS[k] + ConductanceAHUoutAir_CS[k] + alpha_cont_CS[k]);
					// End temperature for the period without night window ventilation.
					tau1_CS[k] = env2_CS[k] - (env2_CS[k] - t_e_CS[k]) * Math.Exp(-UebertrZeit[k] / env1_CS[k]);
					// The same pair with night window ventilation included; tau2 is the end
					// temperature for that case.
					env1_night_CS[k] = Capacity_Wh_K / (ConductanceTransmissionAll_W_K + ConductanceAHUinAir_CS[k] + ConductanceAHUoutAir_CS[k] + alpha_night_CS[k] + alpha_cont_CS[k]);
					env2_night_CS[k] = ((Conductance_Exterior_Summer_W_K + CorrectionConductanceAir + ConductanceAHUinAir_CS[k]) * AmbientTemperature[k] + Conductance_Ground_W_K * GroundTemperature[k] + ConductanceAHUoutAir_CS[k] * GroundSurfaceTemperature + CorrectionConductanceSky * SkyTemperatureh[k] + alpha_night_CS[k] * til2_CS[k] + alpha_cont_CS[k] * t_i1_CS[k] + Qsum[k] / UebertrZeit[k] * 1000) / (ConductanceTransmissionAll_W_K + ConductanceAHUinAir_CS[k] + ConductanceAHUoutAir_CS[k] + alpha_night_CS[k] + alpha_cont_CS[k]);
					tau2_CS[k] = env2_night_CS[k] - (env2_night_CS[k] - t_e_CS[k]) * Math.Exp(-UebertrZeit[k] / env1_night_CS[k]);
					// Mass flow of the additional mechanical ventilation over its running share;
					// qVentNoNight is the night window mass flow.
					qVentNight_CS[k] = DesignAdditionalMechanicalACHSummer_1_h * (til_CS[k] + 6) / 12 * RoomVentilationVolume_m3 * 1.18;
					qVentNoNight_CS[k] = ACHVentNight_CS[k] * 1.18;
					if (AHU_control_CS[k])
					{
						// Indoor humidity ratio without night window air; VADAHU below includes
						// it.
						VAAHU_CS[k] = (V1_CS[k] * i_ar_CS[k] + (V2_CS[k] + qVentNight_CS[k]) * s_1_CS[k] + HumiditySources_g_m2h * 0.001 * TreatedFloorArea_m2) / (V2_CS[k] + V1_CS[k] + qVentNight_CS[k]);
					}
					else
					{
						VAAHU_CS[k] = (V1_CS[k] * s_a_CS[k] + (V2_CS[k] + qVentNight_CS[k]) * s_1_CS[k] + HumiditySources_g_m2h * 0.001 * TreatedFloorArea_m2) / (V2_CS[k] + V1_CS[k] + qVentNight_CS[k]);
					}
					// Indoor enthalpy for the case without night window air; til4 is the enthalpy
					// for the case with it.
					til3_CS[k] = 1.01 * tau1_CS[k] + VAAHU_CS[k] * (2501 + 1.86 * tau1_CS[k]);
					if (AHU_control_CS[k])
					{
						VADAHU_CS[k] = (V1_CS[k] * i_ar_CS[k] + (V2_CS[k] + qVentNight_CS[k] + qVentNoNight_CS[k]) * s_1_CS[k] + HumiditySources_g_m2h * 0.001 * TreatedFloorArea_m2) / (V2_CS[k] + V1_CS[k] + qVentNight_CS[k] + qVentNoNight_CS[k]);
					}
					else
					{
						VADAHU_CS[k] = (V1_CS[k] * s_a_CS[k] + (V2_CS[k] + qVentNight_CS[k] + qVentNoNight_CS[k]) * s_1_CS[k] + HumiditySources_g_m2h * 0.001 * TreatedFloorArea_m2) / (V2_CS[k] + V1_CS[k] + qVentNight_CS[k] + qVentNoNight_CS[k]);
					}
					til4_CS[k] = 1.01 * tau2_CS[k] + VADAHU_CS[k] * (2501 + 1.86 * tau2_CS[k]);
					// Night window ventilation is kept only when it lowers indoor enthalpy;
					// otherwise its conductance is set to 0.
					if (til4_CS[k] < til3_CS[k])
					{
						alpha_night_CS[k] = alpha_night_CS[k];
					}
					else
					{
						alpha_night_CS[k] = 0;
					}
					// The humidity ratio of the chosen case is passed on to the next period's
					// moisture recovery.
					if (alpha_night_CS[k] == 0)
					{
						i_x_CS[k] = VAAHU_CS[k];
					}
					else
					{
						i_x_CS[k] = VADAHU_CS[k];
					}
					// Final time constant and equilibrium temperature with the chosen night
					// ventilation; they give the end and mean temperatures.
					env1_res_CS[k] = Capacity_Wh_K / (ConductanceTransmissionAll_W_K + ConductanceAHUinAir_CS[k] + ConductanceAHUoutAir_CS[k] + alpha_night_CS[k] + alpha_cont_CS[k]);
					env2_res_CS[k] = ((Conductance_Exterior_Summer_W_K + CorrectionConductanceAir + ConductanceAHUinAir_CS[k]) * AmbientTemperature[k] + Conductance_Ground_W_K * GroundTemperature[k] + ConductanceAHUoutAir_CS[k] * GroundSurfaceTemperature + CorrectionConductanceSky * SkyTemperatureh[k] + alpha_night_CS[k] * til2_CS[k] + alpha_cont_CS[k] * t_i1_CS[k] + Qsum[k] / UebertrZeit[k] * 1000) / (ConductanceTransmissionAll_W_K + ConductanceAHUinAir_CS[k] + ConductanceAHUoutAir_CS[k] + alpha_night_CS[k] + alpha_cont_CS[k]);
					tau3_CS[k] = (env2_res_CS[k] - t_e_CS[k]) * Math.Exp(-UebertrZeit[k] / env1_res_CS[k]);
					t_i4_CS_NextMonth[k] = env2_res_CS[k] - tau3_CS[k]; //Lufttemperatur am Ende des Zeitraums
					t_i5_CS_CurrentMonth[k] = env2_res_CS[k] - (env2_res_CS[k] - t_e_CS[k]) * env1_res_CS[k] / UebertrZeit[k] * (1 - Math.Exp(-UebertrZeit[k] / env1_res_CS[k])); //mittlere Temperatur im Zeitraum
					// Mean temperature floored at the minimum acceptable value.
					tof3_CS[k] = Math.Max(t_i5_CS_CurrentMonth[k], MinimumAcceptableIndoorTemperature_degreeC);
				}

				// Daily energy in kWh exchanged by exterior conduction over half the daily swing.
				double Q_int1 = Conductance_Exterior_Summer_W_K * DailyTemperatureSwingSummer_K / 2 * 24 / 1000;
				// Slot 9 is the one-day sub-period (24 h); its inflow and ventilation conductances
				// give the matching daily ventilation term.
				sum1_CS = (ConductanceAHUinAir_CS[9] + alpha_cont_CS[9] + alpha_night_CS[9]) * DailyTemperatureSwingSummer_K / 2 * 24 / 1000;
				// Uses the design solar load converted from W to kWh per day when it is positive;
				// otherwise uses the one-day slot's solar sums.
				if (HeatGain_SolarHeatLoad2_W[CoolingLoadCondition1] > 0)
					Q_int = HeatGain_SolarHeatLoad2_W[CoolingLoadCondition1] * 24 / 1000;
				else Q_int = QS1[9] + QS2[9] + QS3[9] + QS4[9] + QS5[9] + SQSUM[9];
				// Daily energy divided by capacity gives a temperature amplitude in K.
				double kons = (Q_int1 + sum1_CS + Q_int) * 1000 / Capacity_Wh_K;
				sum = 0;
				sum2 = 0;

				for (int j = 0; j < CountSummerConditions; j++)
				{
					// Fraction of the period above the limit: a mean equal to the limit gives 0.5.
					// A 744 h period adds 744·12/8760 ≈ 1.02 K to the denominator, and the result
					// is clamped to 0–1.
					CoolingDegreeHoursFraction_CS[j] = Math.Max(0, Math.Min(1, 0.5 + (t_i5_CS_CurrentMonth[j] - OverheatingLimitIndoorTemperature_Summer_degreeC) / (kons + CorrectionFactor_CS * UebertrZeit[j] * 12 / 8760)));
                    sum = sum + UebertrZeit[j];
                    sum2 = sum2 + CoolingDegreeHoursFraction_CS[j] * UebertrZeit[j];
				}
			// Hour-weighted mean of the fractions, then scaled to a percentage.
			FrequencyOfOverheating = sum2 / sum;
			FrequencyOfOverheating *= 100;
            }
        }
        #endregion
    }
}
