/*
 * Defines nested types of c_phpp that hold window and ventilation inputs and derive values from
 * them. The c_window constructor stores a window's geometry, frame, glazing and shading inputs. It
 * fills missing overhang and reveal values from the reveal depth and assigns an orientation code.
 * It then derives frame and glazing areas, edge lengths, weighted U and psi averages and an
 * overall window U-value. calc_shading_summer_intern reads those fields plus a latitude and writes
 * the horizon, reveal, overhang and total summer shading factors back onto the same object.
 * c_VentilationUtilisationPattern turns daily operating hours into time fractions and reduction
 * factors when it is built, while c_HeatRecoveryUnit, c_warningCodes and c_VentilationRoom mostly
 * hold values.
 */
namespace phpp
{
    using System;
    using System.Linq;
    using System.Collections.Generic;


    public partial class c_phpp {
        
        
        
        
        // Class properties

        public partial class c_window
        {


            //constructor
            public c_window(int QuantityWindwos_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double WindowRoughOpening_Width_m_,  double WindowRoughOpening_Height_m_, 
            double FrameWidthLeft_m_, double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, 
            double U_Value_Frame_Left_W_m2K_, double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_, 
            double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_, double Psi_Frame_Bottom_W_mK_, 
            double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_, double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_, 
            double HeightOfTheShadingObject_m_, double HorizontalDistanceOfShadingObject_m_, double WindowRevealDepth_m_, double DistanceFromGlazingEdgeToReveal_m_,
            double OverhangDepth_m_, double DistanceFromUpperGlazingEdgeToOverhang_m_, 
            double AdditionalShadingReductionFactor_, double AdditionalShadingReductionFactorSummer_, double  ReductionFactorZforTemporarySunProtection_,
            int Check_Installation_Left_, int Check_Installation_Right_, int Check_Installation_Top_, int Check_Installation_Bottom_) {
               

               // AutomaticSetOverhang starts at 0 and becomes 1 only when the overhang defaults
               // below are applied. All inputs are stored first because every later derivation
               // reads the fields, not the parameters.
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

                // Each side's frame U-value is later weighted by the matching frame area to form
                // AverageU_Value_Frame_W_m2K.
                U_Value_Frame_Left_W_m2K = U_Value_Frame_Left_W_m2K_;
                U_Value_Frame_Right_W_m2K = U_Value_Frame_Right_W_m2K_;
                U_Value_Frame_Top_W_m2K = U_Value_Frame_Top_W_m2K_;
                U_Value_Frame_Bottom_W_m2K = U_Value_Frame_Bottom_W_m2K_;

                // Each side's frame psi is later weighted by that side's fitting length, so a side
                // with installation flag 0 adds nothing to the average.
                Psi_Frame_Left_W_mK = Psi_Frame_Left_W_mK_;
                Psi_Frame_Top_W_mK = Psi_Frame_Top_W_mK_;
                Psi_Frame_Right_W_mK = Psi_Frame_Right_W_mK_;
                Psi_Frame_Bottom_W_mK = Psi_Frame_Bottom_W_mK_;

                G_Value_prependicular = g_Value_vertical_;

                AverageU_Value_Glazing_W_m2K = AverageU_Value_Glazing_W_m2K_;
                // Glazing-edge psi values are weighted by the glazing border lengths computed
                // further down.
                Psi_Glazing_Left_W_mK = Psi_Glazing_Left_W_mK_;
                Psi_Glazing_Top_W_mK = Psi_Glazing_Top_W_mK_;
                Psi_Glazing_Right_W_mK = Psi_Glazing_Right_W_mK_;
                Psi_Glazing_Bottom_W_mK = Psi_Glazing_Bottom_W_mK_;

                // A NaN in any of these shading inputs makes calc_shading_summer_intern set the
                // matching factor to 1 instead of computing it.
                HeightOfTheShadingObject_m = HeightOfTheShadingObject_m_;
                HorizontalDistanceOfShadingObject_m = HorizontalDistanceOfShadingObject_m_;
                WindowRevealDepth_m = WindowRevealDepth_m_;
                DistanceFromUpperGlazingEdgeToOverhang_m = DistanceFromUpperGlazingEdgeToOverhang_m_;
                OverhangDepth_m = OverhangDepth_m_;
                DistanceFromGlazingEdgeToReveal_m = DistanceFromGlazingEdgeToReveal_m_;
                AdditionalShadingReductionFactor = AdditionalShadingReductionFactor_;
                AdditionalShadingReductionFactorSummer = AdditionalShadingReductionFactorSummer_;
                ReductionFactorZforTemporarySunProtection = ReductionFactorZforTemporarySunProtection_;

                // The installation flags multiply edge lengths below: with 1 the full edge counts
                // as fitted, with 0 it drops out.
                Check_Installation_Left = Check_Installation_Left_;
                Check_Installation_Right = Check_Installation_Right_;
                Check_Installation_Top = Check_Installation_Top_;
                Check_Installation_Bottom = Check_Installation_Bottom_;

                // Because == binds tighter than &, this reads "overhang depth is NaN and reveal
                // depth is not NaN". In that case the reveal is reused as an overhang whose
                // distance to the glazing is the top frame width. Example: overhang NaN and reveal
                // 0.2 give OverhangDepth_m 0.2 and a distance equal to FrameWidthTop_m.
                if(double.IsNaN(OverhangDepth_m) & double.IsNaN(WindowRevealDepth_m) == false) {
                    OverhangDepth_m = WindowRevealDepth_m;
                    DistanceFromUpperGlazingEdgeToOverhang_m = FrameWidthTop_m;
                    AutomaticSetOverhang = 1;
                }

                // With a known reveal depth but no edge distance, the mean of the left and right
                // frame widths is used. Example: frames 0.12 and 0.10 give 0.11.
                if(double.IsNaN(DistanceFromGlazingEdgeToReveal_m) & double.IsNaN(WindowRevealDepth_m)==false) {
                    DistanceFromGlazingEdgeToReveal_m = (FrameWidthLeft_m + FrameWidthRight_m) / 2;
                }



                // Any inclination of 30 degrees or less gets code 0 regardless of azimuth. Steeper
                // surfaces are classed by azimuth below.
                if(InclinationFromHorizontal_grad <= 30) {
                    Orientation = 0; //horizontal
                }
                else {
                    // The factor converts degrees to radians. The signs of sin and cos of
                    // (deviation + 45) pick one quadrant, so at most one of the four tests is
                    // true. Example: deviation 0 gives 45° and code 1, 90 gives 135° and code 2,
                    // 180 gives 225° and code 4, and 270 gives 315° and code 3. A NaN deviation
                    // passes no test and leaves Orientation unassigned.
                    if(Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0 & Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0) {
                        Orientation = 1; //south
                    }
                    if(Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0 & Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0) {
                        Orientation = 2; //north
                    }
                    if(Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0 & Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0) {
                        Orientation = 3; //east
                    }
                    if(Math.Sin(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0 & Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0) {
                        Orientation = 4; //West
                    }
                }





                // Left and right frames span only the height between the top and bottom frames,
                // while top and bottom span the full width, so each corner is counted once.
                // Example: a 1.2 m × 1.5 m opening with 0.1 m frames gives left 0.13, right 0.13,
                // top 0.12 and bottom 0.12, for a total of 0.50 m².
                FrameAreaLeft_m2 = (WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m) * FrameWidthLeft_m;
                FrameAreaRight_m2 = (WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m) * FrameWidthRight_m;
                FrameAreaTop_m2 = WindowRoughOpening_Width_m * FrameWidthTop_m;
                FrameAreaBottom_m2 = WindowRoughOpening_Width_m * FrameWidthBottom_m;
                FrameAreaTotal_m2 = FrameAreaLeft_m2 + FrameAreaRight_m2 + FrameAreaTop_m2 + FrameAreaBottom_m2;

                // The glazing borders are the clear glass edges inside the frames. With the same
                // example they are 1.3 m per side edge and 1.0 m for the top and bottom, totalling
                // 4.6 m.
                GlazingBorderLeft_m = WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m;
                GlazingBorderRight_m = GlazingBorderLeft_m;
                GlazingBorderTop_m = WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m;
                GlazingBorderBottom_m = GlazingBorderTop_m;
                GlazingBorderTotal_m = GlazingBorderLeft_m + GlazingBorderRight_m + GlazingBorderTop_m + GlazingBorderBottom_m;


                // These are per-window lengths of the rough-opening edges marked as installed.
                // They do not include the quantity, unlike the glazing and frame lengths two lines
                // below.
                FittingLengthLeft_m = WindowRoughOpening_Height_m * Check_Installation_Left;
                FittingLengthRight_m = WindowRoughOpening_Height_m * Check_Installation_Right;
                FittingLengthTop_m = WindowRoughOpening_Width_m * Check_Installation_Top;
                FittingLengthBottom_m = WindowRoughOpening_Width_m * Check_Installation_Bottom;
                FittingLengthTotal_m = FittingLengthLeft_m + FittingLengthRight_m + FittingLengthTop_m + FittingLengthBottom_m;
                // The glazing perimeter is multiplied by the quantity. Example: one 1.2 × 1.5
                // window with 0.1 m frames gives 2 × (1.0 + 1.3) = 4.6 m.
                FittingLengthGlazing_m = QuantityWindwos * 2 * (WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m + WindowRoughOpening_Height_m - FrameWidthBottom_m - FrameWidthTop_m);
                // Equals QuantityWindwos × FittingLengthTotal_m. Example: all four flags set on
                // one 1.2 × 1.5 window give 5.4 m.
                FittingLengthFrame_m = QuantityWindwos * (WindowRoughOpening_Width_m * Check_Installation_Top + WindowRoughOpening_Width_m * Check_Installation_Bottom + WindowRoughOpening_Height_m * Check_Installation_Right + WindowRoughOpening_Height_m * Check_Installation_Left);


                // Area-weighted mean of the four frame U-values, so a wider frame side pulls the
                // average more.
                AverageU_Value_Frame_W_m2K = (U_Value_Frame_Left_W_m2K * FrameAreaLeft_m2 + U_Value_Frame_Right_W_m2K * FrameAreaRight_m2 + U_Value_Frame_Top_W_m2K * FrameAreaTop_m2 + U_Value_Frame_Bottom_W_m2K * FrameAreaBottom_m2) / FrameAreaTotal_m2;
                Average_Psi_Frame_W_mK = (Psi_Frame_Left_W_mK * FittingLengthLeft_m + Psi_Frame_Right_W_mK * FittingLengthRight_m + Psi_Frame_Top_W_mK * FittingLengthTop_m + Psi_Frame_Bottom_W_mK * FittingLengthBottom_m) / FittingLengthTotal_m;
                // If no edge is flagged as installed, FittingLengthTotal_m is 0, the division
                // gives NaN, and this resets the average to 0.
                if(double.IsNaN(Average_Psi_Frame_W_mK)) {
                    Average_Psi_Frame_W_mK = 0;
                }
                AveragePsiGlazing_W_mK = (Psi_Glazing_Left_W_mK * GlazingBorderLeft_m + Psi_Glazing_Right_W_mK * GlazingBorderRight_m + Psi_Glazing_Top_W_mK * GlazingBorderTop_m + Psi_Glazing_Bottom_W_mK * GlazingBorderBottom_m) / GlazingBorderTotal_m;
                // A zero total glazing border, for example when the frames fill the opening
                // exactly, gives 0/0 and NaN, which is reset to 0 here.
                if(double.IsNaN(AveragePsiGlazing_W_mK)) {
                    AveragePsiGlazing_W_mK = 0;
                }
                // Both WindowArea_m2 and GlazingArea_m2 include the quantity, so their ratio below
                // is per window.
                WindowArea_m2 = QuantityWindwos * WindowRoughOpening_Height_m * WindowRoughOpening_Width_m;
                GlazingArea_m2 = QuantityWindwos * (WindowRoughOpening_Width_m - FrameWidthLeft_m - FrameWidthRight_m) * (WindowRoughOpening_Height_m - FrameWidthTop_m - FrameWidthBottom_m);
                // Frames wider than the opening make one glazing side negative. This clamp keeps
                // the glass area at 0 instead of negative, and a product of two negative sides is
                // also positive.
                if(GlazingArea_m2 < 0) {
                    GlazingArea_m2 = 0;
                }
                // The overall U-value sums glass loss, frame loss (opening minus glass) and the
                // two edge psi losses, then divides by the opening area. Example: Ug 0.6, Uf 1.0
                // and both psi 0.04 on the 1.2 × 1.5 window give (0.78 + 0.5 + 0.184 + 0.216) /
                // 1.8 ≈ 0.933.
                AverageU_Value_Window_W_m2K = (AverageU_Value_Glazing_W_m2K * GlazingArea_m2 + AverageU_Value_Frame_W_m2K * (WindowArea_m2 - GlazingArea_m2) + AveragePsiGlazing_W_mK * FittingLengthGlazing_m + Average_Psi_Frame_W_mK * FittingLengthFrame_m) / WindowArea_m2;
                // Example: 1.3 / 1.8 ≈ 0.722. The quantity cancels because it appears in both
                // areas.
                GlazedFractionPerWindow = GlazingArea_m2 / WindowArea_m2;

            }

            /// <summary>
            /// Computes three summer shading factors from the same pattern and multiplies them into
            /// ReductionFactors_Shading_Total_Summer. The constructor does not set GlazingHeight_m
            /// or GlazingWidth_m, so both must already hold values when this runs. Each block fits
            /// coefficients linear in latitude, interpolates across azimuth between quadrant
            /// boundaries, and then blends a low-inclination value with a steep-inclination value.
            /// </summary>
            public void calc_shading_summer_intern(double Latitude_degree) {

                // These locals are reused by all three blocks. Each block reassigns every
                // coefficient it reads before using it, so no value carries over from the previous
                // block.
                double AH;
                double AN;
                double AW;
                double BH;
                double BN;
                double BW;
                double BX;
                double BY;
                double BZ;
                double CC;
                double CD;
                double CG;
                double CH;
                double CI;
                double CJ;
                double CK;
                double CL;
                double CM;
                double CP;
                double CQ;
                double CR;
                double DM;
                double DN;
   
                //Calculation of Horizontal Shading Reduction Factor Summer
                AH = 0.0110873536572778 * Latitude_degree + 0.245266666355464;
                // Horizon block coefficients: each is a linear function of latitude, and some
                // switch to a second line above 15, 30 or 38 degrees.
                AN = -0.000357811003278755 * Latitude_degree + 0.439737536070938;
                if(Latitude_degree <= 30) {
                    AW = -0.0217683753244382 * Latitude_degree + 0.81389146757532;
                } else {
                    AW = 0.00177636382613443 * Latitude_degree + 0.0602652811978028;
                }
                if(Latitude_degree <= 15) {
                    BH = 0.0194206418397204 * Latitude_degree - 0.363311545616319;
                } else {
                    BH = -0.00671881968146216 * Latitude_degree + 0.0743586757612838;
                }
                BN = -0.00189231711636296 * Latitude_degree - 0.251478827862086;
                if(Latitude_degree <= 15) {
                    BW = 0.00711183552081858 * Latitude_degree - 0.183533648427493;
                } else {
                    BW = -0.00651307619292834 * Latitude_degree + 0.038607143547555;
                }
                if(Latitude_degree <= 15) {
                    BX = -0.00549745589559529 * Latitude_degree + 0.591562785837897;
                } else {
                    BX = 0.00924585433946685 * Latitude_degree + 0.379954102273837;
                }
                BY = 0.000687231233950874 * Latitude_degree + 0.76398000140844;
                if(Latitude_degree <= 30) {
                    BZ = -0.0126908319307918 * Latitude_degree + 0.793262069922386;
                } else {
                    BZ = 0.00798208393424766 * Latitude_degree + 0.169870363203959;
                }
                if(Latitude_degree <= 30) {
                    CC = 0.0343654186412471 * Latitude_degree - 1.49730239709787;
                } else {
                    CC = -0.00799308416101539 * Latitude_degree - 0.036651194539835;
                }
                CD = -0.00368761291451105 * Latitude_degree - 0.7143229893359;
                if(Latitude_degree <= 38) {
                    CG = -0.0416418530934685 * Latitude_degree - 0.309580706956679;
                } else {
                    CG = 0.0250804891033011 * Latitude_degree - 2.72574541469875;
                }
                // CH is the azimuth rounded down to a multiple of 90. Example: 200 gives
                // floor(2.22) × 90 = 180. C# % keeps the sign, so -30 gives CH = -90. That value
                // matches none of 0, 90, 180 or 270, so every CH test below takes its final
                // branch.
                CH = Math.Floor((DeviationFromNorth_grad % 360) / 90) * 90;
                // CI is the shading height-to-distance ratio. A NaN ratio, such as 0/0 or a
                // missing input, becomes 1. A height of 0 with a nonzero distance gives 0.
                if(double.IsNaN((HeightOfTheShadingObject_m / HorizontalDistanceOfShadingObject_m))) {
                    CI = 1;
                } else {
                    CI = HeightOfTheShadingObject_m / HorizontalDistanceOfShadingObject_m;
                }

                // Each curve a·e^(b·x) + 1 − a equals exactly 1 at x = 0, so an obstacle of zero
                // size leaves the factor at 1. CJ uses the coefficient set for the quadrant start
                // CH.
                if(CH == 0) {
                    CJ = AW * Math.Exp(BW * CI) + 1 - AW;
                } else if(CH == 180) {
                    CJ = AH * Math.Exp(BH * CI) + 1 - AH;
                } else {
                    CJ = AN * Math.Exp(BN * CI) + 1 - AN;
                }
                // CK uses the set for the next boundary, CH + 90. For example CH 270 maps to the
                // CH 0 set and CH 90 maps to the CH 180 set, mirroring the CJ branches.
                if(CH == 270) {
                    CK = AW * Math.Exp(BW * CI) + 1 - AW;
                } else if(CH == 90) {
                    CK = AH * Math.Exp(BH * CI) + 1 - AH;
                } else {
                    CK = AN * Math.Exp(BN * CI) + 1 - AN;
                }
                // This cosine blend moves from CJ to CK as the azimuth crosses the quadrant.
                // Example: 0° past CH gives CJ, 45° gives their midpoint, and 90° gives CK.
                CL = CJ + 0.5 * (CK - CJ) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - CH) * Math.PI / 180));
                // CM and CP repeat the CJ/CK pattern with the second coefficient set, and CQ
                // interpolates them the same way.
                if(CH == 0) {
                    CM = BZ * Math.Exp(CG * CI) + 1 - BZ;
                } else if(CH == 180) {
                    CM = BX * Math.Exp(CC * CI) + 1 - BX;
                } else {
                    CM = BY * Math.Exp(CD * CI) + 1 - BY;
                }
                if(CH == 270) {
                    CP = BZ * Math.Exp(CG * CI) + 1 - BZ;
                } else if(CH == 90) {
                    CP = BX * Math.Exp(CC * CI) + 1 - BX;
                } else {
                    CP = BY * Math.Exp(CD * CI) + 1 - BY;
                }
                CQ = CM + 0.5 * (CP - CM) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - CH) * Math.PI / 180));
                // CR is a lower bound from the obstacle height relative to the glazing height,
                // divided by the sine of the inclination. For a flat surface it is 0 so it has no
                // effect.
                if(InclinationFromHorizontal_grad != 0) {
                    CR = 1 - HeightOfTheShadingObject_m / GlazingHeight_m / Math.Abs(Math.Sin(InclinationFromHorizontal_grad * 2 * Math.PI / 360));
                } else {
                    CR = 0;
                }
                // A missing height or distance disables horizon shading with a factor of 1.
                // Otherwise the result is never below CR.
                if(double.IsNaN(HorizontalDistanceOfShadingObject_m) || double.IsNaN(HeightOfTheShadingObject_m)) {
                    HorizontalShadingReductionFactorSummer = 1;
                } else {
                    // The inclination blend gives CL at 0° and CQ at 90°, because 1 − cos(180°) =
                    // 2. At 45° it gives their midpoint.
                    HorizontalShadingReductionFactorSummer = Math.Max(CL + 0.5 * (CQ - CL) * (1 - Math.Cos(2 * InclinationFromHorizontal_grad * Math.PI / 180)), CR);
                }

                
                //CALCULATION OF SHADINg REFUCTION  FACTOR FOR REVEAL
                
                AH = 0.000104144360347595 * Latitude_degree + 0.787949281988408;
                // Reveal block: the same structure with its own latitude-fitted coefficients.
                AN = 0.000153110171465145 * Latitude_degree + 0.877404097976456;
                AW = 0.000104138614390487 * Latitude_degree + 0.787949572528878;
                BH = -0.00183142117072687 * Latitude_degree - 0.213224793066932;
                if(Latitude_degree <= 15) {
                    BN = 0.00741836349627061 * Latitude_degree - 0.163302445912155;
                } else {
                    BN = -0.00539809972249582 * Latitude_degree + 0.0559318541042245;
                }
                BW = -0.00183142636722779 * Latitude_degree - 0.213224648335523;
                BX = 0.00555435612705387 * Latitude_degree + 0.469559126129524;
                BY = 7.15566344720081E-05 * Latitude_degree + 0.701581452720335;
                BZ = -0.00314601689795027 * Latitude_degree + 0.655929265222355;
                if(Latitude_degree <= 30) {
                    CC = -0.00775887399369116 * Latitude_degree - 0.374274226715359;
                } else {
                    CC = 0.0102812993312558 * Latitude_degree - 0.90764364338094;
                }
                if(Latitude_degree <= 23) {
                    CD = 0.00479388659652369 * Latitude_degree - 0.214135786935092;
                } else {
                    CD = -0.00337608362679963 * Latitude_degree - 0.0562842180839265;
                }
                CG = 0.00206117096132643 * Latitude_degree - 0.682640388303487;
                CH = Math.Floor((DeviationFromNorth_grad % 360) / 90) * 90;
                // DM is the reveal depth relative to half the glass width plus the reveal offset.
                // Example: 0.2 / (0.5 + 0.1) ≈ 0.333.
                DM = WindowRevealDepth_m / (0.5 * GlazingWidth_m + DistanceFromGlazingEdgeToReveal_m);
                
                if(CH == 0) {
                    CJ = AW * Math.Exp(BW * DM) + 1 - AW;
                } else if(CH == 180) {
                    CJ = AH * Math.Exp(BH * DM) + 1 - AH;
                } else {
                    CJ = AN * Math.Exp(BN * DM) + 1 - AN;
                }
                if(CH == 270) {
                    CK = AW * Math.Exp(BW * DM) + 1 - AW;
                } else if(CH == 90) {
                    CK = AH * Math.Exp(BH * DM) + 1 - AH;
                } else {
                    CK = AN * Math.Exp(BN * DM) + 1 - AN;
                }
                CL = CJ + 0.5 * (CK - CJ) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - CH) * Math.PI / 180));
                if(CH == 0) {
                    CM = BZ * Math.Exp(CG * DM) + 1 - BZ;
                } else if(CH == 180) {
                    CM = BX * Math.Exp(CC * DM) + 1 - BX;
                } else {
                    CM = BY * Math.Exp(CD * DM) + 1 - BY;
                }
                if(CH == 270) {
                    CP = BZ * Math.Exp(CG * DM) + 1 - BZ;
                } else if(CH == 90) {
                    CP = BX * Math.Exp(CC * DM) + 1 - BX;
                } else {
                    CP = BY * Math.Exp(CD * DM) + 1 - BY;
                }
                CQ = CM + 0.5 * (CP - CM) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - CH) * Math.PI / 180));
                // The constructor may already have filled DistanceFromGlazingEdgeToReveal_m from
                // the frame widths. A NaN reveal depth still forces a factor of 1.
                if(double.IsNaN(WindowRevealDepth_m) || double.IsNaN(DistanceFromGlazingEdgeToReveal_m)) {
                    RevealShadingReductionFactorSummer = 1;
                } else {
                    RevealShadingReductionFactorSummer = CL + 0.5 * (CQ - CL) * (1 - Math.Cos(2 * InclinationFromHorizontal_grad * Math.PI / 180));
                }
                
                //CALCULATION OF SHADINg REFUCTION  FACTOR FOR overhang
                
                if(Latitude_degree <= 30) {
                    // Overhang block coefficients, several of them piecewise at 15, 23 or 30
                    // degrees of latitude.
                    AH = -0.0214864912937456 * Latitude_degree + 0.819347034501459;
                } else {
                    AH = 0.00209988186704278 * Latitude_degree + 0.0814544483534353;
                }
                AN = 2.10709490098791E-05 * Latitude_degree + 0.459193968420071;
                if(Latitude_degree <= 30) {
                    AW = 0.0238870869621761 * Latitude_degree + 0.0989221834671901;
                } else {
                    AW = -0.00563717585567198 * Latitude_degree + 1.09225656568801;
                }
                if(Latitude_degree <= 15) {
                    BH = 0.00606684144107022 * Latitude_degree - 0.164581664986211;
                } else {
                    BH = -0.00628598245510876 * Latitude_degree + 0.00748736899587987;
                }
                BN = -0.00166832726299111 * Latitude_degree - 0.234932205499242;
                if(Latitude_degree <= 23) {
                    BW = 0.0144952675995254 * Latitude_degree - 0.372379118784856;
                } else {
                    BW = -0.00684284145438577 * Latitude_degree + 0.10607216038448;
                }
                if(Latitude_degree <= 15) {
                    BX = 0.00825889985420128 * Latitude_degree + 0.254622216582305;
                } else {
                    BX = -0.00760715767194675 * Latitude_degree + 0.526724159982924;
                }
                BY = -0.00151011585353738 * Latitude_degree + 0.155285893311962;
                if(Latitude_degree <= 30) {
                    BZ = 0.00843728175169624 * Latitude_degree + 0.19314665940124;
                } else {
                    BZ = -0.00784521294089152 * Latitude_degree + 0.683845012749915;
                }
                if(Latitude_degree <= 30) {
                    CC = 0.0763310952287988 * Latitude_degree + 0.215819574057799;
                } else {
                    CC = -0.0780558568404152 * Latitude_degree + 5.05813080879724;
                }
                CD = -0.00244833996593936 * Latitude_degree + 0.578662131917703;
                CG = -0.0163305286812777 * Latitude_degree + 1.3036080163925;
                CH = Math.Floor((DeviationFromNorth_grad % 360) / 90) * 90;
                // DN is the overhang depth relative to half the glass height plus the overhang
                // offset. When the constructor copied the reveal into the overhang, that offset is
                // FrameWidthTop_m.
                DN = OverhangDepth_m / (0.5 * GlazingHeight_m + DistanceFromUpperGlazingEdgeToOverhang_m);
                
                if(CH == 0) {
                    CJ = AW * Math.Exp(BW * DN) + 1 - AW;
                } else if(CH == 180) {
                    CJ = AH * Math.Exp(BH * DN) + 1 - AH;
                } else {
                    CJ = AN * Math.Exp(BN * DN) + 1 - AN;
                }
                if(CH == 270) {
                    CK = AW * Math.Exp(BW * DN) + 1 - AW;
                } else if(CH == 90) {
                    CK = AH * Math.Exp(BH * DN) + 1 - AH;
                } else {
                    CK = AN * Math.Exp(BN * DN) + 1 - AN;
                }

                CL = CJ + 0.5 * (CK - CJ) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - CH) * Math.PI / 180));
                
                if(CH == 0) {
                    // For steep surfaces the overhang uses the form c + (1 − c) / (1 + DN²)^p in
                    // place of an exponential. It still equals 1 at DN = 0.
                    CM = BZ + (1 - BZ) / Math.Pow(1 + Math.Pow(DN, 2), CG);
                } else if(CH == 180) {
                    CM = BX + (1 - BX) / Math.Pow(1 + Math.Pow(DN, 2), CC);
                } else {
                    CM = BY + (1 - BY) / Math.Pow(1 + Math.Pow(DN, 2), CD);
                }
                if(CH == 270) {
                    CP = BZ + (1 - BZ) / Math.Pow(1 + Math.Pow(DN, 2), CG);
                } else if(CH == 90) {
                    CP = BX + (1 - BX) / Math.Pow(1 + Math.Pow(DN, 2), CC);
                } else {
                    CP = BY + (1 - BY) / Math.Pow(1 + Math.Pow(DN, 2), CD);
                }
                CQ = CM + 0.5 * (CP - CM) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - CH) * Math.PI / 180));
               
                // A missing overhang depth or offset gives a factor of 1.
                if(double.IsNaN(OverhangDepth_m) || double.IsNaN(DistanceFromUpperGlazingEdgeToOverhang_m)) {
                    OverhangShadingReductionFactorSummer = 1;
                } else {
                    OverhangShadingReductionFactorSummer = CL + 0.5 * (CQ - CL) * (1 - Math.Cos(2 * InclinationFromHorizontal_grad * Math.PI / 180));
                }

                // A missing additional summer factor becomes 1 and is written back to the field,
                // so later reads see 1 and not NaN.
                if(double.IsNaN(AdditionalShadingReductionFactorSummer)) {
                    AdditionalShadingReductionFactorSummer = 1;
                }
                // Product of five factors. Example: 1 × 1 × 0.9 × 0.8 × 0.75 = 0.54.
                // ReductionFactorZforTemporarySunProtection has no NaN check here, so a NaN there
                // makes the total NaN.
                ReductionFactors_Shading_Total_Summer = AdditionalShadingReductionFactorSummer * ReductionFactorZforTemporarySunProtection * HorizontalShadingReductionFactorSummer * RevealShadingReductionFactorSummer * OverhangShadingReductionFactorSummer;
            }
        }

        /// <summary>
        /// Holds heat recovery unit settings. Every new instance starts with these field
        /// initialiser values until the caller overwrites them.
        /// </summary>
        public class c_HeatRecoveryUnit {

            public double HeatRecoveryEfficiency = 0.93;
            public double ElectricEfficiency_Wh_m3 = 0.24;
            public int Check_FrostProtectionRequired = 1;
            public double SHX_Efficiency_SubsoilHeatExchanger = 0.93;
        }

        /// <summary>
        /// Pairs a numeric warning id with a text chosen in the constructor. The remaining fields
        /// and the info list are left for the caller to fill.
        /// </summary>
        public class c_warningCodes
        {
            public int id;
            public string text;

            public double Value;
            public int Unit;
            public int DecimalPlaces;

            /// <summary>
            /// Each instance gets its own empty list, so items added for one warning do not appear
            /// on another.
            /// </summary>
            public List<object> info = new List<object>();

            public c_warningCodes(int id_ ) {
                id = id_;

                // Ids 1 to 4 each take their own text entry, and every other id falls to the
                // default message.
                switch(id)
                {
                    case 1:
                        text = "";
                        break;
                    case 2:
                        text = "";
                        break;
                    case 3:
                        text = "";
                        break;
                    case 4:
                        text = "";
                        break;
                    default:
                        text = "unknown warning.";
                        break;
                }
            }
        }


        //Class c_VentilationUtilisationPattern
        public class c_VentilationUtilisationPattern {

            /// <summary>
            /// Daily hours are split into four operating levels; the derived fields are set by the
            /// constructor.
            /// </summary>
            public int ID;
            public double DailyHoursMaximum;
            public double DailyHoursStandard;
            public double DailyHoursBasic;
            public double DailyHoursMinimum;
            public double ReductionOperationStandard;
            public double ReductionOperationBasic;
            public double ReductionOperationMinimum;
            public double UtilisationWeeksPerYear_Weeks;
            public double UtilisationDaysPerWeek_d;
            public double ReductionOperationDuration1;
            public double ReductionOperationDuration2;
            public double ReductionOperationDuration3;
            public double ReductionFaktor1;
            public double ReductionFaktor2;
            public double ReductionFaktor3;
            public double UtilisationHoursPerDay_h;


            //constructor
            public c_VentilationUtilisationPattern(int ID_, double DailyHoursMaximum_, double DailyHoursStandard_,
             double DailyHoursBasic_, double DailyHoursMinimum_, double ReductionOperationStandard_, double ReductionOperationBasic_, 
             double ReductionOperationMinimum_, double UtilisationWeeksPerYear_Weeks_, double UtilisationDaysPerWeek_d_) {

                ID = ID_;
                DailyHoursMaximum = DailyHoursMaximum_;
                DailyHoursStandard = DailyHoursStandard_;
                DailyHoursBasic = DailyHoursBasic_;
                DailyHoursMinimum = DailyHoursMinimum_;
                ReductionOperationStandard = ReductionOperationStandard_;
                ReductionOperationBasic = ReductionOperationBasic_;
                ReductionOperationMinimum = ReductionOperationMinimum_;
                UtilisationWeeksPerYear_Weeks = UtilisationWeeksPerYear_Weeks_;
                UtilisationDaysPerWeek_d = UtilisationDaysPerWeek_d_;

                //Calculate reduction factors

                UtilisationHoursPerDay_h = DailyHoursMaximum + DailyHoursStandard + DailyHoursBasic + DailyHoursMinimum;
                // When the four hour counts have a positive sum, each duration is a share of that
                // sum. Example: 2 + 12 + 6 + 4 = 24 h gives 2/24 ≈ 0.083, 18/24 = 0.75 and 4/24 ≈
                // 0.167. Standard and basic hours are merged into the second share.
                if(UtilisationHoursPerDay_h > 0 & double.IsNaN(UtilisationHoursPerDay_h) == false) {
                    ReductionOperationDuration1 = DailyHoursMaximum / UtilisationHoursPerDay_h;
                    ReductionOperationDuration2 = (DailyHoursStandard + DailyHoursBasic) / UtilisationHoursPerDay_h;
                    ReductionOperationDuration3 = DailyHoursMinimum / UtilisationHoursPerDay_h;
                }
                else {
                    // With a zero, negative or NaN total, the hours are taken as shares of a
                    // 24-hour day instead. All zero hours then give three durations of 0.
                    ReductionOperationDuration1 = DailyHoursMaximum / 24;
                    ReductionOperationDuration2 = (DailyHoursStandard + DailyHoursBasic) / 24;
                    ReductionOperationDuration3 = DailyHoursMinimum / 24;
                }
                // Maximum operation is the reference level, so its factor is fixed at 1.
                ReductionFaktor1 = 1;
                // The second factor is the hour-weighted mean of the standard and basic
                // reductions. Example: 0.8 over 12 h and 0.6 over 6 h give (9.6 + 3.6) / 18 ≈
                // 0.733. Without standard or basic hours it is 0.
                if(DailyHoursStandard + DailyHoursBasic > 0 & double.IsNaN(DailyHoursStandard + DailyHoursBasic) == false) {
                    ReductionFaktor2 = (ReductionOperationStandard * DailyHoursStandard + ReductionOperationBasic * DailyHoursBasic) / (DailyHoursStandard + DailyHoursBasic);
                }
                else {
                    ReductionFaktor2 = 0;
                }
                // The minimum level uses its reduction value directly, with no weighting.
                ReductionFaktor3 = ReductionOperationMinimum;
            }

        }
        public partial class c_VentilationRoom {

            /// <summary>
            /// Inputs for one room or group of identical rooms. The reduction and duration fields
            /// have the same names and meaning as those in c_VentilationUtilisationPattern.
            /// </summary>
            public int Quantity;
            public int Assigned_ID_Ventilation_Unit;
            public double RoomArea_m2;
            public double ClearRoomHeight_m;
            public double VolumeFlowRateSupplyAir_m3_h;
            public double VolumeFlowRateExhaustAir_m3_h;
            public double VolumeFLowRateBetweenRooms_m3_h;
            public double UtilisationHoursPerDay_h;
            public double UtilisationDaysPerWeek_d;
            public double UtilisationWeeksPerYear_Weeks;
            public double ReductionFaktor1;
            public double ReductionFaktor2;
            public double ReductionFaktor3;
            public double ReductionOperationDuration1;
            public double ReductionOperationDuration2;
            public double ReductionOperationDuration3;

            //outputs
            public int Ok_VentilationUnit;
            /// <summary>
            /// The fields from here down are results. They have no initialisers, so they read as 0
            /// until assigned.
            /// </summary>
            public double AirChangeRateRoom_1_h;
            public double RoomVolume_m3;
            public double TotalRoomArea_m2;
            public double TotalRoomVolume_m3;
            public int Ok_UtilisationTime;
            public int Ok_ReductionFaktor;
            public double UtilisationFactor;
            public double AverageVolumeFlowOperatingSupplyAir_m3_h;
            public double AverageVolumeFlowOperatingExhaustAir_m3_h;
            public double AverageVolumeFLowSupplyAir_m3_h;
            public double AverageVolumeFlowExhaustAir_m3_h;
            public double AverageVolumeFlowBetweenRooms_m3_h;
            public double AverageAirFlowRate_m3_h;
            public double DesignVolumeFlowRateSupplyAir_m3_h;
            public double DesignVolumeFlowRateExhaustAir_m3_h;
            public double AverageAirChangeRate_1_h;
            public int Assigned_ID_VentilationPattern;





        }
    }
}
