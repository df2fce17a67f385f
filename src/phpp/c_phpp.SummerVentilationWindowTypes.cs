/*
 * Estimates summer window-ventilation airflow and solar shading reduction factors for windows. The
 * c_SummerVentilation constructor takes two window groups and computes, for each, thermal and
 * wind-driven flows in m³/h for fully opened and for tilted sashes, plus a cross-ventilation flow
 * between the groups. The result is the larger of cross and single-sided flow, turned into an
 * air-change share. c_window.calc_shading_intern derives glazing size from the rough opening and
 * frame widths, then builds horizon, reveal and overhang factors from latitude-dependent
 * coefficient fits. It interpolates these between the four cardinal directions and between the two
 * inclination extremes, and multiplies them into a total factor.
 */
using System;
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {
        public partial class c_SummerVentilation
        {
            //Constants
            public double Erdbeschleunigung = 9.81;
			/// <summary>
			/// Absolute reference temperature in kelvin; every thermal term divides the temperature
			/// difference by it inside a square root.
			/// </summary>
			public double Mittlere_Temperatur = 298;	// 25 °C
			public double dimensionslose_Volumenstromrate_Windantrieb = 0.02;
			/// <summary>
			/// Scales the side strips of a tilted sash, both in its opening area and in the
			/// width-to-height ratio used for the neutral-plane height.
			/// </summary>
			public double fDreieck_bei_Kippfenster = 0.7;
			/// <summary>
			/// Coefficient multiplying every thermal flow and both cross-ventilation flows; the
			/// wind-only single-sided flows use the dimensionless wind rate instead.
			/// </summary>
			public double Variable_C = 0.61;
			/// <summary>
			/// Used only under the square root of the cross-ventilation wind flow.
			/// </summary>
			public double Variable_Dc = 0.3;

            /// <summary>
            /// All results are computed once, in this constructor; changing the public constants or
            /// input fields afterwards does not recompute anything.
            /// </summary>
            public c_SummerVentilation(double BuildingVolume_m3_, double FractionOfOpeningDuraion_, double TemperatureDifferenceInteriorExterior_K_, double WindVelocity_m_s_, double QuantityWindows_Group1_, double ClearWidth_Group1_m_, double ClearHeight_Group1_m_, int Check_TiltingWindows_Group1_, double OpeningWidthForTiltingWindows_Group1_m_, double QuantityWindows_Group2_, double ClearWidth_Group2_m_, double ClearHeight_Group2_m_, int Check_TiltingWindows_Group2_, double OpeningWidthForTiltingWindows_Group2_m_, double DifferenceInHeightToWindowGroup1_m_)
            {
                BuildingVolume_m3 = BuildingVolume_m3_;
                FractionOfOpeningDuration = FractionOfOpeningDuraion_;
                TemperatureDifferenceInteriorExteriour_K = TemperatureDifferenceInteriorExterior_K_;
                WindVelocity_m_s = WindVelocity_m_s_;
                QuantityWindows_Group1 = QuantityWindows_Group1_;
                ClearHeight_Group1_m = ClearHeight_Group1_m_;
				ClearWidth_Group1_m = ClearWidth_Group1_m_;
                Check_TiltingWindows_Group1 = Check_TiltingWindows_Group1_;
				OpeningWidthForTiltingWindows_Group1_m = OpeningWidthForTiltingWindows_Group1_m_;
                QuantityWindows_Group2 = QuantityWindows_Group2_;
                ClearWidth_Group2_m = ClearWidth_Group2_m_;
                ClearHeight_Group2_m = ClearHeight_Group2_m_;
                Check_TiltingWindows_Group2 = Check_TiltingWindows_Group2_;
                OpeningWidthForTiltingWindowsGroup2_m = OpeningWidthForTiltingWindows_Group2_m_;
                DifferenceInHeightToWindowGroup1_m = DifferenceInHeightToWindowGroup1_m_;
		
                // Instance field initializers run before the constructor body, so the constants
                // above are set here. Example: a 1.0 m × 1.2 m sash gives 1.2 m², and with 4 K and
                // 1 m/s the lines below yield a thermal flow of about 349 m³/h, a wind flow of
                // 86.4 m³/h and a combined flow of about 360 m³/h per window.
                lichter_Querschnitt_Dreh_1 = ClearWidth_Group1_m * ClearHeight_Group1_m;
                // The factor 3600 turns a per-second flow into a per-hour flow. A negative
                // temperature difference makes the square root return NaN, which the check below
                // turns into zero.
                Volumenstrom_therm_Antrieb_Dreh_1 = (1.0 / 3.0) * Variable_C * lichter_Querschnitt_Dreh_1 * Math.Sqrt( Erdbeschleunigung * ClearHeight_Group1_m * TemperatureDifferenceInteriorExteriour_K / Mittlere_Temperatur) * 3600;
                Volumenstrom_Windantrieb_Dreh_1 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Dreh_1 * WindVelocity_m_s * 3600;
                // Thermal and wind contributions are combined as the root of their sum of squares,
                // not added, and then multiplied by the number of windows in the group.
                Gesamt_Volumenstrom_Dreh_1 = QuantityWindows_Group1 * Math.Sqrt( Math.Pow(Volumenstrom_therm_Antrieb_Dreh_1, 2) + Math.Pow(Volumenstrom_Windantrieb_Dreh_1, 2) );
                // Any NaN from the lines above, such as a negative temperature difference, yields
                // zero flow instead of spreading NaN into the later comparisons and sums.
                if (Double.IsNaN(Gesamt_Volumenstrom_Dreh_1)) { Gesamt_Volumenstrom_Dreh_1 = 0; }

                // Tilt opening area is the width times the opening gap, plus the height times the
                // gap scaled by the 0.7 factor. Example: 1.0 m × 1.2 m with a 0.1 m gap gives 0.1
                // + 0.084 = 0.184 m².
                lichter_Querschnitt_Kipp_1 = ClearWidth_Group1_m * OpeningWidthForTiltingWindows_Group1_m + ClearHeight_Group1_m * OpeningWidthForTiltingWindows_Group1_m * fDreieck_bei_Kippfenster;
                Verhältnis_Breite_Höhe_Kipp_1 = ClearWidth_Group1_m / ClearHeight_Group1_m;
				// Ratio 1.0/1.2 ≈ 0.833 gives r/0.7 ≈ 1.19. The denominator becomes 1 + 1.19 +
				// 1.42 ≈ 3.61, so the relative height is exp(-0.37/3.61) ≈ 0.90. A zero height
				// makes the ratio infinite and the result exp(-0) = 1.
				rel_Höhe_neutrale_Ebene_Kipp_1 = Math.Exp((-0.37) / (1 + Verhältnis_Breite_Höhe_Kipp_1 / fDreieck_bei_Kippfenster + (Math.Pow((Verhältnis_Breite_Höhe_Kipp_1 / fDreieck_bei_Kippfenster), 2))));
                // The thermal term for a tilted sash grows with the clear height to the power 1.5
                // and with the neutral-plane value to the power 2.5. It also needs a non-negative
                // temperature difference, or it becomes NaN and is zeroed below.
                Volumenstrom_therm_Antrieb_Kipp_1 = (8.0 / 15.0) * Variable_C * OpeningWidthForTiltingWindows_Group1_m * fDreieck_bei_Kippfenster * Math.Sqrt( 2*Erdbeschleunigung / Mittlere_Temperatur ) * Math.Pow(rel_Höhe_neutrale_Ebene_Kipp_1,2.5) * Math.Pow(ClearHeight_Group1_m, 1.5) * Math.Sqrt( TemperatureDifferenceInteriorExteriour_K) * 3600;
                Volumenstrom_Windantrieb_Kipp_1 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Kipp_1 * WindVelocity_m_s * 3600;
                Gesamt_Volumenstrom_Kipp_1 = QuantityWindows_Group1 * Math.Sqrt( Math.Pow(Volumenstrom_therm_Antrieb_Kipp_1,2) + Math.Pow(Volumenstrom_Windantrieb_Kipp_1,2) );
                if (Double.IsNaN(Gesamt_Volumenstrom_Kipp_1)) { Gesamt_Volumenstrom_Kipp_1 = 0; }

                // Group 2 repeats the group 1 casement calculation with its own width, height and
                // count.
                lichter_Querschnitt_Dreh_2 = ClearWidth_Group2_m * ClearHeight_Group2_m;
                Volumenstrom_therm_Antrieb_Dreh_2 = (1.0 / 3.0) * Variable_C * lichter_Querschnitt_Dreh_2 * Math.Sqrt( Erdbeschleunigung * ClearHeight_Group2_m * TemperatureDifferenceInteriorExteriour_K / Mittlere_Temperatur) * 3600;
				Volumenstrom_Windantrieb_Dreh_2 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Dreh_2 * WindVelocity_m_s * 3600;
				Gesamt_Volumenstrom_Dreh_2 = QuantityWindows_Group2 * Math.Sqrt( Math.Pow(Volumenstrom_therm_Antrieb_Dreh_2, 2) + Math.Pow(Volumenstrom_Windantrieb_Dreh_2, 2) );
                if (Double.IsNaN(Gesamt_Volumenstrom_Dreh_2)) { Gesamt_Volumenstrom_Dreh_2 = 0; }

                // Group 2 tilt calculation, identical in form to group 1.
                lichter_Querschnitt_Kipp_2 = ClearWidth_Group2_m * OpeningWidthForTiltingWindowsGroup2_m + ClearHeight_Group2_m * OpeningWidthForTiltingWindowsGroup2_m * fDreieck_bei_Kippfenster;
                Verhältnis_Breite_Höhe_Kipp_2 = ClearWidth_Group2_m / ClearHeight_Group2_m;
				rel_Höhe_neutrale_Ebene_Kipp_2 = Math.Exp( (-0.37) / (1 + Verhältnis_Breite_Höhe_Kipp_2 / fDreieck_bei_Kippfenster + (Math.Pow((Verhältnis_Breite_Höhe_Kipp_2 / fDreieck_bei_Kippfenster), 2))) );
				Volumenstrom_therm_Antrieb_Kipp_2 = (8.0/15.0) * Variable_C * OpeningWidthForTiltingWindowsGroup2_m * fDreieck_bei_Kippfenster * Math.Sqrt( 2*Erdbeschleunigung / Mittlere_Temperatur ) * Math.Pow(rel_Höhe_neutrale_Ebene_Kipp_2, 2.5) * Math.Pow(ClearHeight_Group2_m, 1.5) * Math.Sqrt( TemperatureDifferenceInteriorExteriour_K) * 3600;
				Volumenstrom_Windantrieb_Kipp_2 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Kipp_2 * WindVelocity_m_s * 3600;
				Gesamt_Volumenstrom_Kipp_2 = QuantityWindows_Group2 * Math.Sqrt( Math.Pow(Volumenstrom_therm_Antrieb_Kipp_2,2) + Math.Pow(Volumenstrom_Windantrieb_Kipp_2, 2) );
                if (Double.IsNaN(Gesamt_Volumenstrom_Kipp_2)) { Gesamt_Volumenstrom_Kipp_2 = 0; }

				// querlüftung berechnen
				if (Check_TiltingWindows_Group1 == 1) {
					// Only the value 1 selects the tilted-sash area; any other flag value falls
					// back to the fully opened area.
					Fläche_Fenster_1 = QuantityWindows_Group1 * lichter_Querschnitt_Kipp_1;
				} else {
					Fläche_Fenster_1 = QuantityWindows_Group1 * lichter_Querschnitt_Dreh_1;
				}

				if (Check_TiltingWindows_Group2 == 1) {
					Fläche_Fenster_2 = QuantityWindows_Group2 * lichter_Querschnitt_Kipp_2;
				} else {
					Fläche_Fenster_2 = QuantityWindows_Group2 * lichter_Querschnitt_Dreh_2;
				}

				// The two group areas are combined in series: two 1.2 m² areas give 1.2/√2 ≈ 0.85
				// m². If either area is zero, 1/0² is infinite, so the effective area and the
				// cross flows become zero.
				wirksame_Fläche = 1 / Math.Sqrt( 1 / Math.Pow(Fläche_Fenster_1,2) + 1 / Math.Pow(Fläche_Fenster_2,2) );
				// Driven by the height difference between the groups; a negative product under the
				// root gives NaN here, and the NaN is not cleared.
				Volumenstrom_therm_Antrieb_Quer = Variable_C * wirksame_Fläche * Math.Sqrt( 2 * Erdbeschleunigung * TemperatureDifferenceInteriorExteriour_K * DifferenceInHeightToWindowGroup1_m / Mittlere_Temperatur ) * 3600;
                // The wind part of cross flow scales linearly with the effective area and the wind
                // speed, with √0.3 ≈ 0.548 as a fixed factor.
                Volumenstrom_Windantrieb_Quer = Variable_C * wirksame_Fläche * Math.Sqrt(Variable_Dc) * WindVelocity_m_s * 3600;
				Gesamt_Volumenstrom_Quer = Math.Sqrt( Math.Pow(Volumenstrom_therm_Antrieb_Quer,2) + Math.Pow(Volumenstrom_Windantrieb_Quer,2) );

				// einseitige Lüftung
				if (Check_TiltingWindows_Group1 == 1) {
					// The single-sided flow of each group follows the same tilt flag as its
					// cross-ventilation area, so both use the same opening type.
					Volumenstrom_einseitige_Lüftung_1 = Gesamt_Volumenstrom_Kipp_1;
				} else {
					Volumenstrom_einseitige_Lüftung_1 = Gesamt_Volumenstrom_Dreh_1;
				}

				if (Check_TiltingWindows_Group2 == 1) {
					Volumenstrom_einseitige_Lüftung_2 = Gesamt_Volumenstrom_Kipp_2;
				} else {
					Volumenstrom_einseitige_Lüftung_2 = Gesamt_Volumenstrom_Dreh_2;
				}

				// The larger of the summed single-sided flows and the cross flow computed above is
				// used, as in calc_SummerVentilation. A NaN cross flow keeps the sum.
				Volumenstrom_Querlüftung = Volumenstrom_einseitige_Lüftung_1 + Volumenstrom_einseitige_Lüftung_2;
				if (Gesamt_Volumenstrom_Quer > Volumenstrom_Querlüftung) { Volumenstrom_Querlüftung = Gesamt_Volumenstrom_Quer; }
                // Flow divided by building volume gives air changes per hour, scaled by the share
                // of time the windows are open. Example: 720 m³/h in 300 m³ at 0.5 gives 1.2. A
                // zero volume gives infinity or NaN.
                Anteil_Luftwechsel = Volumenstrom_Querlüftung / BuildingVolume_m3 * FractionOfOpeningDuration;
            }

        }

        public partial class c_window
        {
            //Inputs
			public double GlazingWidth_m;
			public double GlazingHeight_m;
			/// <summary>
			/// NaN in this field or the horizontal distance means no horizon obstruction, and the
			/// horizon factor is then 1.
			/// </summary>
			public double HeightOfTheShadingObject_m;
			public double HorizontalDistanceOfShadingObject_m;
			/// <summary>
			/// NaN in the reveal depth or the edge distance means no reveal, and the reveal factor
			/// is then 1.
			/// </summary>
			public double WindowRevealDepth_m;
			public double DistanceFromGlazingEdgeToReveal_m;
			/// <summary>
			/// NaN in the overhang depth or its distance means no overhang, and the overhang factor
			/// is then 1.
			/// </summary>
			public double OverhangDepth_m;
			public double DistanceFromUpperGlazingEdgeToOverhang_m;
			public int AutomaticSetOverhang;
            /// <summary>
            /// NaN means no additional shading; otherwise it multiplies both the total factor and
            /// the WUFI factor.
            /// </summary>
            public double AdditionalShadingReductionFactor;

            //Calculated Output
			public double HorizontalShadingReductionFactor;
			public double ReductionFactorShading_Reveal;
			public double ReductionFactorShading_Overhang;
			public double ReductionFactors_Shading_Reveal;
			public double ReductionFactors_Shading_Overhang;
			/// <summary>
			/// Product of the horizon, reveal, overhang and, if given, additional factors. When no
			/// shading element is entered at all, it is a fixed value that depends on the version.
			/// </summary>
			public double ReductionFactorSolarRadiation_Shading_Total;

			public double SolarGain_kWh_a;
			public double SolarGainWithoutShading_kWh_a;
			/// <summary>
			/// Same product but without the overhang factor and multiplied by the dirt constant,
			/// except on the early-return path, where it equals the fixed total value.
			/// </summary>
			public double ReductionFactorForWUFI;

			public double ShadingReducedGlazingArea_m2;

			//Inputs
			public int QuantityWindwos;
			/// <summary>
			/// Azimuth in degrees; calc_shading_intern snaps it to a 90° quadrant and interpolates
			/// inside that quadrant.
			/// </summary>
			public double DeviationFromNorth_grad;
			/// <summary>
			/// Tilt in degrees. In each shading blend, 0 selects the unprimed fit and 90 the primed
			/// fit, with a cosine transition between them.
			/// </summary>
			public double InclinationFromHorizontal_grad;
			/// <summary>
			/// Not read by calc_shading_intern, which declares a local double of the same name that
			/// hides this field.
			/// </summary>
			public int Orientation;
			public double WindowRoughOpening_Width_m;
			public double WindowRoughOpening_Height_m;
			public int Check_Installation_Left;
			public int Check_Installation_Right;
			public int Check_Installation_Top;
			public int Check_Installation_Bottom;
			public double FrameWidthLeft_m;
			public double FrameWidthRight_m;
			public double FrameWidthTop_m;
			public double FrameWidthBottom_m;

			//Calculated Output
			private double FrameAreaLeft_m2;
			private double FrameAreaRight_m2;
			private double FrameAreaTop_m2;
			private double FrameAreaBottom_m2;
			private double FrameAreaTotal_m2;

			private double GlazingBorderLeft_m;
			private double GlazingBorderRight_m;
			private double GlazingBorderTop_m;
			private double GlazingBorderBottom_m;
			public double GlazingBorderTotal_m;

			private double FittingLengthLeft_m;
			private double FittingLengthRight_m;
			private double FittingLengthTop_m;
			private double FittingLengthBottom_m;

			public double FittingLengthTotal_m;
			public double FittingLengthGlazing_m;
			public double FittingLengthFrame_m;

			public double U_Value_Frame_Left_W_m2K;
			public double U_Value_Frame_Right_W_m2K;
			public double U_Value_Frame_Top_W_m2K;
			public double U_Value_Frame_Bottom_W_m2K;

			public double AverageU_Value_Frame_W_m2K;

			public double Psi_Frame_Left_W_mK;
			public double Psi_Frame_Right_W_mK;
			public double Psi_Frame_Top_W_mK;
			public double Psi_Frame_Bottom_W_mK;

			public double Average_Psi_Frame_W_mK;

			public double G_Value_prependicular;
			public double AverageU_Value_Glazing_W_m2K;

			public double Psi_Glazing_Left_W_mK;
			public double Psi_Glazing_Right_W_mK;
			public double Psi_Glazing_Top_W_mK;
			public double Psi_Glazing_Bottom_W_mK;

			public double AveragePsiGlazing_W_mK;

			public double WindowArea_m2;
			public double GlazingArea_m2;

			public double AverageU_Value_Window_W_m2K;

			//Windows
			//Calculation of Data Transfer
			//Solar Radiation
			public double GlazedFractionPerWindow;
			public double[] MonthlyMethod_Result = new double[15];
			public double AnnualMethod_B2;
			public double AnnualMethod_Esouth;
			public double AnnualMethod_Enorth;
			public double AnnualMethod_Ewest;
			public double AnnualMethod_Eeast;
			public double AnnualMethod_Result;

			public double TransmissionLosses_Monatsv_kWh_a;
			public double TransmissionLosses_kWh_a;
			public double TransmissionLosses_Cooling_kWh_a;

			public double AdditionalShadingReductionFactorSummer;
			public double ReductionFactorZforTemporarySunProtection;
			public double HorizontalShadingReductionFactorSummer;
			public double RevealShadingReductionFactorSummer;
			public double OverhangShadingReductionFactorSummer;
			public double ReductionFactors_Shading_Reveal_Summer;
			public double ReductionFactors_Shading_Overhang_Summer;
			public double ReductionFactors_Shading_Total_Summer;

			public double SolarGain_Summer_kWh_a;
			public double ShadingReducedGlazingArea_Summer_m2;
			public double SolarGainWithoutShading_Summer_kWh_a;

            /// <summary>
            /// Glazing size is the rough opening minus the frame on each side. Example: 1.23 m
            /// minus 0.12 m on each side gives 0.99 m.
            /// </summary>
            public void calc_pre_windows_shading()
            {
                GlazingWidth_m = WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m;
                GlazingHeight_m = WindowRoughOpening_Height_m - FrameWidthTop_m - FrameWidthBottom_m;
            }

            /// <summary>
            /// Recomputes the glazing size first, so it does not depend on calc_pre_windows_shading
            /// having run. Then it writes the horizon, reveal, overhang, total and WUFI fields in
            /// that order.
            /// </summary>
            public void calc_shading_intern(double Latitude_degree, double DirtWindowKonstant, int Choice_Version)
            {	
				GlazingWidth_m = WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m;
                GlazingHeight_m = WindowRoughOpening_Height_m - FrameWidthTop_m - FrameWidthBottom_m;

				/* shading factors due to horizontal shading */

				double a1;
				double a2;
				double a3;

				double a4;
				// Up to 90° latitude this coefficient grows with the square of latitude; above
				// that, the same constant is applied linearly.
				if (Latitude_degree <= 90.0) {
                    a4 = ((0.000640228 * Math.Pow(Latitude_degree, 2)) + 0.099820235);
                }
                else {
                    a4 = ((0.000640228 * Latitude_degree) + 0.099820235);
                }

				double a5;
				double a6;

				double a7;
				double a8;
				double a9;
				
				double a10;
                // Same split as above but with the fourth power of latitude up to 90°.
                if (Latitude_degree <= 90.0) {
                    a10 = ((0.00000025 * Math.Pow(Latitude_degree, 4)) + 0.662706637547369);
                }
                else {
                    a10 = ((0.00000025 * Latitude_degree) + 0.662706637547369);
                }

				double a11;
				double a12;

				// Each coefficient is a linear fit in latitude and feeds the horizon formulas
				// below.
				a1 = (0.011953348 * Latitude_degree) - 0.261997474816262;
				a2 = (0.001476536 * Latitude_degree) + 0.490848602110267;
				a3 = (-0.001307563 * Latitude_degree) + 0.883715765313206;
				a5 = (0.006396405 * Latitude_degree) + 0.276192962929448;
				a6 = (0.000563534880266871) * Latitude_degree + 0.470439231377277;
				a7 = -0.00153201574512703 * Latitude_degree + 0.151057659808709;
				a8 = 0.0010818 * Latitude_degree + 0.765554663395052;
				a9 = 0.001877231 * Latitude_degree + 0.534441295291319;
				a11 = -0.00957130780737305 * Latitude_degree - 0.686205976207173;
				a12 = 0.0050448489461194 * Latitude_degree - 1.65198750452646;

				/* Orientation */
				double Orientation = Math.Floor(DeviationFromNorth_grad % 360.0 / 90.0) * 90.0;

				// Obstruction height over distance. NaN, from 0/0 or a NaN input, becomes 1. A
				// zero distance with a positive height gives infinity, which drives each formula
				// to its limit coefficient.
				double FactorOnVornePsi;
				if (Double.IsNaN(HeightOfTheShadingObject_m/HorizontalDistanceOfShadingObject_m)) {
					FactorOnVornePsi = 1;
				} else {
					FactorOnVornePsi = HeightOfTheShadingObject_m/HorizontalDistanceOfShadingObject_m;
				}

				double FNordPsi;
				double FOstWestPsi;
				double FSuedPsi;

				// The local Orientation is the azimuth snapped down to its quadrant: 200° gives
				// floor(2.22) × 90 = 180. A negative azimuth, such as -45, keeps its sign under %
				// and gives -90, which matches no branch and takes the last one. For the quadrant
				// start, 0 uses a3/a6, 180 uses a1/a4 and the rest use a2/a5.
				if (Orientation == 0) {
					// This form equals 1 when the ratio is 0 and falls toward a3 as the ratio
					// grows.
					FNordPsi = (a3 + ((1 - a3) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a6)));
				} else {
					if (Orientation == 180) {
						FNordPsi = (a1 + ((1 - a1) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a4)));
					} else {
						FNordPsi = (a2 + ((1 - a2) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a5)));
					}
				}

				// This value belongs to the quadrant end, start plus 90°. So 270 (end 360) uses
				// the set for 0, 90 (end 180) uses the set for 180, and 0 or 180 (ends 90 and 270)
				// use a2/a5.
				if (Orientation == 270) {
					FOstWestPsi = (a3 + ((1 - a3) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a6)));
				} else {
					if (Orientation == 90) {
						FOstWestPsi = (a1 + ((1 - a1) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a4)));
					} else {
						FOstWestPsi = (a2 + ((1 - a2) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a5)));
					}
				}
				
				// Cosine blend within the quadrant. At the quadrant start, cos 0 = 1 gives the
				// start value; at start plus 90°, cos 180° = -1 gives the end value; at 45° the
				// result is their mean.
				FSuedPsi = (FNordPsi + 0.5 * (FOstWestPsi - FNordPsi) * (1 - Math.Cos( 2 * (DeviationFromNorth_grad - Orientation) * ( Math.PI / 180) )));

				double FNordPrimePsi;
				double FOstWestPrimePsi;
				double FSuedPrimePsi;

				// The primed fit uses the same start and end mapping as above, with exponential
				// forms for 0 and for the other orientations and a power form for 180.
				if (Orientation == 0) {
					FNordPrimePsi = (a9 * Math.Exp(a12 * FactorOnVornePsi) + 1 - a9);
				} else {
					if (Orientation == 180) {
						FNordPrimePsi = (a7 + ((1 - a7) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a10)));
					} else {
						FNordPrimePsi = (a8 * Math.Exp(a11 * FactorOnVornePsi) + 1 - a8);
					}
				}
				

				if (Orientation == 270) {
					FOstWestPrimePsi = (a9 * Math.Exp(a12 * FactorOnVornePsi) + 1 - a9);
				} else {
					if (Orientation == 90) {
						FOstWestPrimePsi = (a7 + ((1 - a7) / Math.Pow((1 + (Math.Pow( FactorOnVornePsi, 2))), a10)));
					} else {
						FOstWestPrimePsi = (a8 * Math.Exp(a11 * FactorOnVornePsi) + 1 - a8);
					}
				}

				// Same quadrant blend as the unprimed value, applied to the primed fit.
				FSuedPrimePsi = (FNordPrimePsi + 0.5 * (FOstWestPrimePsi - FNordPrimePsi) * (1 - Math.Cos( 2 * (DeviationFromNorth_grad - Orientation) * ( Math.PI / 180) )));

				double FNeigungPsi;
				if (InclinationFromHorizontal_grad != 0) {
					// Only for non-zero inclination: one minus obstruction height over glazing
					// height, divided by |sin(inclination)|. It acts as a lower bound through the
					// Math.Max below; at zero inclination it is 0.
					FNeigungPsi =  1 - HeightOfTheShadingObject_m/GlazingHeight_m / ( Math.Abs (Math.Sin ( InclinationFromHorizontal_grad * 2 * Math.PI / 360 )));
				} else {
					FNeigungPsi = 0;
				}

				if (Double.IsNaN(HorizontalDistanceOfShadingObject_m) || Double.IsNaN(HeightOfTheShadingObject_m)) {
					HorizontalShadingReductionFactor = 1;
				} else {
					// Blends unprimed and primed by inclination, then takes the larger of that and
					// the inclination bound.
					HorizontalShadingReductionFactor = Math.Max( (FSuedPsi + 0.5 * (FSuedPrimePsi - FSuedPsi) * (1 - Math.Cos(2 * InclinationFromHorizontal_grad * Math.PI / 180))), FNeigungPsi);
				}

				/* shading factors due to reveal */

				double b1;
				double b2;
				double b3;
				
				double b4;

				double b5;
				double b6;

				double b7;
				double b8;
				double b9;

				double b10;

				double b11;
				double b12;

				// Latitude-linear coefficients for the reveal fits. Each fit has the form
				// k·exp(m·x) + 1 − k, which equals 1 at zero depth.
				b1 = (-0.000548191259914231 * Latitude_degree) + 0.813773753758032;
				b2 = (-0.000559230731724178 * Latitude_degree) + 0.863835221331147;
				b3 = (-0.000548194514558827 * Latitude_degree) + 0.813773897999169;
				b4 = (0.0000979905599279955 * Latitude_degree) - 0.500894234193539;
				b5 = (-0.00382839962819625 * Latitude_degree) - 0.262761285320971;
				b6 = (-0.0125735366194708 * Latitude_degree) - 0.131861390330435;
				b7 = (-0.00382839901133923 * Latitude_degree) - 0.262761071598218;
				b8 = (0.0011986235440835 * Latitude_degree) + 0.792233903204906;
				b9 = (0.00074864673774939 * Latitude_degree) + 0.77101492134979;
				b10 = (0.000212171750775148 * Latitude_degree) + 0.605894803153134;
				b11 = (0.00579924199263709) * Latitude_degree - 0.547245303946401;
				b12 = (-0.00508428291158786) * Latitude_degree - 0.293059757391089;

				// Reveal depth over half the glazing width plus the edge distance. Example: 0.2 /
				// (0.5 + 0.1) ≈ 0.33.
				double FactorInsetPsiW = WindowRevealDepth_m / ((0.5 * GlazingWidth_m) + DistanceFromGlazingEdgeToReveal_m);

				double FNordPsiW;
				double FOstWestPsiW;
				double FSuedPsiW;

				if (Orientation == 0) {
					// Quadrant-start mapping for the reveal: 0 uses b3/b7, 180 uses b1/b5, the
					// rest b2/b6.
					FNordPsiW = (b3 * Math.Exp(b7 * FactorInsetPsiW) + 1 - b3);
				} else {
					if (Orientation == 180) {
						FNordPsiW = (b1 * Math.Exp(b5 * FactorInsetPsiW) + 1 - b1);
					} else {
						FNordPsiW = (b2 * Math.Exp(b6 * FactorInsetPsiW) + 1 - b2);
					}
				}

				// Quadrant-end mapping with the same shift as in the horizon section.
				if (Orientation == 270) {
					FOstWestPsiW = (b3 * Math.Exp(b7 * FactorInsetPsiW) + 1 - b3);
				} else {
					if (Orientation == 90) {
						FOstWestPsiW = (b1 * Math.Exp(b5 * FactorInsetPsiW) + 1 - b1);
					} else {
						FOstWestPsiW = (b2 * Math.Exp(b6 * FactorInsetPsiW) + 1 - b2);
					}
				}

				FSuedPsiW = (FNordPsiW + 0.5 * (FOstWestPsiW - FNordPsiW) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - Orientation) * (Math.PI / 180))));

				double FNordPrimePsiW;
				double FOstWestPrimePsiW;
				double FSuedPrimePsiW;

				// Primed reveal fits: 0 uses b10/b4, 180 uses b8/b11, the rest b9/b12.
				if (Orientation == 0) {
					FNordPrimePsiW = (b10 * Math.Exp(b4 * FactorInsetPsiW) + 1 - b10);
				} else {
					if (Orientation == 180) {
						FNordPrimePsiW = (b8 * Math.Exp(b11 * FactorInsetPsiW) + 1 - b8);
					} else {
						FNordPrimePsiW = (b9 * Math.Exp(b12 * FactorInsetPsiW) + 1 - b9);
					}
				}

				if (Orientation == 270) {
					FOstWestPrimePsiW = (b10 * Math.Exp(b4 * FactorInsetPsiW) + 1 - b10);
				} else {
					if (Orientation == 90) {
						FOstWestPrimePsiW = (b8 * Math.Exp(b11 * FactorInsetPsiW) + 1 - b8);
					} else {
						FOstWestPrimePsiW = (b9 * Math.Exp(b12 * FactorInsetPsiW) + 1 - b9);
					}
				}
				
				FSuedPrimePsiW = (FNordPrimePsiW + 0.5 * (FOstWestPrimePsiW - FNordPrimePsiW) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - Orientation) * (Math.PI / 180))));

				// The reveal factor must be stored here, before the overhang section below
				// overwrites these local variables.
				if (Double.IsNaN(DistanceFromGlazingEdgeToReveal_m) || Double.IsNaN(WindowRevealDepth_m)) {
					ReductionFactorShading_Reveal = 1;
				} else {
					ReductionFactorShading_Reveal = (FSuedPsiW + 0.5 * (FSuedPrimePsiW - FSuedPsiW) * ( 1 - Math.Cos(2 * InclinationFromHorizontal_grad * (Math.PI / 180))));
				}

				/* shading factors due to overhang */

				double c1;
				double c2;
				double c3;

				double c4;

				double c5;
				double c6;

				double c7;
				double c8;
				double c9;

				double c10;
				// Below or at 15° latitude this coefficient is quadratic in latitude; above that,
				// it is linear.
				if (Latitude_degree <= 15) {
                    c10 = (-0.0103544584915146 * Math.Pow(Latitude_degree, 2)) + 0.728350162102311;
                } else {
                    c10 = (0.00414650927632457 * Latitude_degree) + 0.515381428966415;
                }

				double c11;
				double c12;

				// Latitude-linear coefficients for the overhang fits, in the same exponential form
				// as the reveal.
				c1 = (0.00128372187819871 * Latitude_degree) + 0.145829537387147;
				c2 = (0.000100694323172943 * Latitude_degree) + 0.450066971969835;
				c3 = (-0.00122304950369906 * Latitude_degree) + 0.808786341077285;
				c4 = (-0.000015061032307406) * Latitude_degree - 0.418020571067008;
				c5 = (-0.00312842460334398) * Latitude_degree - 0.267285533457076;
				c6 = (-0.0135047348509267) * Latitude_degree - 0.0970189480467227;
				c7 = 0.00238513463275999 * Latitude_degree - 0.449635240525274;
				c8 = 0.00277041874537668 * (Latitude_degree) + 0.837446196222235;
				c9 = 0.00061611999516219 * (Latitude_degree) + 0.818195664644265;
				c11 = 0.00966608262962537 * Latitude_degree - 0.62097042489815;
				c12 = -0.000246448599783816 * Latitude_degree - 0.393434489390158;

				// Overhang depth over half the glazing height plus the gap above the glazing.
				// Example: 0.5 / (0.6 + 0.2) = 0.625.
				double FactorVorsprungPsiW = OverhangDepth_m / ((0.5 * GlazingHeight_m) + DistanceFromUpperGlazingEdgeToOverhang_m);

				// Reuses the reveal locals; only the coefficient sets differ. For the start, 0
				// uses c3/c6, 180 uses c1/c4, the rest c2/c5.
				if (Orientation == 0) {
					FNordPsiW = (c3 * Math.Exp(c6 * FactorVorsprungPsiW) + 1 - c3);
				} else {
					if (Orientation == 180) {
						FNordPsiW = (c1 * Math.Exp(c4 * FactorVorsprungPsiW) + 1 - c1);
					} else {
						FNordPsiW = (c2 * Math.Exp(c5 * FactorVorsprungPsiW) + 1 - c2);
					}
				}

				if (Orientation == 270) {
					FOstWestPsiW = (c3 * Math.Exp(c6 * FactorVorsprungPsiW) + 1 - c3);
				} else {
					if (Orientation == 90) {
						FOstWestPsiW = (c1 * Math.Exp(c4 * FactorVorsprungPsiW) + 1 - c1);
					} else {
						FOstWestPsiW = (c2 * Math.Exp(c5 * FactorVorsprungPsiW) + 1 - c2);
					}
				}

				FSuedPsiW = (FNordPsiW + 0.5 * (FOstWestPsiW - FNordPsiW) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - Orientation) * (Math.PI / 180))));

				// Primed overhang fits: 0 uses c10/c12, 180 uses c8/c11, the rest c9/c7.
				if (Orientation == 0) {
					FNordPrimePsiW = (c10 * Math.Exp(c12 * FactorVorsprungPsiW) + 1 - c10);
				} else {
					if (Orientation == 180) {
						FNordPrimePsiW = (c8 * Math.Exp(c11 * FactorVorsprungPsiW) + 1 - c8);
					} else {
						FNordPrimePsiW = (c9 * Math.Exp(c7 * FactorVorsprungPsiW) + 1 - c9);
					}
				}

				if (Orientation == 270) {
					FOstWestPrimePsiW = (c10 * Math.Exp(c12 * FactorVorsprungPsiW) + 1 - c10);
				} else {
					if (Orientation == 90) {
						FOstWestPrimePsiW = (c8 * Math.Exp(c11 * FactorVorsprungPsiW) + 1 - c8);
					} else {
						FOstWestPrimePsiW = (c9 * Math.Exp(c7 * FactorVorsprungPsiW) + 1 - c9);
					}
				}
				
				FSuedPrimePsiW = (FNordPrimePsiW + 0.5 * (FOstWestPrimePsiW - FNordPrimePsiW) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - Orientation) * (Math.PI / 180))));

				// As with the other elements, any missing input in the pair makes this factor
				// neutral.
				if (Double.IsNaN(DistanceFromUpperGlazingEdgeToOverhang_m) || Double.IsNaN(OverhangDepth_m)) {
					ReductionFactorShading_Overhang = 1;
				} else {
					ReductionFactorShading_Overhang = (FSuedPsiW + 0.5 * (FSuedPrimePsiW - FSuedPsiW) * ( 1 - Math.Cos(2 * InclinationFromHorizontal_grad * (Math.PI / 180))));
				}

				/* shading factors overall */
				if (Double.IsNaN(AdditionalShadingReductionFactor)) {
					// Leaves early only when the additional factor and at least one input of every
					// element pair are NaN, so every partial factor is 1.
					if (Double.IsNaN(HeightOfTheShadingObject_m) || Double.IsNaN(HorizontalDistanceOfShadingObject_m)) {
						if (Double.IsNaN(OverhangDepth_m) || Double.IsNaN(DistanceFromUpperGlazingEdgeToOverhang_m)) {
							if (Double.IsNaN(DistanceFromGlazingEdgeToReveal_m) || Double.IsNaN(WindowRevealDepth_m)) {
								// Version 2 and above assumes 0.75 when nothing is entered; older
								// versions assume 1. Here the WUFI factor gets the same value,
								// without the dirt constant.
								if (Choice_Version >= 2) {
									ReductionFactorSolarRadiation_Shading_Total = 0.75;
									
									//Setze WUFI-Faktor, wenn kein Verschattungselement
                                    ReductionFactorForWUFI = 0.75;
									return;
								} else {
									ReductionFactorSolarRadiation_Shading_Total = 1;

									//Setze WUFi Faktor, wenn kein Verschattungselement verwendet wird
                                    ReductionFactorForWUFI = 1;
									return;
								}
							}
						}
					}
				}

				// Without an additional factor, the total is the product of the three element
				// factors. The WUFI factor leaves out the overhang and multiplies by the dirt
				// constant instead.
				if (Double.IsNaN(AdditionalShadingReductionFactor)) {
					ReductionFactorSolarRadiation_Shading_Total = 1 * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * ReductionFactorShading_Overhang;

					//Setze WUFI-Faktor, falls keine zusätzliche Verschattung
                    ReductionFactorForWUFI = 1 * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * DirtWindowKonstant;
				} else {
					// With an additional factor, that factor also multiplies both products.
					ReductionFactorSolarRadiation_Shading_Total = AdditionalShadingReductionFactor * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * ReductionFactorShading_Overhang;

					//Setze WUFI-Faktor mit zusätzlicher Verschattung
                    ReductionFactorForWUFI = AdditionalShadingReductionFactor * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * DirtWindowKonstant;
				}
			}

        }

	


    }
}
