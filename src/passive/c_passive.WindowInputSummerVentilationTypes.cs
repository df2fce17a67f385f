/*
 * Handles window input and summer ventilation airflow for the passive model.
 * change_window_parameter fills in missing per-side frame and glazing inputs, limits the frame
 * widths to the rough opening, and derives areas, edge lengths, a glazed fraction and an
 * area-weighted window U-value. The other c_window setters store shading, temporary sun protection
 * and cooling multipliers. set_shading_PHcalc reads the frame widths that change_window_parameter
 * stores, so its defaults follow whichever call ran last. c_SummerVentilation does all its work in
 * its constructor, turning two window groups' opening geometry, temperature difference and wind
 * into an air change share, while c_CompactUnit and c_CoolingDistribution only hold serializable
 * settings.
 */
using System;
using passive;

namespace passive
{
    public partial class c_passive
    {
        public partial class c_window
        {
            /// <summary>
            /// Sets every per-side frame and glazing value, then recomputes all derived geometry
            /// and the window U-value in one pass. It reads WindowRoughOpening_Width_m,
            /// WindowRoughOpening_Height_m and QuantityWindwos, so those must already hold the
            /// opening size and count. A NaN right, top or bottom argument is replaced from a
            /// neighbouring side. The left values, the glazing U-value and the g-value have no
            /// fallback.
            /// </summary>
            public void change_window_parameter(double FrameWidthLeft_m_, double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_, double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_, double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_, double Psi_Frame_Bottom_W_mK_, double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_, double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_, int Check_Installation_Left_, int Check_Installation_Right_, int Check_Installation_Top_, int Check_Installation_Bottom_)
            {
                            // Missing sides cascade: right copies left, top copies right and
                            // bottom copies top, so a single left value can fill all four sides.
                            // For example, left 0.12, right NaN, top 0.09 and bottom NaN give
                            // 0.12, 0.12, 0.09, 0.09. The defaults are applied before the opening
                            // check below, so a defaulted width can still be halved there.
                            FrameWidthLeft_m = FrameWidthLeft_m_;

                            if ((double.IsNaN(FrameWidthRight_m_))) //no right frame entered
                            {
                                FrameWidthRight_m = FrameWidthLeft_m;
                            }
                            else
                            {
                                FrameWidthRight_m = FrameWidthRight_m_;
                            }

                            if ((double.IsNaN(FrameWidthTop_m_))) //no top frame entered
                            {
                                FrameWidthTop_m = FrameWidthRight_m;
                            }
                            else
                            {
                                FrameWidthTop_m = FrameWidthTop_m_;
                            }
                            if ((double.IsNaN(FrameWidthBottom_m_))) //no bottom frame entered
                            {
                                FrameWidthBottom_m = FrameWidthTop_m;
                            }
                            else
                            {
                                FrameWidthBottom_m = FrameWidthBottom_m_;
                            }



                            // If the side frames together are wider than the opening, both are set
                            // to half the opening and the error flag is set. For example, width
                            // 0.3 with frames 0.2 and 0.2 sums to 0.4, so each becomes 0.15 and
                            // the glazing width becomes 0. A NaN sum compares false, so NaN widths
                            // pass through unchanged.
                            if (((FrameWidthLeft_m + FrameWidthRight_m) > WindowRoughOpening_Width_m) == true)
                            {
                                FrameWidthLeft_m = WindowRoughOpening_Width_m / 2;
                                FrameWidthRight_m = WindowRoughOpening_Width_m / 2;
                                ErrorInWindowArea = true;
                            }
                            // The same limit applies vertically, with top plus bottom checked
                            // against the opening height.
                            if (((FrameWidthTop_m + FrameWidthBottom_m) > WindowRoughOpening_Height_m) == true)
                            {
                                FrameWidthTop_m = WindowRoughOpening_Height_m / 2;
                                FrameWidthBottom_m = WindowRoughOpening_Height_m / 2;
                                ErrorInWindowArea = true;
                            }


                            // The frame U-values follow the same right, top, bottom cascade, so
                            // left 1.1 with the rest NaN gives 1.1 on every side.
                            U_Value_Frame_Left_W_m2K = U_Value_Frame_Left_W_m2K_;

                            if ((double.IsNaN(U_Value_Frame_Right_W_m2K_))) //no right U-value entered
                            {
                                U_Value_Frame_Right_W_m2K = U_Value_Frame_Left_W_m2K;
                            }
                            else
                            {
                                U_Value_Frame_Right_W_m2K = U_Value_Frame_Right_W_m2K_;
                            }

                            if ((double.IsNaN(U_Value_Frame_Top_W_m2K_))) //no top U-value entered
                            {
                                U_Value_Frame_Top_W_m2K = U_Value_Frame_Right_W_m2K;
                            }
                            else
                            {
                                U_Value_Frame_Top_W_m2K = U_Value_Frame_Top_W_m2K_;
                            }

                            if ((double.IsNaN(U_Value_Frame_Bottom_W_m2K_))) //no bottom U-value entered
                            {
                                U_Value_Frame_Bottom_W_m2K = U_Value_Frame_Top_W_m2K;
                            }
                            else
                            {
                                U_Value_Frame_Bottom_W_m2K = U_Value_Frame_Bottom_W_m2K_;
                            }

                            // These installation psi values are later weighted by fitting length,
                            // so a side's psi only counts when that side's installation check is
                            // nonzero.
                            Psi_Frame_Left_W_mK = Psi_Frame_Left_W_mK_;

                            if ((double.IsNaN(Psi_Frame_Right_W_mK_))) //no right psi-value entered
                            {
                                Psi_Frame_Right_W_mK = Psi_Frame_Left_W_mK;
                            }
                            else
                            {
                                Psi_Frame_Right_W_mK = Psi_Frame_Right_W_mK_;
                            }

                            if ((double.IsNaN(Psi_Frame_Top_W_mK_))) //no top psi-value entered
                            {
                                Psi_Frame_Top_W_mK = Psi_Frame_Right_W_mK;
                            }
                            else
                            {
                                Psi_Frame_Top_W_mK = Psi_Frame_Top_W_mK_;
                            }

                            if ((double.IsNaN(Psi_Frame_Bottom_W_mK_))) //no bottom psi-value entered
                            {
                                Psi_Frame_Bottom_W_mK = Psi_Frame_Top_W_mK;
                            }
                            else
                            {
                                Psi_Frame_Bottom_W_mK = Psi_Frame_Bottom_W_mK_;
                            }


                            G_Value_prependicular = g_Value_vertical_;






                            AverageU_Value_Glazing_W_m2K = AverageU_Value_Glazing_W_m2K_;

                            // The glazing psi values are later weighted by glazing border length,
                            // so all four sides count whatever the installation checks are.
                            Psi_Glazing_Left_W_mK = Psi_Glazing_Left_W_mK_;

                            if ((double.IsNaN(Psi_Glazing_Right_W_mK_))) //no right psi-value entered
                            {
                                Psi_Glazing_Right_W_mK = Psi_Glazing_Left_W_mK;
                            }
                            else
                            {
                                Psi_Glazing_Right_W_mK = Psi_Glazing_Right_W_mK_;
                            }

                            if ((double.IsNaN(Psi_Glazing_Top_W_mK_))) //no top psi-value entered
                            {
                                Psi_Glazing_Top_W_mK = Psi_Glazing_Right_W_mK;
                            }
                            else
                            {
                                Psi_Glazing_Top_W_mK = Psi_Glazing_Top_W_mK_;
                            }

                            if ((double.IsNaN(Psi_Glazing_Bottom_W_mK_))) //no bottom psi-value entered
                            {
                                Psi_Glazing_Bottom_W_mK = Psi_Glazing_Top_W_mK;
                            }
                            else
                            {
                                Psi_Glazing_Bottom_W_mK = Psi_Glazing_Bottom_W_mK_;
                            }


                            // The installation checks are used below as plain multipliers of a
                            // side's length: 1 includes the full side, 0 drops it, and any other
                            // integer scales it.
                            Check_Installation_Left = Check_Installation_Left_;
                            Check_Installation_Right = Check_Installation_Right_;
                            Check_Installation_Top = Check_Installation_Top_;
                            Check_Installation_Bottom = Check_Installation_Bottom_;

                            // The side frames span only the height between the top and bottom
                            // frames, while the top and bottom span the full width, so each corner
                            // is counted once. For example, opening 1.2 by 1.5 with 0.1 frames
                            // gives 0.13 + 0.13 + 0.12 + 0.12 = 0.5 per window.
                            FrameAreaLeft_m2 = (WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m) * FrameWidthLeft_m;
                            FrameAreaRight_m2 = (WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m) * FrameWidthRight_m;
                            FrameAreaTop_m2 = (WindowRoughOpening_Width_m) * FrameWidthTop_m;
                            FrameAreaBottom_m2 = (WindowRoughOpening_Width_m) * FrameWidthBottom_m;
                            FrameAreaTotal_m2 = FrameAreaLeft_m2 + FrameAreaRight_m2 + FrameAreaTop_m2 + FrameAreaBottom_m2;

                            // These are per-window lengths of the glazing edge. The left and right
                            // equal the glass height and the top and bottom equal the glass width,
                            // so opening 1.2 by 1.5 with 0.1 frames gives 1.3, 1.3, 1.0 and 1.0, a
                            // total of 4.6.
                            GlazingBorderLeft_m = WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m;
                            GlazingBorderRight_m = GlazingBorderLeft_m;
                            GlazingBorderTop_m = WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m;
                            GlazingBorderBottom_m = GlazingBorderTop_m;
                            GlazingBorderTotal_m = GlazingBorderLeft_m + GlazingBorderRight_m + GlazingBorderTop_m +
                                                   GlazingBorderBottom_m;

                            // These are per-window installation lengths along the rough opening,
                            // scaled by each side's check value and not yet multiplied by the
                            // window count.
                            FittingLengthLeft_m = WindowRoughOpening_Height_m * Check_Installation_Left;
                            FittingLengthRight_m = WindowRoughOpening_Height_m * Check_Installation_Right;
                            FittingLengthTop_m = WindowRoughOpening_Width_m * Check_Installation_Top;
                            FittingLengthBottom_m = WindowRoughOpening_Width_m * Check_Installation_Bottom;
                            FittingLengthTotal_m = FittingLengthLeft_m + FittingLengthRight_m + FittingLengthTop_m +
                                                   FittingLengthBottom_m;



                            // All four glazing edges of every window are counted, whatever the
                            // installation checks. For example, 2 × (1.0 + 1.3) = 4.6 per window,
                            // or 9.2 for two windows.
                            FittingLengthGlazing_m =
                                QuantityWindwos * 2 * (WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m +
                                                       WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m);
                            // This is the same sum as FittingLengthTotal_m but multiplied by the
                            // window count. With all checks at 1 and opening 1.2 by 1.5, one
                            // window gives 5.4.
                            FittingLengthFrame_m =
                                QuantityWindwos * (WindowRoughOpening_Width_m * Check_Installation_Top +
                                                   WindowRoughOpening_Width_m * Check_Installation_Bottom +
                                                   WindowRoughOpening_Height_m * Check_Installation_Right +
                                                   WindowRoughOpening_Height_m * Check_Installation_Left);




                            // This is an area-weighted mean over per-window frame areas, so the
                            // window count does not change it. Equal side U-values of 1.0 give
                            // exactly 1.0. A zero total frame area divides by zero.
                            AverageU_Value_Frame_W_m2K =
                                (U_Value_Frame_Left_W_m2K * FrameAreaLeft_m2 + U_Value_Frame_Right_W_m2K * FrameAreaRight_m2 +
                                 U_Value_Frame_Top_W_m2K * FrameAreaTop_m2 + U_Value_Frame_Bottom_W_m2K * FrameAreaBottom_m2) /
                                FrameAreaTotal_m2;
                            // This is a length-weighted mean, so a side whose installation check
                            // is 0 has zero weight and its psi value drops out of the average.
                            Average_Psi_Frame_W_mK =
                                (Psi_Frame_Left_W_mK * FittingLengthLeft_m + Psi_Frame_Right_W_mK * FittingLengthRight_m +
                                 Psi_Frame_Top_W_mK * FittingLengthTop_m + Psi_Frame_Bottom_W_mK * FittingLengthBottom_m) /
                                FittingLengthTotal_m;
                            // When every installation check is 0 the division is 0/0. The NaN is
                            // replaced with 0 so that the U-value below stays finite.
                            if (double.IsNaN(Average_Psi_Frame_W_mK) == true)
                            {
                                Average_Psi_Frame_W_mK = 0;
                            }

                            // This is a length-weighted mean over the glazing borders. It becomes
                            // 0/0 only when the glass has no width and no height, which the next
                            // guard turns into 0.
                            AveragePsiGlazing_W_mK =
                                (Psi_Glazing_Left_W_mK * GlazingBorderLeft_m + Psi_Glazing_Right_W_mK * GlazingBorderRight_m +
                                 Psi_Glazing_Top_W_mK * GlazingBorderTop_m + Psi_Glazing_Bottom_W_mK * GlazingBorderBottom_m) /
                                GlazingBorderTotal_m;
                            if (double.IsNaN(AveragePsiGlazing_W_mK) == true)
                            {
                                AveragePsiGlazing_W_mK = 0;
                            }

                            // The window area includes the window count, so both it and the
                            // glazing area below are totals for all windows of this entry.
                            WindowArea_m2 = QuantityWindwos * WindowRoughOpening_Height_m * WindowRoughOpening_Width_m;
                            GlazingArea_m2 = QuantityWindwos * (WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m) *
                                             (WindowRoughOpening_Height_m - FrameWidthTop_m - FrameWidthBottom_m);
                            // Negative glass dimensions would give a negative area; the guard
                            // holds the area at zero instead.
                            if (GlazingArea_m2 < 0)
                            {
                                GlazingArea_m2 = 0;
                            }

                            // The total loss is divided by the total window area. For example,
                            // glazing U 0.7, frame U 1.0, glazing psi 0.04, installation psi 0.03,
                            // one window 1.2 by 1.5 with 0.1 frames: (0.91 + 0.5 + 0.184 + 0.162)
                            // / 1.8 ≈ 0.976.
                            AverageU_Value_Window_W_m2K =
                                (AverageU_Value_Glazing_W_m2K * GlazingArea_m2 +
                                 AverageU_Value_Frame_W_m2K * (WindowArea_m2 - GlazingArea_m2) +
                                 AveragePsiGlazing_W_mK * FittingLengthGlazing_m + Average_Psi_Frame_W_mK * FittingLengthFrame_m) /
                                WindowArea_m2;

                            // The window count cancels in this ratio. In the same example the
                            // fraction is 1.3 / 1.8 ≈ 0.722.
                            GlazedFractionPerWindow = GlazingArea_m2 / WindowArea_m2;

                            // Whenever the error flag is set, the glazed fraction is forced to
                            // zero whatever the computed glazing area is.
                            if (ErrorInWindowArea == true)
                            {
                                GlazedFractionPerWindow = 0;
                            }
                        }

            public void set_TemporarySunProtection(double ReductionFactorZforTemporarySunProtection_)
            {
                ReductionFactorZforTemporarySunProtection = ReductionFactorZforTemporarySunProtection_;
            }

            /// <summary>
            /// Stores the shading geometry as given, then fills missing values from the frame
            /// widths. It should therefore run after change_window_parameter, so that those widths
            /// are current.
            /// </summary>
            public void set_shading_PHcalc(double HeightOfTheShadingObject_m_, double HorizontalDistanceOfShadingObject_m_, double WindowRevealDepth_m_, double DistanceFromGlazingEdgeToReveal_m_, double OverhangDepth_m_, double DistanceFromUpperGlazingEdgeToOverhang_m_, double AdditionalShadingReductionFactor_, double AdditionalShadingReductionFactorSummer_)
            {
                HeightOfTheShadingObject_m = HeightOfTheShadingObject_m_;
                HorizontalDistanceOfShadingObject_m = HorizontalDistanceOfShadingObject_m_;
                WindowRevealDepth_m = WindowRevealDepth_m_;
                DistanceFromUpperGlazingEdgeToOverhang_m = DistanceFromUpperGlazingEdgeToOverhang_m_;
                OverhangDepth_m = OverhangDepth_m_;
                DistanceFromGlazingEdgeToReveal_m = DistanceFromGlazingEdgeToReveal_m_;
                AdditionalShadingReductionFactor = AdditionalShadingReductionFactor_;
                AdditionalShadingReductionFactorSummer = AdditionalShadingReductionFactorSummer_;


                //General adjustments if input are missing
                if (double.IsNaN(DistanceFromGlazingEdgeToReveal_m) & double.IsNaN(WindowRevealDepth_m) == false)
                {
                    // This branch runs only when the distance is NaN and the reveal depth is
                    // given, because == binds tighter than &. The distance becomes the mean of the
                    // left and right frame widths, so 0.12 and 0.10 give 0.11.
                    DistanceFromGlazingEdgeToReveal_m = (FrameWidthLeft_m + FrameWidthRight_m) / 2;
                }

                // This must come after the check above, which tests the reveal depth for NaN. It
                // must also come before the overhang check, because NaN != 0 is true and would
                // otherwise copy NaN into the overhang.
                if (double.IsNaN(WindowRevealDepth_m))
                {
                    WindowRevealDepth_m = 0;
                }

                // With no overhang given but a nonzero reveal, the reveal is treated as an
                // overhang of the same depth that starts at the top frame edge.
                if (double.IsNaN(OverhangDepth_m) & WindowRevealDepth_m != 0)
                {
                    OverhangDepth_m = WindowRevealDepth_m;
                    DistanceFromUpperGlazingEdgeToOverhang_m = FrameWidthTop_m;
                    // Marks that the overhang was derived here rather than entered.
                    AutomaticSetOverhang = 1;
                }
            }

            /// <summary>
            /// Copies at least twelve values into both the heating and cooling shading arrays, then
            /// pads the tail slots. Passing a null array throws on the Length read.
            /// </summary>
            public void set_shading_Monthly(double[] monthlyshadingvalues)
            {
                // An input of eleven values or fewer leaves both arrays untouched and only clears
                // the availability flag.
                if (monthlyshadingvalues.Length > 11)
                {
                    for (int i = 0; i < monthlyshadingvalues.Length; i++)
                    {
                        // Each target array keeps its own length. Extra input values are ignored,
                        // and slots past the input keep their old contents until the padding
                        // below.
                        if (i < heatingshadingvalues.Length)
                        {
                            heatingshadingvalues[i] = monthlyshadingvalues[i];
                        }
                    }

                    for (int i = 0; i < monthlyshadingvalues.Length; i++)
                    {
                        if (i < coolingshadingvalues.Length)
                        {
                            coolingshadingvalues[i] = monthlyshadingvalues[i];
                        }
                    }

                    // Heating slots 12 and 13 always repeat the first value, even when the input
                    // supplied its own values for those positions. The heating array therefore
                    // needs at least 14 entries.
                    heatingshadingvalues[12] = heatingshadingvalues[0];
                    heatingshadingvalues[13] = heatingshadingvalues[0];
                    // Cooling slots from 12 through 14 + CoolingLoadConditions all repeat the
                    // seventh value. For example, CoolingLoadConditions 2 fills slots 12 to 16, so
                    // the array needs at least 15 + CoolingLoadConditions entries.
                    for (int i = 0; i < CoolingLoadConditions; i++)
                    {
                        coolingshadingvalues[12 + i] = coolingshadingvalues[6];
                    }

                    coolingshadingvalues[12 + CoolingLoadConditions] = coolingshadingvalues[6];
                    coolingshadingvalues[12 + CoolingLoadConditions+1] = coolingshadingvalues[6];
                    coolingshadingvalues[12 + CoolingLoadConditions+2] = coolingshadingvalues[6];

                    // Set only after the copy and padding have both finished.
                    monhtlyshadingvaluesavailable = true;
                }
                else
                {
                    monhtlyshadingvaluesavailable = false;
                }
            }

            /// <summary>
            /// Works exactly like set_shading_Monthly but writes the user-defined arrays and flag,
            /// leaving the other arrays unchanged.
            /// </summary>
            public void set_shading_Monthly_UserDefined(double[] monthlyshadingvaluesUserDefined)
            {
                if (monthlyshadingvaluesUserDefined.Length > 11)
                {
                    for (int i = 0; i < monthlyshadingvaluesUserDefined.Length; i++)
                    {
                        if (i < heatingshadingvaluesUserDefined.Length)
                        {
                            heatingshadingvaluesUserDefined[i] = monthlyshadingvaluesUserDefined[i];
                        }
                    }

                    for (int i = 0; i < monthlyshadingvaluesUserDefined.Length; i++)
                    {
                        if (i < coolingshadingvaluesUserDefined.Length)
                        {
                            coolingshadingvaluesUserDefined[i] = monthlyshadingvaluesUserDefined[i];
                        }
                    }

                    // The same padding rule applies: slots 12 and 13 take the first value, and
                    // slots 12 through 14 + CoolingLoadConditions take the seventh.
                    heatingshadingvaluesUserDefined[12] = heatingshadingvaluesUserDefined[0];
                    heatingshadingvaluesUserDefined[13] = heatingshadingvaluesUserDefined[0];
                    for (int i = 0; i < CoolingLoadConditions; i++)
                    {
                        coolingshadingvaluesUserDefined[12 + i] = coolingshadingvaluesUserDefined[6];
                    }
                    coolingshadingvaluesUserDefined[12 + CoolingLoadConditions] = coolingshadingvaluesUserDefined[6];
                    coolingshadingvaluesUserDefined[12 + CoolingLoadConditions + 1] = coolingshadingvaluesUserDefined[6];
                    coolingshadingvaluesUserDefined[12 + CoolingLoadConditions + 2] = coolingshadingvaluesUserDefined[6];

                    monthlyshadingvaluesUserDefinedavailable = true;
                }
                else
                {
                    monthlyshadingvaluesUserDefinedavailable = false;
                }
            }

            public void set_ManualJ(double HeatingTransferMultiplier_Cooling_, double ShadeLineMultiplier_Cooling_)
            {
                HeatingTransferMultiplier_Cooling = HeatingTransferMultiplier_Cooling_;
                ShadeLineMultiplier_Cooling = ShadeLineMultiplier_Cooling_;
            }
        }

        /// <summary>
        /// Every public result field is filled once by the constructor, and nothing recalculates
        /// it. Changing an input field afterwards leaves the results stale.
        /// </summary>
        [System.Serializable]
        public class c_SummerVentilation
        {
            //Given parameters of both window groups
            public double BuildingVolume_m3;
            /// <summary>
            /// This multiplies the chosen flow only in the final air change share.
            /// </summary>
            public double FractionOfOpeningDuration;
            public double TemperatureDifferenceInteriorExteriour_K;
            public double WindVelocity_m_s;
            public double QuantityWindows_Group1;
            public double ClearWidth_Group1_m;
            public double ClearHeight_Group1_m;
            /// <summary>
            /// A value of 1 selects the tilting results for the group; any other value selects the
            /// turning results. Both variants are always computed.
            /// </summary>
            public int Check_TiltingWindows_Group1;
            public double OpeningWidthForTiltingWindows_Group1_m;

            public double QuantityWindows_Group2;
            public double ClearWidth_Group2_m;
            public double ClearHeight_Group2_m;
            public int Check_TiltingWindows_Group2;
            public double OpeningWidthForTiltingWindowsGroup2_m;

            /// <summary>
            /// This enters only the thermal term of the cross flow between the two groups.
            /// </summary>
            public double DifferenceInHeightToWindowGroup1_m;


            //Parameters for calculations
            public double Erdbeschleunigung = 9.81;
            /// <summary>
            /// Field initializers run before the constructor body, so these defaults are the values
            /// the constructor uses. Assigning them after construction changes nothing.
            /// </summary>
            public double Mittlere_Temperatur = 298;

            public double lichter_Querschnitt_Dreh_1;
            public double Volumenstrom_therm_Antrieb_Dreh_1;
            public double Volumenstrom_Windantrieb_Dreh_1;
            public double Gesamt_Volumenstrom_Dreh_1;

            public double lichter_Querschnitt_Kipp_1;
            public double Verhältnis_Breite_Höhe_Kipp_1;
            public double rel_Höhe_neutrale_Ebene_Kipp_1;
            public double Volumenstrom_therm_Antrieb_Kipp_1;
            public double Volumenstrom_Windantrieb_Kipp_1;
            public double Gesamt_Volumenstrom_Kipp_1;

            public double lichter_Querschnitt_Dreh_2;
            public double Volumenstrom_therm_Antrieb_Dreh_2;
            public double Volumenstrom_Windantrieb_Dreh_2;
            public double Gesamt_Volumenstrom_Dreh_2;

            public double lichter_Querschnitt_Kipp_2;
            public double Verhältnis_Breite_Höhe_Kipp_2;
            public double rel_Höhe_neutrale_Ebene_Kipp_2;
            public double Volumenstrom_therm_Antrieb_Kipp_2;
            public double Volumenstrom_Windantrieb_Kipp_2;
            public double Gesamt_Volumenstrom_Kipp_2;

            /// <summary>
            /// This scales wind speed times cross section in both the turning and the tilting wind
            /// terms. fDreieck_bei_Kippfenster enters the tilting cross section, neutral plane and
            /// thermal term.
            /// </summary>
            public double dimensionslose_Volumenstromrate_Windantrieb = 0.02;
            public double fDreieck_bei_Kippfenster = 0.7;

            /// <summary>
            /// Variable_C multiplies every thermal term and both cross-flow terms. Variable_Dc
            /// enters only the cross wind term, through its square root.
            /// </summary>
            public double Variable_C = 0.61;
            public double Variable_Dc = 0.3;

            public double Fläche_Fenster_1;
            public double Fläche_Fenster_2;
            public double wirksame_Fläche;
            public double Volumenstrom_therm_Antrieb_Quer;
            public double Volumenstrom_Windantrieb_Quer;
            public double Gesamt_Volumenstrom_Quer;

            public double Volumenstrom_einseitige_Lüftung_1;
            public double Volumenstrom_einseitige_Lüftung_2;

            public double Volumenstrom_Querlüftung;

            public double Anteil_Luftwechsel;

            /// <summary>
            /// Stores the inputs, then computes single-sided flows for each group as both turning
            /// and tilting windows. Next it computes a cross flow through the two groups in series,
            /// and finally the air change share from whichever flow is larger.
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


                //Calculation of opening parameters of both window groups
                #region Turning window

                //Calculation of turning group 1
                lichter_Querschnitt_Dreh_1 = ClearWidth_Group1_m * ClearHeight_Group1_m;

                // For example, clear size 0.8 by 1.2 (cross section 0.96) with a difference of 4
                // gives 0.2033 × 0.96 × sqrt(9.81 × 1.2 × 4 / 298) × 3600 ≈ 279.3.
                Volumenstrom_therm_Antrieb_Dreh_1 = (1d / 3d) * Variable_C * lichter_Querschnitt_Dreh_1 *
                                                    Math.Sqrt(Erdbeschleunigung * ClearHeight_Group1_m * TemperatureDifferenceInteriorExteriour_K / Mittlere_Temperatur) * 3600;

                // The wind term is linear in the cross section and the wind speed. In the same
                // example, wind 1 gives 0.02 × 0.96 × 1 × 3600 ≈ 69.1.
                Volumenstrom_Windantrieb_Dreh_1 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Dreh_1 *
                                                  WindVelocity_m_s * 3600;

                // The thermal and wind parts combine as the root of their squares, times the
                // window count. In the example that is sqrt(279.3² + 69.1²) ≈ 287.7, or about 575
                // for two windows.
                Gesamt_Volumenstrom_Dreh_1 = QuantityWindows_Group1 *
                                             Math.Sqrt(Math.Pow(Volumenstrom_therm_Antrieb_Dreh_1, 2) + Math.Pow(Volumenstrom_Windantrieb_Dreh_1, 2));
                // A negative temperature difference makes the thermal square root NaN. The whole
                // flow, including its wind part, is then set to 0.
                if (Double.IsNaN(Gesamt_Volumenstrom_Dreh_1) == true)
                {
                    Gesamt_Volumenstrom_Dreh_1 = 0;
                }

                //Calculation of turning group 2
                lichter_Querschnitt_Dreh_2 = ClearWidth_Group2_m * ClearHeight_Group2_m;

                Volumenstrom_therm_Antrieb_Dreh_2 = (1d / 3d) * Variable_C * lichter_Querschnitt_Dreh_2 *
                                                    Math.Sqrt(Erdbeschleunigung * ClearHeight_Group2_m * TemperatureDifferenceInteriorExteriour_K / Mittlere_Temperatur) * 3600;

                Volumenstrom_Windantrieb_Dreh_2 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Dreh_2 *
                                                  WindVelocity_m_s * 3600;

                Gesamt_Volumenstrom_Dreh_2 = QuantityWindows_Group2 *
                                             Math.Sqrt(Math.Pow(Volumenstrom_therm_Antrieb_Dreh_2, 2) + Math.Pow(Volumenstrom_Windantrieb_Dreh_2, 2));
                if (Double.IsNaN(Gesamt_Volumenstrom_Dreh_2) == true)
                {
                    Gesamt_Volumenstrom_Dreh_2 = 0;
                }
                #endregion


                //Tilting window
                #region Tilting window

                //Calculation of tilting group 1
                lichter_Querschnitt_Kipp_1 = ClearWidth_Group1_m * OpeningWidthForTiltingWindows_Group1_m +
                                             ClearHeight_Group1_m * OpeningWidthForTiltingWindows_Group1_m *
                                             fDreieck_bei_Kippfenster;

                // The width-to-height ratio only feeds the neutral-plane estimate, so 0.8 / 1.2 ≈
                // 0.667. The cross section just above, for that window with a 0.1 opening, is 0.8
                // × 0.1 + 1.2 × 0.1 × 0.7 = 0.164.
                Verhältnis_Breite_Höhe_Kipp_1 = ClearWidth_Group1_m / ClearHeight_Group1_m;

                // With a ratio of 0.667, the ratio over f is about 0.952. The denominator is 1 +
                // 0.952 + 0.907 ≈ 2.859, giving exp(-0.37 / 2.859) ≈ 0.879.
                rel_Höhe_neutrale_Ebene_Kipp_1 = Math.Exp(-0.37 /
                                                          (1 + Verhältnis_Breite_Höhe_Kipp_1 / fDreieck_bei_Kippfenster +
                                                           Math.Pow(Verhältnis_Breite_Höhe_Kipp_1 / fDreieck_bei_Kippfenster, 2)));

                // Unlike the turning case, the thermal tilting flow uses the opening width, the
                // clear height to the power 1.5 and the neutral plane to the power 2.5, not the
                // cross section.
                Volumenstrom_therm_Antrieb_Kipp_1 = (8d / 15d) * Variable_C * OpeningWidthForTiltingWindows_Group1_m * fDreieck_bei_Kippfenster * Math.Sqrt(2 * Erdbeschleunigung / Mittlere_Temperatur) * Math.Pow(rel_Höhe_neutrale_Ebene_Kipp_1, 5d / 2) * (Math.Pow(ClearHeight_Group1_m, 3d / 2)) *
                                                    Math.Sqrt(TemperatureDifferenceInteriorExteriour_K) * 3600;

                // The wind part does use the tilting cross section, here 0.164 in the example.
                Volumenstrom_Windantrieb_Kipp_1 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Kipp_1 *
                                                  WindVelocity_m_s * 3600;

                Gesamt_Volumenstrom_Kipp_1 = QuantityWindows_Group1 *
                                             Math.Sqrt(Math.Pow(Volumenstrom_therm_Antrieb_Kipp_1, 2) + Math.Pow(Volumenstrom_Windantrieb_Kipp_1, 2));
                // As for turning windows, a NaN from a negative temperature difference zeroes the
                // whole group flow.
                if (Double.IsNaN(Gesamt_Volumenstrom_Kipp_1) == true)
                {
                    Gesamt_Volumenstrom_Kipp_1 = 0;
                }

                //Calculation of tilting group 2
                lichter_Querschnitt_Kipp_2 = ClearWidth_Group2_m * OpeningWidthForTiltingWindowsGroup2_m +
                                             ClearHeight_Group2_m * OpeningWidthForTiltingWindowsGroup2_m *
                                             fDreieck_bei_Kippfenster;

                // Group 2 repeats the group 1 tilting steps with its own inputs.
                Verhältnis_Breite_Höhe_Kipp_2 = ClearWidth_Group2_m / ClearHeight_Group2_m;

                rel_Höhe_neutrale_Ebene_Kipp_2 = Math.Exp(-0.37 /
                                                          (1 + Verhältnis_Breite_Höhe_Kipp_2 / fDreieck_bei_Kippfenster +
                                                           Math.Pow(Verhältnis_Breite_Höhe_Kipp_2 / fDreieck_bei_Kippfenster, 2)));

                Volumenstrom_therm_Antrieb_Kipp_2 = (8d / 15d) * Variable_C * OpeningWidthForTiltingWindowsGroup2_m * fDreieck_bei_Kippfenster * Math.Sqrt(2 * Erdbeschleunigung / Mittlere_Temperatur) * Math.Pow(rel_Höhe_neutrale_Ebene_Kipp_2, 5d / 2) * (Math.Pow(ClearHeight_Group2_m, 3d / 2)) *
                                                    Math.Sqrt(TemperatureDifferenceInteriorExteriour_K) * 3600;

                Volumenstrom_Windantrieb_Kipp_2 = dimensionslose_Volumenstromrate_Windantrieb * lichter_Querschnitt_Kipp_2 *
                                                  WindVelocity_m_s * 3600;

                Gesamt_Volumenstrom_Kipp_2 = QuantityWindows_Group2 *
                                             Math.Sqrt(Math.Pow(Volumenstrom_therm_Antrieb_Kipp_2, 2) + Math.Pow(Volumenstrom_Windantrieb_Kipp_2, 2));
                if (Double.IsNaN(Gesamt_Volumenstrom_Kipp_2) == true)
                {
                    Gesamt_Volumenstrom_Kipp_2 = 0;
                }
                #endregion


                // The cross flow uses the total open area of each group, taken from the same
                // tilting or turning choice as the single-sided flow.
                if (Check_TiltingWindows_Group1 == 1)
                {
                    Fläche_Fenster_1 = QuantityWindows_Group1 * lichter_Querschnitt_Kipp_1;
                }
                else
                {
                    Fläche_Fenster_1 = QuantityWindows_Group1 * lichter_Querschnitt_Dreh_1;
                }

                if (Check_TiltingWindows_Group2 == 1)
                {
                    Fläche_Fenster_2 = QuantityWindows_Group2 * lichter_Querschnitt_Kipp_2;
                }
                else
                {
                    Fläche_Fenster_2 = QuantityWindows_Group2 * lichter_Querschnitt_Dreh_2;
                }

                // The two areas combine as openings in series. For example, 1.0 and 1.0 give 1 /
                // sqrt(2) ≈ 0.707. An empty group has area 0, its reciprocal square is infinite,
                // and the effective area becomes 0.
                wirksame_Fläche = 1 / Math.Sqrt(1 / Math.Pow(Fläche_Fenster_1, 2) + 1 / Math.Pow(Fläche_Fenster_2, 2));

                // The thermal cross term grows with the square root of the height difference
                // between the groups, so a difference of 0 removes it.
                Volumenstrom_therm_Antrieb_Quer = Variable_C * wirksame_Fläche * Math.Sqrt(2 * Erdbeschleunigung * TemperatureDifferenceInteriorExteriour_K * DifferenceInHeightToWindowGroup1_m / Mittlere_Temperatur) * 3600;
                Volumenstrom_Windantrieb_Quer = Variable_C * wirksame_Fläche * Math.Sqrt(Variable_Dc) * WindVelocity_m_s * 3600;
                // Unlike the single-sided flows, this total has no NaN guard.
                Gesamt_Volumenstrom_Quer = Math.Sqrt(Math.Pow(Volumenstrom_therm_Antrieb_Quer, 2) + Math.Pow(Volumenstrom_Windantrieb_Quer, 2));


                // The chosen single-sided flow already includes the window count of the group.
                if (Check_TiltingWindows_Group1 == 1)
                {
                    Volumenstrom_einseitige_Lüftung_1 = Gesamt_Volumenstrom_Kipp_1;
                }
                else
                {
                    Volumenstrom_einseitige_Lüftung_1 = Gesamt_Volumenstrom_Dreh_1;
                }

                if (Check_TiltingWindows_Group2 == 1)
                {
                    Volumenstrom_einseitige_Lüftung_2 = Gesamt_Volumenstrom_Kipp_2;
                }
                else
                {
                    Volumenstrom_einseitige_Lüftung_2 = Gesamt_Volumenstrom_Dreh_2;
                }


                // The flow used for the air change is the larger of the summed single-sided flows
                // and the cross flow computed above, as in calc_SummerVentilation.
                Volumenstrom_Querlüftung = Volumenstrom_einseitige_Lüftung_1 + Volumenstrom_einseitige_Lüftung_2;
                // A NaN cross flow makes this comparison false, so the summed single-sided flow is
                // kept.
                if (Gesamt_Volumenstrom_Quer > Volumenstrom_Querlüftung) { Volumenstrom_Querlüftung = Gesamt_Volumenstrom_Quer; }


                // This is the chosen flow per building volume, scaled by the opening share. For
                // example, flow 575 with volume 300 and share 0.5 gives about 0.96.
                Anteil_Luftwechsel = (Volumenstrom_Querlüftung / BuildingVolume_m3) * (FractionOfOpeningDuration);
            }
        }

        /// <summary>
        /// Holds default compact-unit measurement tables and settings, with no logic of its own.
        /// Some table entries default to NaN, so anything reading them must handle NaN values.
        /// </summary>
        [System.Serializable]
        public class c_CompactUnit
        {

            public double[] AmbientAirTemperature_degreeC = { -5.9, 2, 2.01, double.NaN };
            public double[] MeasuredThermalPowerHeatPumpHeating_kW = { 1.02, 1.18, 1.18, double.NaN };
            public double[] MeasuredCOPHeating = { 1.52, 1.41, 1.41, double.NaN };
            public double[] AmbientAirTemperatureDHW_degreeC = { 2, 10,10.1, 20 };
            public double[] MeasuredThermalPowerDHWStorageHeatingUp_kW = { 1.408, 1.758, 1.758, 2.048 };
            public double[] MeasuredThermalPowerDHWStorageReload_kW = { 1.171, 1.636, 1.636, 1.935 };
            public double[] MeasuredCOPDHWStorageHeatingUp = { 1.9, 2.3, 2.3, 2.7 };
            public double[] MeasuredCOPDHWStorageReload = { 1.45, 1.97, 1.97, 2.25 };

            public double[] AmbientAirTemperatureStandby_degreeC = { double.NaN, double.NaN, double.NaN, double.NaN };
            public double[] MeasuredThermalPowerHeatPumpStandby_kW = { double.NaN, double.NaN, double.NaN, double.NaN };
            public double[] MeasuredCOPStandby = { double.NaN, double.NaN, double.NaN, double.NaN };

            public double SpecificHeatLossStorageInclConnections_kW = 2;
            public double AverageStorageTemperatureInStandbyMode_degreeC = 35.555;

            public double EffectiveHeatRecoveryEfficiency = 0.8;
            public double ElectricEfficiency_Wh_m3 = 0.43;

            public int Check_HeatPumpPriorityDHW = 1;

            public int Check_FrostProtection_Hydraulic = 1;

            /// <summary>
            /// This has no initializer, so it starts at 0 unless it is set.
            /// </summary>
            public double VolumeFlowRateOfAddedExhaustAir_m3_h;

        }

        [System.Serializable]
        public partial class c_CoolingDistribution
        {
            /// <summary>
            /// Holds cooling distribution settings only. The Check_ fields are ints rather than
            /// bools, and every field starts at 0 until it is set.
            /// </summary>
            public int Check_SupplyAirCooling;
            public int Check_RecirculationCooling;
            public int Check_AdditionalDehumidification;
            public int Check_PanelCooling;
            public int Check_SupplyAirCoolingOnOff;
            public int Check_RecirculatingAirOnOff;
            public double VolumeFlowRate_RecirculatingAir_m3_h;
            public double SupplyAirMaxCoolingPower_kW;
            public double SupplyAirCOP;
            public int Check_AdjustRecirculationAirVolumeFlow;
            public double RecirculationAirCoolingPower_kW;
            public double RecirculationAirCOP;
            public int Check_UseDehumidificationHeat;
            public double DehumidificationCoolingCOP;
            public double PannelCoolingCOP;
        }
    }
}
