/*
 * Computes one window's geometry, heat-loss values and summer shading factors. The long
 * constructor fits the frame widths into the rough opening, setting ErrorInWindowArea when it has
 * to halve them. It then derives frame and glazing areas, edge and fitting lengths, weighted frame
 * and edge losses, the overall window U-value and an orientation class, and it puts the shading
 * geometry at 0 and the shading arrays at 1. calc_shading_summer_intern later reads the stored
 * deviation, inclination, glazing sizes, shading geometry and error flag. From these it builds
 * latitude-dependent curve coefficients, turns them into object, reveal and overhang factors, and
 * multiplies everything into ReductionFactors_Shading_Total_Summer. The constructor must run
 * first, and the summer factor fields must be set before the shading call for the total to be
 * non-zero.
 */
using System;

namespace passive
{
    /// <summary>
    /// object to characterize the construction of a passive house
    /// </summary>
    public partial class c_passive
    {

       
        /// <summary>
        /// Characterization of windows
        /// </summary>
        public partial class c_window
        {
          
            /// <summary>
            ///  calculate the summer shading effects
            ///  variables  HorizontalShadingReductionFactorSummer, RevealShadingReductionFactorSummer, OverhangShadingReductionFactorSummer und ReductionFactors_Shading_Total_Summer are set here
            ///  ReductionFactors_Shading_Total_Summer is a comprehensive summer shading factor
            /// </summary>
            /// <param name="Latitude_degree">latitude of the building</param>
            public void calc_shading_summer_intern(double Latitude_degree)
            { 
                // coefficient depending linearly on the latitude
                double linear(double slope, double offset)
                {
                    // Every coefficient in the tables below is built through this line, so each
                    // table is fixed for the given latitude and evaluated anew on each call.
                    return slope * Latitude_degree + offset;
                }
                // coefficient depending linearly on the latitude with a different line above the limit
                double piecewise(double limit, double slopeBelow, double offsetBelow, double slopeAbove, double offsetAbove)
                {
                    // A latitude equal to the limit takes the lower line: with limit 30, latitude
                    // 30 uses slopeBelow and offsetBelow, while 30.1 uses the upper pair.
                    if (Latitude_degree <= limit)
                    {
                        return linear(slopeBelow, offsetBelow);
                    }
                    else
                    {
                        return linear(slopeAbove, offsetAbove);
                    }
                }
                // shading curve for a given ratio of depth (or height) to distance
                double curve(double factor, double exponent, double ratio, bool powerLaw)
                {
                    if (powerLaw)
                    {
                        // In the power-law form the denominator is 1 at ratio 0, so the result is
                        // factor + (1 - factor) = 1. As the ratio grows with a positive exponent,
                        // the second term fades and the result tends to factor.
                        return factor + (1 - factor) / Math.Pow(1 + Math.Pow(ratio, 2), exponent);
                    }
                    else
                    {
                        // The exponential form gives factor + 1 - factor = 1 at ratio 0, so both
                        // forms mean no reduction when nothing casts shade. With a negative
                        // exponent it tends to 1 - factor.
                        return factor * Math.Exp(exponent * ratio) + 1 - factor;
                    }
                }
                // coefficients: factor and exponent for the first bracket, for the second bracket and for all other directions
                double curveForBracket(double bracket, double firstBracket, double secondBracket, double ratio, double[] coefficients, bool powerLaw)
                {
                    // Exact double comparison works because reductionFactor only passes brackets
                    // built as whole multiples of 90.
                    if (bracket == firstBracket)
                    {
                        return curve(coefficients[0], coefficients[1], ratio, powerLaw);
                    }
                    else if (bracket == secondBracket)
                    {
                        return curve(coefficients[2], coefficients[3], ratio, powerLaw);
                    }
                    else
                    {
                        return curve(coefficients[4], coefficients[5], ratio, powerLaw);
                    }
                }
                // 0.5 * (1 - cos 2a) equals sin² a, so the weight runs from 0 to 1. Angle 0
                // returns first, 90 returns second and 45 the plain mean, with angles in degrees.
                double blend(double first, double second, double angle_grad)
                {
                    return first + 0.5 * (second - first) * (1 - Math.Cos(2 * angle_grad * Math.PI / 180));
                }
                // interpolates between the directions of the bracket and between a horizontal and a vertical window
                double reductionFactor(double ratio, double[] horizontalCoefficients, double[] verticalCoefficients, bool verticalPowerLaw)
                {
                    // Sorts the deviation into a 90-degree sector. For example, 135 gives
                    // floor(1.5) * 90 = 90, 300 gives 270, and 400 becomes 40 after % 360 and so
                    // falls in sector 0.
                    double bracket = Math.Floor(DeviationFromNorth_grad % 360 / 90) * 90;
                    // Taken from the unreduced deviation, so 400 gives 400 here. blend treats that
                    // like 40, because its cosine of the doubled angle repeats every 180 degrees.
                    double angleInBracket = DeviationFromNorth_grad - bracket;
                    // The two calls pick the curve at the start and at the end of the sector. The
                    // first coefficient pair belongs to deviation 0 (or 360), the second to 180,
                    // and the third to 90 and 270. For deviation 135 the sector is 90 to 180, so
                    // the result is half the 90/270 curve plus half the 180 curve. Horizontal
                    // curves always use the exponential form.
                    double horizontal = blend(curveForBracket(bracket, 0, 180, ratio, horizontalCoefficients, false),
                                              curveForBracket(bracket, 270, 90, ratio, horizontalCoefficients, false), angleInBracket);
                    // Same interpolation with the vertical table. Only here can the power-law form
                    // be chosen, and only the overhang call chooses it.
                    double vertical = blend(curveForBracket(bracket, 0, 180, ratio, verticalCoefficients, verticalPowerLaw),
                                            curveForBracket(bracket, 270, 90, ratio, verticalCoefficients, verticalPowerLaw), angleInBracket);
                    // Inclination 0 gives the horizontal value and 90 the vertical value. At 30
                    // degrees the vertical value gets weight sin² 30 = 0.25.
                    return blend(horizontal, vertical, InclinationFromHorizontal_grad);
                }

                // shading objects
                double[] objectHorizontal =
                {
                    piecewise(30, -0.0217683753244382, 0.81389146757532, 0.00177636382613443, 0.0602652811978028),
                    piecewise(15, 0.00711183552081858, -0.183533648427493, -0.00651307619292834, 0.038607143547555),
                    linear(0.0110873536572778, 0.245266666355464),
                    piecewise(15, 0.0194206418397204, -0.363311545616319, -0.00671881968146216, 0.0743586757612838),
                    linear(-0.000357811003278755, 0.439737536070938),
                    linear(-0.00189231711636296, -0.251478827862086)
                };
                // Each table holds three factor/exponent pairs in the order curveForBracket reads
                // them, and the horizontal table above has the same layout.
                double[] objectVertical =
                {
                    piecewise(30, -0.0126908319307918, 0.793262069922386, 0.00798208393424766, 0.169870363203959),
                    piecewise(38, -0.0416418530934685, -0.309580706956679, 0.0250804891033011, -2.72574541469875),
                    piecewise(15, -0.00549745589559529, 0.591562785837897, 0.00924585433946685, 0.379954102273837),
                    piecewise(30, 0.0343654186412471, -1.49730239709787, -0.00799308416101539, -0.036651194539835),
                    linear(0.000687231233950874, 0.76398000140844),
                    linear(-0.00368761291451105, -0.7143229893359)
                };
                // Height over distance, for example 2 m over 4 m gives 0.5. Zero over zero or a
                // NaN input gives NaN, and the ratio is then set to 1.
                double objectRatio = this.HeightOfTheShadingObject_m / this.HorizontalDistanceOfShadingObject_m;
                if (double.IsNaN(objectRatio))
                {
                    objectRatio = 1.0;
                }
                // c1 acts as a lower bound on the object factor.
                double c1;
                if (this.InclinationFromHorizontal_grad != 0)
                {
                    // For a tilted window c1 = 1 - (object height / glazing height) / |sin
                    // inclination|. For example, height 0.5 and glazing height 1.0 at 90 degrees
                    // give 0.5. With object height 0 it is 1, so the factor below becomes no less
                    // than 1.
                    c1 = 1 - (this.HeightOfTheShadingObject_m / (this.GlazingHeight_m) / Math.Abs(Math.Sin((this.InclinationFromHorizontal_grad) * 2 * Math.PI / 360)));
                }
                else
                {
                    // For a horizontal window the bound is 0, so the curve value is used unless it
                    // is negative.
                    c1 = 0;
                }
                // The constructor stores 0 in both inputs, which is not NaN. This default of 1
                // therefore applies only when NaN is stored in one of them afterwards.
                if (double.IsNaN(this.HorizontalDistanceOfShadingObject_m) || double.IsNaN(this.HeightOfTheShadingObject_m))
                {
                    //if both left empty, make =1 (default) 
                    this.HorizontalShadingReductionFactorSummer = 1.0;
                }
                else
                {
                    // The interpolated curve value is raised to c1 when c1 is larger.
                    this.HorizontalShadingReductionFactorSummer = Math.Max(reductionFactor(objectRatio, objectHorizontal, objectVertical, false), c1);
                }

                // reveal
                double[] revealHorizontal =
                {
                    linear(0.000104138614390487, 0.787949572528878),
                    linear(-0.00183142636722779, -0.213224648335523),
                    linear(0.000104144360347595, 0.787949281988408),
                    linear(-0.00183142117072687, -0.213224793066932),
                    linear(0.000153110171465145, 0.877404097976456),
                    piecewise(15, 0.00741836349627061, -0.163302445912155, -0.00539809972249582, 0.0559318541042245)
                };
                double[] revealVertical =
                {
                    linear(-0.00314601689795027, 0.655929265222355),
                    linear(0.00206117096132643, -0.682640388303487),
                    linear(0.00555435612705387, 0.469559126129524),
                    piecewise(30, -0.00775887399369116, -0.374274226715359, 0.0102812993312558, -0.90764364338094),
                    linear(7.15566344720081e-05, 0.701581452720335),
                    piecewise(23, 0.00479388659652369, -0.214135786935092, -0.00337608362679963, -0.0562842180839265)
                };
                // Reveal depth over half the glazing width plus the gap to the reveal. For
                // example, depth 0.2, width 1.2 and gap 0.1 give 0.2 / 0.7 ≈ 0.29. A depth of 0
                // with a positive glazing width gives ratio 0 and hence factor 1.
                double revealRatio = WindowRevealDepth_m / (0.5 * GlazingWidth_m + DistanceFromGlazingEdgeToReveal_m);
                if (double.IsNaN(this.WindowRevealDepth_m) || double.IsNaN(this.DistanceFromGlazingEdgeToReveal_m))
                {
                    this.RevealShadingReductionFactorSummer = 1.0;
                }
                else
                {
                    this.RevealShadingReductionFactorSummer = reductionFactor(revealRatio, revealHorizontal, revealVertical, false);
                }

                // overhang
                double[] overhangHorizontal =
                {
                    piecewise(30, 0.0238870869621761, 0.0989221834671901, -0.00563717585567198, 1.09225656568801),
                    piecewise(23, 0.0144952675995254, -0.372379118784856, -0.00684284145438577, 0.10607216038448),
                    piecewise(30, -0.0214864912937456, 0.819347034501459, 0.00209988186704278, 0.0814544483534353),
                    piecewise(15, 0.00606684144107022, -0.164581664986211, -0.00628598245510876, 0.00748736899587987),
                    linear(2.10709490098791e-05, 0.459193968420071),
                    linear(-0.00166832726299111, -0.234932205499242)
                };
                // These entries feed the power-law curve, so the second value of each pair is the
                // exponent applied to (1 + ratio²).
                double[] overhangVertical =
                {
                    piecewise(30, 0.00843728175169624, 0.19314665940124, -0.00784521294089152, 0.683845012749915),
                    linear(-0.0163305286812777, 1.3036080163925),
                    piecewise(15, 0.00825889985420128, 0.254622216582305, -0.00760715767194675, 0.526724159982924),
                    piecewise(30, 0.0763310952287988, 0.215819574057799, -0.0780558568404152, 5.05813080879724),
                    linear(-0.00151011585353738, 0.155285893311962),
                    linear(-0.00244833996593936, 0.578662131917703)
                };
                // Overhang depth over half the glazing height plus the gap above the glazing, for
                // example 0.5 / (0.5 * 1.4 + 0.3) = 0.5.
                double overhangRatio = OverhangDepth_m / (0.5 * GlazingHeight_m + DistanceFromUpperGlazingEdgeToOverhang_m);
                if (double.IsNaN(this.OverhangDepth_m) || double.IsNaN(this.DistanceFromUpperGlazingEdgeToOverhang_m))
                {
                    //  value when nothing is specified
                    this.OverhangShadingReductionFactorSummer = 1;
                }
                else
                {
                    this.OverhangShadingReductionFactorSummer = reductionFactor(overhangRatio, overhangHorizontal, overhangVertical, true);
                }

                // A window whose frame widths were halved in the constructor gets 0 for all three
                // geometric factors, which also makes the total 0.
                if (ErrorInWindowArea)
                {
                    this.HorizontalShadingReductionFactorSummer = 0.0;
                    this.RevealShadingReductionFactorSummer = 0.0;
                    this.OverhangShadingReductionFactorSummer = 0.0;
                }
                // The default 1 is written back into the field, so later reads also see 1 instead
                // of NaN.
                if (double.IsNaN(this.AdditionalShadingReductionFactorSummer))
                {
                    this.AdditionalShadingReductionFactorSummer = 1.0;
                }

                // Plain product of five factors, so any factor of 0 zeroes the total. The long
                // constructor sets the additional summer factor and the temporary sun protection
                // factor to 0. Both need non-zero values before this call for the total to be
                // non-zero.
                this.ReductionFactors_Shading_Total_Summer = this.AdditionalShadingReductionFactorSummer * this.ReductionFactorZforTemporarySunProtection * this.HorizontalShadingReductionFactorSummer * this.RevealShadingReductionFactorSummer * this.OverhangShadingReductionFactorSummer;
            }

            // heatingshadingvalues: only depend on the type of window
            public double[] heatingshadingvalues = new double[14];
            // monthly solar gains
            public double[] SolarGain_kWh_month = new double[12];
            // monthly values with no shading
            public double[] SolarGainWithoutShading_kWh_month = new double[12];
            // shading values for coolingshadingvalues
            public double[] coolingshadingvalues = new double[CountCoolingConditions];
            // monthly values calculated after monthlymethod
            public double[] MonthlyMethod_Result = new double[CountClimateConditions];
            // user-defined shading values
            public double[] heatingshadingvaluesUserDefined = new double[14];
            /// <summary>
            /// Sized like coolingshadingvalues. The long constructor fills both user-defined arrays
            /// with 1 and sets their availability flag to false.
            /// </summary>
            public double[] coolingshadingvaluesUserDefined = new double[CountCoolingConditions];

            /// <summary>
            /// Only clears the error flag. Unlike the constructor below, it leaves the shading
            /// arrays at their zero defaults and assigns no geometry or factors.
            /// </summary>
            public c_window()
            {
                ErrorInWindowArea = false;
            }

            /// <summary>
            /// constructor for c_window
            /// </summary>
            /// <param name="IDNr_window_">ID Number of window</param>
            /// <param name="ComponentIdentNr_">identification number of the component</param>
            /// <param name="QuantityWindwos_">number of windows</param>
            /// <param name="DeviationFromNorth_grad_">deviation from north</param>
            /// <param name="InclinationFromHorizontal_grad_">inclination from horizontal</param>
            /// <param name="WindowRoughOpening_Width_m_">width of rough window opening</param>
            /// <param name="WindowRoughOpening_Height_m_">height of rough window opening</param>
            /// <param name="FrameWidthLeft_m_">frame width left</param>
            /// <param name="FrameWidthRight_m_">frame width right</param>
            /// <param name="FrameWidthTop_m_">frame width top</param>
            /// <param name="FrameWidthBottom_m_">frame width bottom</param>
            /// <param name="U_Value_Frame_Left_W_m2K_">U-Wert frame - left</param>
            /// <param name="U_Value_Frame_Right_W_m2K_">U-Wert frame - right</param>
            /// <param name="U_Value_Frame_Top_W_m2K_">U-Wert frame - top</param>
            /// <param name="U_Value_Frame_Bottom_W_m2K_">U-Wert frame - bottom</param>
            /// <param name="Psi_Frame_Left_W_mK_">Psi-Wert frame - left</param>
            /// <param name="Psi_Frame_Right_W_mK_">Psi-Wert frame - right</param>
            /// <param name="Psi_Frame_Top_W_mK_">Psi-Wert frame - top</param>
            /// <param name="Psi_Frame_Bottom_W_mK_">Psi-Wert frame - bottom</param>
            /// <param name="g_Value_vertical_">g-value of window</param>
            /// <param name="AverageU_Value_Glazing_W_m2K_">U-Vaule glazing</param>
            /// <param name="Psi_Glazing_Left_W_mK_">Psi-Wert glazing - left</param>
            /// <param name="Psi_Glazing_Right_W_mK_">Psi-Wert glazing - right</param>
            /// <param name="Psi_Glazing_Top_W_mK_">Psi-Wert glazing - top</param>
            /// <param name="Psi_Glazing_Bottom_W_mK_">Psi-Wert glazing - bottom</param>
            /// <param name="Check_Installation_Left_">installation counted on this side? 0 = No, 1 = Yes</param>
            /// <param name="Check_Installation_Right_">installation counted on this side? 0 = No, 1 = Yes</param>
            /// <param name="Check_Installation_Top_">installation counted on this side? 0 = No, 1 = Yes</param>
            /// <param name="Check_Installation_Bottom_">installation counted on this side? 0 = No, 1 = Yes</param>
            public c_window(int IDNr_window_, int ComponentIdentNr_, int QuantityWindwos_,
                        double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_,
                        double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_,
                        double FrameWidthLeft_m_, double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_,
                        double U_Value_Frame_Left_W_m2K_, double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_,
                        double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_, double Psi_Frame_Bottom_W_mK_,
                        double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_,
                        double Psi_Glazing_Left_W_mK_, double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_,
                        int Check_Installation_Left_, int Check_Installation_Right_, int Check_Installation_Top_, int Check_Installation_Bottom_)
            {
                // Cleared first, so only the two frame checks below can set it.
                ErrorInWindowArea = false;

                IDNr = IDNr_window_;
                ComponentIdentNr = ComponentIdentNr_;
                AutomaticSetOverhang = 0;
                QuantityWindwos = QuantityWindwos_;

                DeviationFromNorth_grad = DeviationFromNorth_grad_;
                InclinationFromHorizontal_grad = InclinationFromHorizontal_grad_;
                WindowRoughOpening_Width_m = WindowRoughOpening_Width_m_;
                WindowRoughOpening_Height_m = WindowRoughOpening_Height_m_;

                FrameWidthLeft_m = FrameWidthLeft_m_;
                FrameWidthRight_m = FrameWidthRight_m_;
                FrameWidthTop_m = FrameWidthTop_m_;
                FrameWidthBottom_m = FrameWidthBottom_m_;
                // Side frames together may not exceed the rough width. For example, width 1.0 with
                // frames 0.6 and 0.5 gives 1.1, so each side becomes 0.5 and the inner width is 0.
                // The flag later zeroes the glazed fraction and the summer shading factors.
                if (this.FrameWidthLeft_m + this.FrameWidthRight_m > this.WindowRoughOpening_Width_m)
                {
                    //is in principle not allowed
                    //frame widths are splitted up 50/50
                    FrameWidthLeft_m = WindowRoughOpening_Width_m / 2.0;
                    FrameWidthRight_m = WindowRoughOpening_Width_m / 2.0;
                    ErrorInWindowArea = true;
                }
                // Same rule for the top and bottom frames against the rough height.
                if (this.FrameWidthTop_m + this.FrameWidthBottom_m > this.WindowRoughOpening_Height_m)
                {
                    //is in principle not allowed
                    //frame widths are splitted up 50/50
                    FrameWidthTop_m = WindowRoughOpening_Height_m / 2.0;
                    FrameWidthBottom_m = WindowRoughOpening_Height_m / 2.0;
                    ErrorInWindowArea = true;
                }

                U_Value_Frame_Left_W_m2K = U_Value_Frame_Left_W_m2K_;
                U_Value_Frame_Right_W_m2K = U_Value_Frame_Right_W_m2K_;
                U_Value_Frame_Top_W_m2K = U_Value_Frame_Top_W_m2K_;
                U_Value_Frame_Bottom_W_m2K = U_Value_Frame_Bottom_W_m2K_;
                Psi_Frame_Left_W_mK = Psi_Frame_Left_W_mK_;
                Psi_Frame_Top_W_mK = Psi_Frame_Top_W_mK_;
                Psi_Frame_Right_W_mK = Psi_Frame_Right_W_mK_;
                Psi_Frame_Bottom_W_mK = Psi_Frame_Bottom_W_mK_;

                G_Value_prependicular = g_Value_vertical_;
                AverageU_Value_Glazing_W_m2K = AverageU_Value_Glazing_W_m2K_;
                Psi_Glazing_Left_W_mK = Psi_Glazing_Left_W_mK_;
                Psi_Glazing_Top_W_mK = Psi_Glazing_Top_W_mK_;
                Psi_Glazing_Right_W_mK = Psi_Glazing_Right_W_mK_;
                Psi_Glazing_Bottom_W_mK = Psi_Glazing_Bottom_W_mK_;
                Check_Installation_Left = Check_Installation_Left_;
                Check_Installation_Right = Check_Installation_Right_;
                Check_Installation_Top = Check_Installation_Top_;
                Check_Installation_Bottom = Check_Installation_Bottom_;
                // Inclinations up to and including 30 degrees get class 0 whatever the azimuth.
                // Steeper windows fall into four 90-degree sectors.
                if (InclinationFromHorizontal_grad <= 30)
                {
                    Orientation = 0;
                }
                else
                {
                    // Adding 45 degrees turns the sector test into a sign test on sin and cos. A
                    // deviation in [-45, 45] gives 1, (45, 135] gives 2, [225, 315) gives 3 and
                    // (135, 225) gives 4, up to rounding at the sector edges. The four sign pairs
                    // cover every case, so exactly one branch assigns. For example, 180 gives sin
                    // 225 < 0 and cos 225 < 0, hence 4.
                    if (Math.Sin((DeviationFromNorth_grad + 45) * (Math.PI / 180)) >= 0 && Math.Cos((DeviationFromNorth_grad + 45) * (Math.PI / 180)) >= 0)
                    {
                        Orientation = 1;
                    }
                    if (Math.Sin((DeviationFromNorth_grad + 45) * (Math.PI / 180)) >= 0 && Math.Cos((DeviationFromNorth_grad + 45) * (Math.PI / 180)) < 0)
                    {
                        Orientation = 2;
                    }
                    if (Math.Sin((DeviationFromNorth_grad + 45) * (Math.PI / 180)) < 0 && Math.Cos((DeviationFromNorth_grad + 45) * (Math.PI / 180)) >= 0)
                    {
                        Orientation = 3;
                    }
                    if (Math.Sin((DeviationFromNorth_grad + 45) * (Math.PI / 180)) < 0 && Math.Cos((DeviationFromNorth_grad + 45) * (Math.PI / 180)) < 0)
                    {
                        Orientation = 4;
                    }
                }


                // Side strips cover only the height between the top and bottom frames, while the
                // top and bottom strips span the full rough width including the corners. A 1.2 ×
                // 1.5 m opening with 0.1 m frames gives 0.13 m² per side and 0.12 m² at top and
                // bottom, 0.50 m² in all. These areas are for one window and are not multiplied by
                // the quantity.
                FrameAreaLeft_m2 = (WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m) * FrameWidthLeft_m;
                FrameAreaRight_m2 = (WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m) * FrameWidthRight_m;
                FrameAreaTop_m2 = WindowRoughOpening_Width_m_ * FrameWidthTop_m_;
                FrameAreaBottom_m2 = WindowRoughOpening_Width_m_ * FrameWidthBottom_m_;

                FrameAreaTotal_m2 = FrameAreaLeft_m2 + FrameAreaRight_m2 + FrameAreaTop_m2 + FrameAreaBottom_m2;

                // Per-window glazing edges: left and right run the inner height and top and bottom
                // the inner width. In the example that is 1.3 m and 1.0 m, 4.6 m in total.
                GlazingBorderLeft_m = WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m;
                GlazingBorderRight_m = GlazingBorderLeft_m;
                GlazingBorderTop_m = WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m;
                GlazingBorderBottom_m = GlazingBorderTop_m;

                GlazingBorderTotal_m = GlazingBorderLeft_m + GlazingBorderRight_m + GlazingBorderTop_m + GlazingBorderBottom_m;


                // A check value of 0 drops a side's length and 1 keeps it.
                FittingLengthLeft_m = WindowRoughOpening_Height_m * Check_Installation_Left;
                FittingLengthRight_m = WindowRoughOpening_Height_m * Check_Installation_Right;
                FittingLengthTop_m = WindowRoughOpening_Width_m * Check_Installation_Top;
                FittingLengthBottom_m = WindowRoughOpening_Width_m * Check_Installation_Bottom;

                FittingLengthTotal_m = FittingLengthLeft_m + FittingLengthRight_m + FittingLengthTop_m + FittingLengthBottom_m;

                // Glazing perimeter times quantity. For 2 windows of the example this is 2 × 2 ×
                // (1.0 + 1.3) = 9.2 m.
                FittingLengthGlazing_m = QuantityWindwos * 2 * (WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m + WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m);
                // Counted installation sides times quantity. With all four sides and 2 windows
                // this is 2 × (1.2 + 1.2 + 1.5 + 1.5) = 10.8 m.
                FittingLengthFrame_m = QuantityWindwos * (WindowRoughOpening_Width_m * Check_Installation_Top + WindowRoughOpening_Width_m * Check_Installation_Bottom + WindowRoughOpening_Height_m * Check_Installation_Right + WindowRoughOpening_Height_m * Check_Installation_Left);


                // Area-weighted mean over the four frame pieces. A zero total frame area gives 0/0,
                // and the result is set to 0.
                AverageU_Value_Frame_W_m2K = (U_Value_Frame_Left_W_m2K * FrameAreaLeft_m2 + U_Value_Frame_Right_W_m2K * FrameAreaRight_m2 + U_Value_Frame_Top_W_m2K * FrameAreaTop_m2 + U_Value_Frame_Bottom_W_m2K * FrameAreaBottom_m2) / FrameAreaTotal_m2;
                if (double.IsNaN(AverageU_Value_Frame_W_m2K))
                {
                    AverageU_Value_Frame_W_m2K = 0;
                }
                // Weighted by fitting length, so sides with a check of 0 drop out. With all four
                // sides off the total length is 0, and the resulting NaN is replaced by 0 below.
                Average_Psi_Frame_W_mK = (Psi_Frame_Left_W_mK * FittingLengthLeft_m + Psi_Frame_Right_W_mK * FittingLengthRight_m + Psi_Frame_Top_W_mK * FittingLengthTop_m + Psi_Frame_Bottom_W_mK * FittingLengthBottom_m) / FittingLengthTotal_m;
                if (double.IsNaN(Average_Psi_Frame_W_mK))
                {
                    //Division by 0
                    Average_Psi_Frame_W_mK = 0;
                }

                // Weighted by glazing edge length. If both inner dimensions are 0, the result is
                // 0/0 and becomes 0.
                AveragePsiGlazing_W_mK = (Psi_Glazing_Left_W_mK * GlazingBorderLeft_m + Psi_Glazing_Right_W_mK * GlazingBorderRight_m + Psi_Glazing_Top_W_mK * GlazingBorderTop_m + Psi_Glazing_Bottom_W_mK * GlazingBorderBottom_m) / GlazingBorderTotal_m;
                if (double.IsNaN(AveragePsiGlazing_W_mK))
                {
                    //Division by 0
                    AveragePsiGlazing_W_mK = 0;
                }

                WindowArea_m2 = QuantityWindwos * WindowRoughOpening_Height_m * WindowRoughOpening_Width_m;
                // Inner width times inner height times quantity, for example 2 × 1.0 × 1.3 = 2.6
                // m² against a window area of 2 × 1.8 = 3.6 m².
                GlazingArea_m2 = QuantityWindwos * (WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m) * (WindowRoughOpening_Height_m - FrameWidthTop_m - FrameWidthBottom_m);
                if (GlazingArea_m2 < 0)
                {
                    //GlazingArea cant be less than 0
                    GlazingArea_m2 = 0;
                }
                // The frame term uses window area minus glazing area, both already multiplied by
                // the quantity, instead of the per-window FrameAreaTotal_m2. For one example
                // window with Ug 0.6, Uf 1.0, glazing psi 0.04 and frame psi 0.03, this gives
                // (0.78 + 0.5 + 0.184 + 0.162) / 1.8 ≈ 0.90.
                AverageU_Value_Window_W_m2K = (AverageU_Value_Glazing_W_m2K * GlazingArea_m2 + AverageU_Value_Frame_W_m2K * (WindowArea_m2 - GlazingArea_m2) + AveragePsiGlazing_W_mK * FittingLengthGlazing_m + Average_Psi_Frame_W_mK * FittingLengthFrame_m) / (WindowArea_m2);
                // Glazing share of the window area: 1.3 / 1.8 ≈ 0.72 in the one-window example.
                GlazedFractionPerWindow = GlazingArea_m2 / WindowArea_m2;
                // After any frame halving the fraction is forced to 0, whatever the division gave.
                if (ErrorInWindowArea)
                {
                    GlazedFractionPerWindow = 0;
                }
                // Shading geometry starts at 0, not NaN, so calc_shading_summer_intern computes
                // factors instead of using its defaults. With positive glazing sizes the reveal
                // and overhang ratios are then 0 and their factors 1, while the object ratio 0/0
                // becomes 1.
                HeightOfTheShadingObject_m = 0;
                HorizontalDistanceOfShadingObject_m = 0;
                WindowRevealDepth_m = 0;
                DistanceFromUpperGlazingEdgeToOverhang_m = 0;
                OverhangDepth_m = 0;
                DistanceFromGlazingEdgeToReveal_m = 0;

                AdditionalShadingReductionFactor = 0;

                AdditionalShadingReductionFactorSummer = 0;
                ReductionFactorZforTemporarySunProtection = 0;

                HeatingTransferMultiplier_Cooling = 0;
                ShadeLineMultiplier_Cooling = 0;

                // Shading arrays start at 1, which means no reduction, and both availability flags
                // start as false.
                for (int i = 0; i < heatingshadingvalues.Length; i += 1)
                {
                    heatingshadingvalues[i] = 1;
                }
                for (int i = 0; i < coolingshadingvalues.Length; i += 1)
                {
                    coolingshadingvalues[i] = 1;
                }
                monhtlyshadingvaluesavailable = false;
                for (int i = 0; i < heatingshadingvaluesUserDefined.Length; i += 1)
                {
                    heatingshadingvaluesUserDefined[i] = 1;
                }
                for (int i = 0; i < coolingshadingvaluesUserDefined.Length; i += 1)
                {
                    coolingshadingvaluesUserDefined[i] = 1;
                }
                monthlyshadingvaluesUserDefinedavailable = false;
            }
        }
    }
}
