/*
 * Estimates the solar radiation that falls on each window and combines the windows into
 * per-direction totals. Radiation sums for north, east, south, west, horizontal and the
 * ground-reflected bottom are fitted to an angular model. The model gives each window a value for
 * its inclination and deviation from north, once for the year and once for every climate
 * condition: twelve months, then the heating-load entries, then the cooling-load entries. Window
 * area, glazing area, U-value and g-value are then summed by orientation code around the
 * per-window and class-level shading calls. These sums produce reduction factors, transmission
 * losses, solar gains and per-condition mean radiation, all written to fields of the partial
 * class. Empty directions produce 0/0 divisions, and the resulting NaN values are replaced by 0 or
 * by the raw radiation input.
 */
using System;
using System.Windows.Forms;

using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace passive
{
	/// <summary> 
	/// 
	/// Combination of objects
	/// 
	/// </summary>
	public partial class c_passive
	{
		/// <summary>
		/// Takes no arguments and returns nothing; it reads the window list and the radiation
		/// inputs from class fields and writes its results back to those fields and into each
		/// window object, so the inputs must be set before it runs.
		/// </summary>
		private void calc_windows()
		{
			double EgN2deg;
			double B;
			
			
			double K_alpha;
			double cos2alpha;
			
			double A0;
			double A1;
			double A2;
			
			double A0_everything;

			double a1;
			double a2;

			double K_alpha_NorthSouthDir;

			// A NaN factor on any window is replaced by 1, so that later products through that
			// factor leave the result unchanged. The change is written into the window itself, so
			// later calls see 1 instead of NaN.
			for (int i = 0; i < window.Count; i++)
			{
				if (double.IsNaN(window[i].AdditionalShadingReductionFactor))
				{
					window[i].AdditionalShadingReductionFactor = 1;
				}
				if (double.IsNaN(window[i].AdditionalShadingReductionFactorSummer))
				{
					window[i].AdditionalShadingReductionFactorSummer = 1;
				}
				if (double.IsNaN(window[i].ReductionFactorZforTemporarySunProtection))
				{
					window[i].ReductionFactorZforTemporarySunProtection = 1;
				}
			}

			// A NaN annual sum falls back to a fixed value per direction. The resolved sums are
			// kept in the GlobalRadiationCardPoints fields, because they also serve as fallbacks
			// for directions without glazing further down.
			if (double.IsNaN(RadiationNorthTotal))
			{
				GlobalRadiationCardPoints_North_Total_kWh_m2a = 140;
			}
			else
			{
				GlobalRadiationCardPoints_North_Total_kWh_m2a = RadiationNorthTotal;
			}
			if (double.IsNaN(RadiationEastTotal))
			{
				GlobalRadiationCardPoints_East_Total_kWh_m2a = 220;
			}
			else
			{
				GlobalRadiationCardPoints_East_Total_kWh_m2a = RadiationEastTotal;
			}
			if (double.IsNaN(RadiationSouthTotal))
			{
				GlobalRadiationCardPoints_South_Total_kWh_m2a = 370;
			}
			else
			{
				GlobalRadiationCardPoints_South_Total_kWh_m2a = RadiationSouthTotal;
			}
			if (double.IsNaN(RadiationWestTotal))
			{
				GlobalRadiationCardPoints_West_Total_kWh_m2a = 230;
			}
			else
			{
				GlobalRadiationCardPoints_West_Total_kWh_m2a = RadiationWestTotal;
			}


			if (double.IsNaN(RadiationGlobalTotal))
			{
				GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a = 360;
			}
			else
			{
				GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a = RadiationGlobalTotal;
			}

			// Radiation reaching the bottom side is the horizontal sum scaled by the ground
			// albedo, e.g. 0.2 × 360 = 72.
			GlobalRadiation_Bottom_Total_kWh_m2a = Groundalbedo * GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a;


			// Tilt angle of the north-south fit, from the north-south difference over the
			// horizontal-bottom difference. With the default sums and albedo 0.2: atan((140 − 370)
			// / (360 − 72)) = atan(−0.799) ≈ −0.674 rad. A horizontal value equal to the bottom
			// value leaves the denominator at zero.
			K_alpha = Math.Atan((GlobalRadiationCardPoints_North_Total_kWh_m2a - GlobalRadiationCardPoints_South_Total_kWh_m2a) / (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a - GlobalRadiation_Bottom_Total_kWh_m2a));
			// cos(K_alpha) raised to the 20th power serves as a blending weight that stays near 1
			// only for small angles; in the example cos(−0.674) ≈ 0.781 gives 0.781^20 ≈ 0.0072.
			cos2alpha = Math.Pow(Math.Cos(K_alpha), 20);


			// The east-west coefficients are set so that the model returns the inputs at the key
			// inclinations. With the defaults, A0 = 108 + 112.5 = 220.5, A1 = 144 and A2 = −4.5.
			// At 0° this gives 220.5 + 144 − 4.5 = 360 (horizontal), at 180° it gives 72 (bottom),
			// and at 90° it gives 225 ± B.
			A0 = (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a) / 4 + (GlobalRadiationCardPoints_West_Total_kWh_m2a + GlobalRadiationCardPoints_East_Total_kWh_m2a) / 4;
			A1 = (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a - GlobalRadiation_Bottom_Total_kWh_m2a) / 2;
			A2 = (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a) / 4 - (GlobalRadiationCardPoints_West_Total_kWh_m2a + GlobalRadiationCardPoints_East_Total_kWh_m2a) / 4;
			// Half the west-east difference; it is added for the west model and subtracted for the
			// east model, so at 90° the defaults give 225 + 5 = 230 for west and 225 − 5 = 220 for
			// east.
			B = (GlobalRadiationCardPoints_West_Total_kWh_m2a - GlobalRadiationCardPoints_East_Total_kWh_m2a) / 2;

			// Mean of the four surfaces in the north-south plane: horizontal, bottom, north and
			// south.
			A0_everything = 0.25 * (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a + GlobalRadiationCardPoints_North_Total_kWh_m2a + GlobalRadiationCardPoints_South_Total_kWh_m2a);

			// Dividing by cos(K_alpha) makes a1·cos(K_alpha) half of horizontal minus bottom and
			// a1·sin(K_alpha) half of north minus south, which is what lets the rotated cosine
			// reproduce both pairs.
			a1 = 0.5 * (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a - GlobalRadiation_Bottom_Total_kWh_m2a) / Math.Cos(K_alpha);
			// Blends two choices of a2 by the weight above: for small angles it tends to
			// A0_everything minus the north-south mean, and for larger ones to 0.295·a1. With
			// weight 0.0072 it is almost entirely the second term.
			a2 = (1 - cos2alpha) * 0.295 * a1 + cos2alpha * (A0_everything - 0.5 * (GlobalRadiationCardPoints_North_Total_kWh_m2a + GlobalRadiationCardPoints_South_Total_kWh_m2a));

			double esouth;
			double enorth;
			double ewest;
			double eeast;


			for (int i = 0; i < window.Count; i++)
			{
				// With K_alpha equal to 0, sin(2·K_alpha) is 0, so the division is skipped and the
				// coefficient is set to 0. Otherwise the value makes esouth at 90° inclination
				// equal the south input exactly. It depends only on the annual sums, so every
				// window receives the same number.
				if (K_alpha != 0)
				{
					EgN2deg = (0.25 * (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a - GlobalRadiationCardPoints_North_Total_kWh_m2a - GlobalRadiationCardPoints_South_Total_kWh_m2a) - a2 * Math.Cos(2 * K_alpha)) / Math.Sin(2 * K_alpha);
				}
				else
				{
					EgN2deg = 0;
				}

				
				// Inclination is converted from degrees to radians and shifted by +K_alpha for the
				// south model and −K_alpha for the north model. At 0° both models give the
				// horizontal sum, and at 90° each gives its own vertical input.
				esouth = A0_everything + a1 * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180 + K_alpha) + EgN2deg * Math.Sin(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 + K_alpha)) + a2 * Math.Cos(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 + K_alpha));
				enorth = A0_everything + a1 * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180 - K_alpha) - EgN2deg * Math.Sin(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 - K_alpha)) + a2 * Math.Cos(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 - K_alpha));
				// East and west models share A0, A1 and A2 and differ only in the sign of the B
				// term.
				ewest = A0 + A1 * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180) + A2 * Math.Cos(2 * window[i].InclinationFromHorizontal_grad * Math.PI / 180) + B * Math.Sin(window[i].InclinationFromHorizontal_grad * Math.PI / 180);
				eeast = A0 + A1 * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180) + A2 * Math.Cos(2 * window[i].InclinationFromHorizontal_grad * Math.PI / 180) - B * Math.Sin(window[i].InclinationFromHorizontal_grad * Math.PI / 180);

				// The coefficient and the four directional estimates are stored on the window next
				// to the result built from them.
				window[i].AnnualMethod_B2 = EgN2deg;

				window[i].AnnualMethod_Esouth = esouth;
				window[i].AnnualMethod_Enorth = enorth;
				window[i].AnnualMethod_Ewest = ewest;
				window[i].AnnualMethod_Eeast = eeast;

				// Blends the four directional estimates by the deviation from north, then
				// multiplies by glazing area, so the stored value is radiation times area.
				// Deviation 0 returns enorth, 90 returns eeast, 180 returns esouth and 270 returns
				// ewest. For example, at 180° the terms reduce to 0.25·sum − 0.5(N − S) + 0.25(S +
				// N − W − E) = S.
				window[i].AnnualMethod_Result = (0.25 * (esouth + enorth + ewest + eeast) + 0.5 * (enorth - esouth) * Math.Cos(window[i].DeviationFromNorth_grad * Math.PI / 180) + 0.25 * (esouth + enorth - ewest - eeast) * Math.Cos(2 * window[i].DeviationFromNorth_grad * Math.PI / 180) + 0.5 * (eeast - ewest) * Math.Sin(window[i].DeviationFromNorth_grad * Math.PI / 180)) * window[i].GlazingArea_m2;
			}
			
			// Indices 0 to 11 of the combined arrays take the twelve monthly inputs, and each
			// entry gets its own bottom value from the albedo.
			for (int j = 0; j < 12; j++)
			{
				GlobalRadiation_North[j] = RadiationNorth[j];
				GlobalRadiation_East[j] = RadiationEast[j];
				GlobalRadiation_South[j] = RadiationSouth[j];
				GlobalRadiation_West[j] = RadiationWest[j];
				GlobalRadiation_Horizontal[j] = RadiationGlobal[j];

				GlobalRadiation_Bottom[j] = Groundalbedo * GlobalRadiation_Horizontal[j];
			}

			// Heating-load conditions follow the months, starting at index 12.
			for (int j = 0; j < HeatingLoadConditions; j++)
			{
				GlobalRadiation_North[12 + j] = HeatingLoad_RadiationNorth_W_m2[j];
				GlobalRadiation_East[12 + j] = HeatingLoad_RadiationEast_W_m2[j];
				GlobalRadiation_South[12 + j] = HeatingLoad_RadiationSouth_W_m2[j];
				GlobalRadiation_West[12 + j] = HeatingLoad_RadiationWest_W_m2[j];
				GlobalRadiation_Horizontal[12 + j] = HeatingLoad_RadiationGloba_W_m2[j];

				GlobalRadiation_Bottom[12 + j] = Groundalbedo * GlobalRadiation_Horizontal[12 + j];
			}

			// Cooling-load conditions follow the heating-load block, starting at 12 +
			// HeatingLoadConditions.
			for (int j = 0; j < CoolingLoadConditions; j++)
			{
				GlobalRadiation_North[12 + HeatingLoadConditions + j] = CoolingLoad_RadiationNorth_W_m2[j];
				GlobalRadiation_East[12 + HeatingLoadConditions + j] = CoolingLoad_RadiationEast_W_m2[j];
				GlobalRadiation_South[12 + HeatingLoadConditions + j] = CoolingLoad_RadiationSouth_W_m2[j];
				GlobalRadiation_West[12 + HeatingLoadConditions + j] = CoolingLoad_RadiationWest_W_m2[j];
				GlobalRadiation_Horizontal[12 + HeatingLoadConditions + j] = CoolingLoad_RadiationGlobal_W_m2[j];

				GlobalRadiation_Bottom[12 + HeatingLoadConditions + j] = Groundalbedo * GlobalRadiation_Horizontal[12 + HeatingLoadConditions + j];
			}


			// Uses the same fit as the annual coefficients above, computed once for each climate
			// condition and kept in arrays so that the window loop below can reuse them for every
			// window.
			for (int j = 0; j < CountClimateConditions; j++)
			{
				alpha[j] = Math.Atan((GlobalRadiation_North[j] - GlobalRadiation_South[j]) / (GlobalRadiation_Horizontal[j] - GlobalRadiation_Bottom[j]));
				cos_alpha[j] = Math.Pow(Math.Cos(alpha[j]), 20);

				Var_A0_EastWest[j] = (GlobalRadiation_Horizontal[j] + GlobalRadiation_Bottom[j]) / 4 + (GlobalRadiation_West[j] + GlobalRadiation_East[j]) / 4;
				Var_A1_EastWest[j] = (GlobalRadiation_Horizontal[j] - GlobalRadiation_Bottom[j]) / 2;
				Var_A2_EastWest[j] = (GlobalRadiation_Horizontal[j] + GlobalRadiation_Bottom[j]) / 4 - (GlobalRadiation_West[j] + GlobalRadiation_East[j]) / 4;
				Var_B1_EastWest[j] = (GlobalRadiation_West[j] - GlobalRadiation_East[j]) / 2;
				
				Var_A0_NorthSouth[j] = 0.25 * (GlobalRadiation_Horizontal[j] + GlobalRadiation_Bottom[j] + GlobalRadiation_North[j] + GlobalRadiation_South[j]);
				Var_A1_NorthSouth[j] = 0.5 * (GlobalRadiation_Horizontal[j] - GlobalRadiation_Bottom[j]) / Math.Cos(alpha[j]);
				Var_A2_NorthSouth[j] = (1 - cos_alpha[j]) * 0.295 * Var_A1_NorthSouth[j] + cos_alpha[j] * (Var_A0_NorthSouth[j] - 0.5 * (GlobalRadiation_North[j] + GlobalRadiation_South[j]));
			}


			for (int i = 0; i < window.Count; i++)
			{
				for (int j = 0; j < CountClimateConditions; j++)
				{
					// Same zero-angle guard as the annual fit: sin(2·alpha) would be 0, so the
					// coefficient becomes 0 for that condition.
					if (alpha[j] != 0)
					{
						K_alpha_NorthSouthDir = (0.25 * (GlobalRadiation_Horizontal[j] + GlobalRadiation_Bottom[j] - GlobalRadiation_North[j] - GlobalRadiation_South[j]) - Var_A2_NorthSouth[j] * Math.Cos(2 * alpha[j])) / Math.Sin(2 * alpha[j]);
					}
					else
					{
						K_alpha_NorthSouthDir = 0;
					}

					// Per condition, the same north, south, east and west estimates as the annual
					// case, evaluated at the window's inclination.
					esouth = Var_A0_NorthSouth[j] + Var_A1_NorthSouth[j] * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180 + alpha[j]) + K_alpha_NorthSouthDir * Math.Sin(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 + alpha[j])) + Var_A2_NorthSouth[j] * Math.Cos(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 + alpha[j]));
					enorth = Var_A0_NorthSouth[j] + Var_A1_NorthSouth[j] * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180 - alpha[j]) - K_alpha_NorthSouthDir * Math.Sin(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 - alpha[j])) + Var_A2_NorthSouth[j] * Math.Cos(2 * (window[i].InclinationFromHorizontal_grad * Math.PI / 180 - alpha[j]));
					ewest = Var_A0_EastWest[j] + Var_A1_EastWest[j] * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180) + Var_A2_EastWest[j] * Math.Cos(2 * window[i].InclinationFromHorizontal_grad * Math.PI / 180) + Var_B1_EastWest[j] * Math.Sin(window[i].InclinationFromHorizontal_grad * Math.PI / 180);
					eeast = Var_A0_EastWest[j] + Var_A1_EastWest[j] * Math.Cos(window[i].InclinationFromHorizontal_grad * Math.PI / 180) + Var_A2_EastWest[j] * Math.Cos(2 * window[i].InclinationFromHorizontal_grad * Math.PI / 180) - Var_B1_EastWest[j] * Math.Sin(window[i].InclinationFromHorizontal_grad * Math.PI / 180);

					// Radiation times glazing area for this window and condition, combined by
					// deviation from north exactly as in the annual result.
					window[i].MonthlyMethod_Result[j] = (0.25 * (esouth + enorth + ewest + eeast) + 0.5 * (enorth - esouth) * Math.Cos(window[i].DeviationFromNorth_grad * Math.PI / 180) + 0.25 * (esouth + enorth - ewest - eeast) * Math.Cos(2 * window[i].DeviationFromNorth_grad * Math.PI / 180) + 0.5 * (eeast - ewest) * Math.Sin(window[i].DeviationFromNorth_grad * Math.PI / 180)) * window[i].GlazingArea_m2;
				}
			}


			// These glazing totals exist while the shading calls below run; they are cleared and
			// rebuilt afterwards together with the window areas.
			GlazingAreaNorth_m2 = 0;
			GlazingAreaEast_m2 = 0;
			GlazingAreaSouth_m2 = 0;
			GlazingAreaWest_m2 = 0;
			GlazingAreaHorizontal_m2 = 0;

			for (int i = 0; i < window.Count; i++)
			{
				// Orientation code 1 counts as north, 2 as east, 4 as south, 3 as west and 0 as
				// horizontal; a window with any other code is added to none of the direction sums.
				if (window[i].Orientation == 1)
				{
					GlazingAreaNorth_m2 += window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 2)
				{
					GlazingAreaEast_m2 += window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 4)
				{
					GlazingAreaSouth_m2 += window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 3)
				{
					GlazingAreaWest_m2 += window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 0)
				{
					GlazingAreaHorizontal_m2 += window[i].GlazingArea_m2;
				}
			}

			// Each window computes its own shading from the latitude, the dirt constant and
			// Choice_Version; all winter calculations run before any summer one.
			for (int i = 0; i < window.Count; i++)
			{
				window[i].calc_shading_intern(Latitude_degree, DirtWindowKonstant, Choice_Version);
			}

			
			for (int i = 0; i < window.Count; i++)
			{
				window[i].calc_shading_summer_intern(Latitude_degree);
			}

			// Class-level shading runs only after every window has finished its own shading step.
			// The ReductionFactorWindowShading values read further down are used after these
			// calls.
			calc_shading();
			calc_shadingsummer();
			
			// Every accumulator is reset before summing, so a repeated call starts again from
			// zero.
			WindowAreaNorth_m2 = 0;
			WindowAreaEast_m2 = 0;
			WindowAreaSouth_m2 = 0;
			WindowAreaWest_m2 = 0;
			WindowAreaHorizontal_m2 = 0;
			WindowAreaTotal_m2 = 0;

			GlazingAreaNorth_m2 = 0;
			GlazingAreaEast_m2 = 0;
			GlazingAreaSouth_m2 = 0;
			GlazingAreaWest_m2 = 0;
			GlazingAreaHorizontal_m2 = 0;
			GlazingAreaTotal_m2 = 0;

			AverageU_Value_WindowNorth_W_m2K = 0;
			AverageU_Value_WindowEast_W_m2K = 0;
			AverageU_Value_WindowSouth_W_m2K = 0;
			AverageU_Value_WindowWest_W_m2K = 0;
			AverageU_Value_WindowHorizontal_W_m2K = 0;
			AverageU_Value_WindowTotal_W_m2K = 0;

			G_ValueWindowNorth = 0;
			G_ValueWindowEast = 0;
			G_ValueWindowSouth = 0;
			G_ValueWindowWest = 0;
			G_ValueWindowHorizontal = 0;

			AverageG_ValueWindowTotal = 0;

			// U-values are weighted by window area and g-values by glazing area. The totals
			// include every window, whatever its orientation code.
			for (int i = 0; i < window.Count; i++)
			{
				if (window[i].Orientation == 1)
				{
					WindowAreaNorth_m2 += window[i].WindowArea_m2;
					GlazingAreaNorth_m2 += window[i].GlazingArea_m2;
					AverageU_Value_WindowNorth_W_m2K += window[i].AverageU_Value_Window_W_m2K * window[i].WindowArea_m2;
					G_ValueWindowNorth += window[i].G_Value_prependicular * window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 2)
				{
					WindowAreaEast_m2 += window[i].WindowArea_m2;
					GlazingAreaEast_m2 += window[i].GlazingArea_m2;
					AverageU_Value_WindowEast_W_m2K += window[i].AverageU_Value_Window_W_m2K * window[i].WindowArea_m2;
					G_ValueWindowEast += window[i].G_Value_prependicular * window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 4)
				{
					WindowAreaSouth_m2 += window[i].WindowArea_m2;
					GlazingAreaSouth_m2 += window[i].GlazingArea_m2;
					AverageU_Value_WindowSouth_W_m2K += window[i].AverageU_Value_Window_W_m2K * window[i].WindowArea_m2;
					G_ValueWindowSouth += window[i].G_Value_prependicular * window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 3)
				{
					WindowAreaWest_m2 += window[i].WindowArea_m2;
					GlazingAreaWest_m2 += window[i].GlazingArea_m2;
					AverageU_Value_WindowWest_W_m2K += window[i].AverageU_Value_Window_W_m2K * window[i].WindowArea_m2;
					G_ValueWindowWest += window[i].G_Value_prependicular * window[i].GlazingArea_m2;
				}
				if (window[i].Orientation == 0)
				{
					WindowAreaHorizontal_m2 += window[i].WindowArea_m2;
					GlazingAreaHorizontal_m2 += window[i].GlazingArea_m2;
					AverageU_Value_WindowHorizontal_W_m2K += window[i].AverageU_Value_Window_W_m2K * window[i].WindowArea_m2;
					G_ValueWindowHorizontal += window[i].G_Value_prependicular * window[i].GlazingArea_m2;
				}

				WindowAreaTotal_m2 += window[i].WindowArea_m2;
				GlazingAreaTotal_m2 += window[i].GlazingArea_m2;
				AverageU_Value_WindowTotal_W_m2K += window[i].AverageU_Value_Window_W_m2K * window[i].WindowArea_m2;
				AverageG_ValueWindowTotal += window[i].G_Value_prependicular * window[i].GlazingArea_m2;
			}

			// Turns the weighted sums into means. Two north windows of 2 m² at U 0.8 and 1 m² at U
			// 1.1 give (1.6 + 1.1) / 3 = 0.9. A direction with no area divides 0 by 0 and yields
			// NaN, which the checks below reset to 0.
			AverageU_Value_WindowNorth_W_m2K /= WindowAreaNorth_m2;
			AverageU_Value_WindowEast_W_m2K /= WindowAreaEast_m2;
			AverageU_Value_WindowSouth_W_m2K /= WindowAreaSouth_m2;
			AverageU_Value_WindowWest_W_m2K /= WindowAreaWest_m2;
			AverageU_Value_WindowHorizontal_W_m2K /= WindowAreaHorizontal_m2;
			AverageU_Value_WindowTotal_W_m2K /= WindowAreaTotal_m2;
			G_ValueWindowNorth /= GlazingAreaNorth_m2;
			G_ValueWindowEast /= GlazingAreaEast_m2;
			G_ValueWindowSouth /= GlazingAreaSouth_m2;
			G_ValueWindowWest /= GlazingAreaWest_m2;
			G_ValueWindowHorizontal /= GlazingAreaHorizontal_m2;
			AverageG_ValueWindowTotal /= GlazingAreaTotal_m2;

			if (double.IsNaN(AverageU_Value_WindowNorth_W_m2K))
			{
				AverageU_Value_WindowNorth_W_m2K = 0;
			}
			if (double.IsNaN(AverageU_Value_WindowEast_W_m2K))
			{
				AverageU_Value_WindowEast_W_m2K = 0;
			}
			if (double.IsNaN(AverageU_Value_WindowSouth_W_m2K))
			{
				AverageU_Value_WindowSouth_W_m2K = 0;
			}
			if (double.IsNaN(AverageU_Value_WindowWest_W_m2K))
			{
				AverageU_Value_WindowWest_W_m2K = 0;
			}
			if (double.IsNaN(AverageU_Value_WindowHorizontal_W_m2K))
			{
				AverageU_Value_WindowHorizontal_W_m2K = 0;
			}
			if (double.IsNaN(AverageU_Value_WindowTotal_W_m2K))
			{
				AverageU_Value_WindowTotal_W_m2K = 0;
			}


			if (double.IsNaN(G_ValueWindowNorth))
			{
				G_ValueWindowNorth = 0;
			}
			if (double.IsNaN(G_ValueWindowEast))
			{
				G_ValueWindowEast = 0;
			}
			if (double.IsNaN(G_ValueWindowSouth))
			{
				G_ValueWindowSouth = 0;
			}
			if (double.IsNaN(G_ValueWindowWest))
			{
				G_ValueWindowWest = 0;
			}
			if (double.IsNaN(G_ValueWindowHorizontal))
			{
				G_ValueWindowHorizontal = 0;
			}
			if (double.IsNaN(AverageG_ValueWindowTotal))
			{
				AverageG_ValueWindowTotal = 0;
			}


			// Share of glazing in the window area for each direction, e.g. 1.5 m² glazing in 2 m²
			// window gives 0.75; an empty direction gives NaN and is reset to 0.
			GlazingFractionWindowNorth = GlazingAreaNorth_m2 / WindowAreaNorth_m2;
			GlazingFractionWindowEast = GlazingAreaEast_m2 / WindowAreaEast_m2;
			GlazingFractionWindowSouth = GlazingAreaSouth_m2 / WindowAreaSouth_m2;
			GlazingFractionWindowWest = GlazingAreaWest_m2 / WindowAreaWest_m2;
			GlazingFractionWindowHorizontal = GlazingAreaHorizontal_m2 / WindowAreaHorizontal_m2;

			if (double.IsNaN(GlazingFractionWindowNorth))
			{
				GlazingFractionWindowNorth = 0;
			}
			if (double.IsNaN(GlazingFractionWindowEast))
			{
				GlazingFractionWindowEast = 0;
			}
			if (double.IsNaN(GlazingFractionWindowSouth))
			{
				GlazingFractionWindowSouth = 0;
			}
			if (double.IsNaN(GlazingFractionWindowWest))
			{
				GlazingFractionWindowWest = 0;
			}
			if (double.IsNaN(GlazingFractionWindowHorizontal))
			{
				GlazingFractionWindowHorizontal = 0;
			}
			
			// The solar reduction factor multiplies the direction's shading factor, the dirt
			// constant, the non-perpendicular incidence factor and the glazing fraction.
			ReductionFactorSolarRadiation_Window_North = ReductionFactorWindowShadingNorth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowNorth;
			ReductionFactorSolarRadiation_Window_East = ReductionFactorWindowShadingEast * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowEast;
			ReductionFactorSolarRadiation_Window_South = ReductionFactorWindowShadingSouth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowSouth;
			ReductionFactorSolarRadiation_Window_West = ReductionFactorWindowShadingWest * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowWest;
			ReductionFactorSolarRadiation_Window_Horizontal = ReductionFactorWindowShadingHorizontal * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowHorizontal;

			if (double.IsNaN(ReductionFactorSolarRadiation_Window_North))
			{
				ReductionFactorSolarRadiation_Window_North = 0;
			}
			if (double.IsNaN(ReductionFactorSolarRadiation_Window_East))
			{
				ReductionFactorSolarRadiation_Window_East = 0;
			}
			if (double.IsNaN(ReductionFactorSolarRadiation_Window_South))
			{
				ReductionFactorSolarRadiation_Window_South = 0;
			}
			if (double.IsNaN(ReductionFactorSolarRadiation_Window_West))
			{
				ReductionFactorSolarRadiation_Window_West = 0;
			}
			if (double.IsNaN(ReductionFactorSolarRadiation_Window_Horizontal))
			{
				ReductionFactorSolarRadiation_Window_Horizontal = 0;
			}


			// Mean of the directional factors, weighted by each direction's window area.
			ReductionFactorSolarRadiation_Window_Average = (ReductionFactorSolarRadiation_Window_North * WindowAreaNorth_m2 + ReductionFactorSolarRadiation_Window_East * WindowAreaEast_m2 + ReductionFactorSolarRadiation_Window_South * WindowAreaSouth_m2 + ReductionFactorSolarRadiation_Window_West * WindowAreaWest_m2 + ReductionFactorSolarRadiation_Window_Horizontal * WindowAreaHorizontal_m2) / WindowAreaTotal_m2;

			// Losses at the 20-degree reference are window area × mean U × heating degree hours;
			// an empty direction gives 0 × 0, and any NaN is reset to 0 below.
			TransmissionLossesWindowsNorth_20degree_kWh_a = WindowAreaNorth_m2 * AverageU_Value_WindowNorth_W_m2K * HeatingDegreeHours;
			TransmissionLossesWindowsEast_20degree_kWh_a = WindowAreaEast_m2 * AverageU_Value_WindowEast_W_m2K * HeatingDegreeHours;
			TransmissionLossesWindowsSouth_20degree_kWh_a = WindowAreaSouth_m2 * AverageU_Value_WindowSouth_W_m2K * HeatingDegreeHours;
			TransmissionLossesWindowsWest_20degree_kWh_a = WindowAreaWest_m2 * AverageU_Value_WindowWest_W_m2K * HeatingDegreeHours;
			TransmissionLossesWindowsHorizontal_20degree_kWh_a = WindowAreaHorizontal_m2 * AverageU_Value_WindowHorizontal_W_m2K * HeatingDegreeHours;


			if (double.IsNaN(TransmissionLossesWindowsNorth_20degree_kWh_a))
			{
				TransmissionLossesWindowsNorth_20degree_kWh_a = 0;
			}
			if (double.IsNaN(TransmissionLossesWindowsEast_20degree_kWh_a))
			{
				TransmissionLossesWindowsEast_20degree_kWh_a = 0;
			}
			if (double.IsNaN(TransmissionLossesWindowsSouth_20degree_kWh_a))
			{
				TransmissionLossesWindowsSouth_20degree_kWh_a = 0;
			}
			if (double.IsNaN(TransmissionLossesWindowsWest_20degree_kWh_a))
			{
				TransmissionLossesWindowsWest_20degree_kWh_a = 0;
			}
			if (double.IsNaN(TransmissionLossesWindowsHorizontal_20degree_kWh_a))
			{
				TransmissionLossesWindowsHorizontal_20degree_kWh_a = 0;
			}

			// Scales each direction by the ratio of corrected to uncorrected degree hours; a ratio
			// of 1.1 raises the losses by 10 %.
			TransmissionLossesWindowsNorth_kWh_a = TransmissionLossesWindowsNorth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
			TransmissionLossesWindowsEast_kWh_a = TransmissionLossesWindowsEast_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
			TransmissionLossesWindowsSouth_kWh_a = TransmissionLossesWindowsSouth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
			TransmissionLossesWindowsWest_kWh_a = TransmissionLossesWindowsWest_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
			TransmissionLossesWindowsHorizontal_kWh_a = TransmissionLossesWindowsHorizontal_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;

			// The total is built from the 20-degree figures above.
			TransmissionLossesWindowsTotal_kWh_a = TransmissionLossesWindowsNorth_20degree_kWh_a + TransmissionLossesWindowsEast_20degree_kWh_a + TransmissionLossesWindowsSouth_20degree_kWh_a + TransmissionLossesWindowsWest_20degree_kWh_a + TransmissionLossesWindowsHorizontal_20degree_kWh_a;
			
			
			// Sums each window's annual result, which is radiation times glazing area, by
			// orientation code.
			AverageGlobalRadiationWindowNorth_kWh_m2a = 0;
			AverageGlobalRadiationWindowEast_kWh_m2a = 0;
			AverageGlobalRadiationWindowSouth_kWh_m2a = 0;
			AverageGlobalRadiationWindowWest_kWh_m2a = 0;
			AverageGlobalRadiationWindowHorizontal_kWh_m2a = 0;

			for (int i = 0; i < window.Count; i++)
			{
				if (window[i].Orientation == 1)
				{
					AverageGlobalRadiationWindowNorth_kWh_m2a += window[i].AnnualMethod_Result;
				}
				if (window[i].Orientation == 2)
				{
					AverageGlobalRadiationWindowEast_kWh_m2a += window[i].AnnualMethod_Result;
				}
				if (window[i].Orientation == 4)
				{
					AverageGlobalRadiationWindowSouth_kWh_m2a += window[i].AnnualMethod_Result;
				}
				if (window[i].Orientation == 3)
				{
					AverageGlobalRadiationWindowWest_kWh_m2a += window[i].AnnualMethod_Result;
				}
				if (window[i].Orientation == 0)
				{
					AverageGlobalRadiationWindowHorizontal_kWh_m2a += window[i].AnnualMethod_Result;
				}
			}

			// Dividing by glazing area gives the area-weighted mean radiation. South windows of 2
			// m² at 380 and 1 m² at 350 give (760 + 350) / 3 = 370. A direction without glazing
			// takes that direction's annual sum instead.
			if (GlazingAreaNorth_m2 > 0)
			{
				AverageGlobalRadiationWindowNorth_kWh_m2a /= GlazingAreaNorth_m2;
			}
			else
			{
				AverageGlobalRadiationWindowNorth_kWh_m2a = GlobalRadiationCardPoints_North_Total_kWh_m2a;
			}

			if (GlazingAreaEast_m2 > 0)
			{
				AverageGlobalRadiationWindowEast_kWh_m2a /= GlazingAreaEast_m2;
			}
			else
			{
				AverageGlobalRadiationWindowEast_kWh_m2a = GlobalRadiationCardPoints_East_Total_kWh_m2a;
			}
			if (GlazingAreaSouth_m2 > 0)
			{
				AverageGlobalRadiationWindowSouth_kWh_m2a /= GlazingAreaSouth_m2;
			}
			else
			{
				AverageGlobalRadiationWindowSouth_kWh_m2a = GlobalRadiationCardPoints_South_Total_kWh_m2a;
			}

			if (GlazingAreaWest_m2 > 0)
			{
				AverageGlobalRadiationWindowWest_kWh_m2a /= GlazingAreaWest_m2;
			}
			else
			{
				AverageGlobalRadiationWindowWest_kWh_m2a = GlobalRadiationCardPoints_West_Total_kWh_m2a;
			}
			if (GlazingAreaHorizontal_m2 > 0)
			{
				AverageGlobalRadiationWindowHorizontal_kWh_m2a /= GlazingAreaHorizontal_m2;
			}
			else
			{
				AverageGlobalRadiationWindowHorizontal_kWh_m2a = GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a;
			}

			// Local short names for the directional reduction factors used in the gain products.
			double Fs_Window_North = ReductionFactorSolarRadiation_Window_North;
			double Fs_Window_East = ReductionFactorSolarRadiation_Window_East;
			double Fs_Window_South = ReductionFactorSolarRadiation_Window_South;
			double Fs_Window_West = ReductionFactorSolarRadiation_Window_West;
			double Fs_Window_Horizontal = ReductionFactorSolarRadiation_Window_Horizontal;

			// Because Fs already contains the glazing fraction, Fs × window area equals shading ×
			// dirt × incidence × glazing area. That product is multiplied by mean radiation and
			// mean g-value.
			HeatGainsSolarRadiationWindowsNorth_kWh_a = Fs_Window_North * WindowAreaNorth_m2 * AverageGlobalRadiationWindowNorth_kWh_m2a * G_ValueWindowNorth;
			HeatGainsSolarRadiationWindowsEast_kWh_a = Fs_Window_East * WindowAreaEast_m2 * AverageGlobalRadiationWindowEast_kWh_m2a * G_ValueWindowEast;
			HeatGainsSolarRadiationWindowsSouth_kWh_a = Fs_Window_South * WindowAreaSouth_m2 * AverageGlobalRadiationWindowSouth_kWh_m2a * G_ValueWindowSouth;
			HeatGainsSolarRadiationWindowsWest_kWh_a = Fs_Window_West * WindowAreaWest_m2 * AverageGlobalRadiationWindowWest_kWh_m2a * G_ValueWindowWest;
			HeatGainsSolarRadiationWindowsHorizontal_kWh_a = Fs_Window_Horizontal * WindowAreaHorizontal_m2 * AverageGlobalRadiationWindowHorizontal_kWh_m2a * G_ValueWindowHorizontal;

			// An empty direction can yield NaN through its g-value, so such gains are reset to 0
			// before the total.
			if (double.IsNaN(HeatGainsSolarRadiationWindowsNorth_kWh_a))
			{
				HeatGainsSolarRadiationWindowsNorth_kWh_a = 0;
			}
			if (double.IsNaN(HeatGainsSolarRadiationWindowsEast_kWh_a))
			{
				HeatGainsSolarRadiationWindowsEast_kWh_a = 0;
			}
			if (double.IsNaN(HeatGainsSolarRadiationWindowsSouth_kWh_a))
			{
				HeatGainsSolarRadiationWindowsSouth_kWh_a = 0;
			}
			if (double.IsNaN(HeatGainsSolarRadiationWindowsWest_kWh_a))
			{
				HeatGainsSolarRadiationWindowsWest_kWh_a = 0;
			}
			if (double.IsNaN(HeatGainsSolarRadiationWindowsHorizontal_kWh_a))
			{
				HeatGainsSolarRadiationWindowsHorizontal_kWh_a = 0;
			}

			HeatGainsSolarRadiationWindowsTotal_kWh_a = HeatGainsSolarRadiationWindowsNorth_kWh_a + HeatGainsSolarRadiationWindowsEast_kWh_a + HeatGainsSolarRadiationWindowsSouth_kWh_a + HeatGainsSolarRadiationWindowsWest_kWh_a + HeatGainsSolarRadiationWindowsHorizontal_kWh_a;

			// Clears the per-condition direction sums, so that windows from an earlier call are
			// not counted again.
			for (int j = 0; j < CountClimateConditions; j++)
			{
				RadiationNorthMonthly[j] = 0;
				RadiationEastMonthly[j] = 0;
				RadiationSouthMonthly[j] = 0;
				RadiationWestMonthly[j] = 0;
				RadiationHorizontalMonthly[j] = 0;
			}
			
			// Adds each window's per-condition result, radiation times glazing area, into its
			// direction by orientation code.
			for (int i = 0; i < window.Count; i++)
			{
				for (int j = 0; j < CountClimateConditions; j++)
				{
					if (window[i].Orientation == 1)
					{
						RadiationNorthMonthly[j] += window[i].MonthlyMethod_Result[j];
					}
					if (window[i].Orientation == 2)
					{
						RadiationEastMonthly[j] += window[i].MonthlyMethod_Result[j];
					}
					if (window[i].Orientation == 4)
					{
						RadiationSouthMonthly[j] += window[i].MonthlyMethod_Result[j];
					}
					if (window[i].Orientation == 3)
					{
						RadiationWestMonthly[j] += window[i].MonthlyMethod_Result[j];
					}
					if (window[i].Orientation == 0)
					{
						RadiationHorizontalMonthly[j] += window[i].MonthlyMethod_Result[j];
					}
				}
			}

			// Divides each sum by the direction's glazing area to get the area-weighted mean. With
			// no glazing the sum is 0, so 0/0 gives NaN, and the raw radiation input for that
			// condition is used instead.
			for (int j = 0; j < CountClimateConditions; j++)
			{
				RadiationNorthMonthly[j] /= GlazingAreaNorth_m2;

				if (double.IsNaN(RadiationNorthMonthly[j]))
				{
					RadiationNorthMonthly[j] = GlobalRadiation_North[j];
				}
				RadiationEastMonthly[j] /= GlazingAreaEast_m2;
				if (double.IsNaN(RadiationEastMonthly[j]))
				{
					RadiationEastMonthly[j] = GlobalRadiation_East[j];
				}
				RadiationSouthMonthly[j] /= GlazingAreaSouth_m2;
				if (double.IsNaN(RadiationSouthMonthly[j]))
				{
					RadiationSouthMonthly[j] = GlobalRadiation_South[j];
				}
				RadiationWestMonthly[j] /= GlazingAreaWest_m2;
				if (double.IsNaN(RadiationWestMonthly[j]))
				{
					RadiationWestMonthly[j] = GlobalRadiation_West[j];
				}
				RadiationHorizontalMonthly[j] /= GlazingAreaHorizontal_m2;
				if (double.IsNaN(RadiationHorizontalMonthly[j]))
				{
					RadiationHorizontalMonthly[j] = GlobalRadiation_Horizontal[j];
				}
			}
		}
	}
} // end of namespace passive
