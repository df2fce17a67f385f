/*
 * Computes per-window thermal and shading figures for the c_phpp partial class from a window's
 * rough-opening size, its four frame widths, and per-side U and psi values. calc_window_U_Value
 * and calc_window_FrameFactor are pure functions that return one number and touch no state.
 * add_window and calc_shading_window both turn each frame psi into a 0/1 flag (1 only when nonzero
 * and not NaN) and build a c_window from every input plus those four flags. add_window appends
 * that object to the class's window collection. calc_shading_window builds a throwaway object,
 * runs its winter and then its summer shading routines, and returns two factors through out
 * parameters.
 */
using System;

namespace phpp
{
    public partial class c_phpp
    {

        #region Functions

        /// <summary>
        /// Returns the whole-window U-value as (glazing U × glazing area + average frame U × frame
        /// area + average glazing psi × glazing perimeter + average frame psi × counted frame
        /// length) divided by the rough-opening area. Worked through for a 1.0 m wide, 1.2 m high
        /// opening with every frame width 0.1: the window area is 1.2 m², the glazing area is 0.8 ×
        /// 1.0 = 0.8 m², and the frame area is 0.4 m². These three areas feed every later step.
        /// </summary>
        public double calc_window_U_Value(
            double WindowRoughOpening_Width_m_,
            double WindowRoughOpening_Height_m_,
            double FrameWidthLeft_m_,
            double FrameWidthRight_m_,
            double FrameWidthTop_m_,
            double FrameWidthBottom_m_,
            double U_Value_Frame_Left_W_m2K_,
            double U_Value_Frame_Right_W_m2K_,
            double U_Value_Frame_Top_W_m2K_,
            double U_Value_Frame_Bottom_W_m2K_,
            double Psi_Frame_Left_W_mK_,
            double Psi_Frame_Right_W_mK_,
            double Psi_Frame_Top_W_mK_,
            double Psi_Frame_Bottom_W_mK_,
            double AverageU_Value_Glazing_W_m2K_,
            double Psi_Glazing_Left_W_mK_,
            double Psi_Glazing_Right_W_mK_,
            double Psi_Glazing_Top_W_mK_,
            double Psi_Glazing_Bottom_W_mK_)
        {


            //Okay now all the Cells, we can start doing the calculation:

            //Area_Frame_Left_m2 = (Frame_Width_Left-m)*(Window_Height_m - (Frame_Width_Bottom-m) - (Frame_Width_Top-m))
            double Area_Frame_Left_m2;
            // The left and right frame strips span only the height between the top and bottom
            // frames, while the top and bottom strips span the full width. Each corner square is
            // therefore counted once, in the top or bottom strip. Example: 0.1 × (1.2 − 0.2) = 0.1
            // m² per side strip and 1.0 × 0.1 = 0.1 m² per top or bottom strip, for a total of 0.4
            // m².
            Area_Frame_Left_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_) * (FrameWidthLeft_m_);

            //Area_Frame_Right_m2= (Frame_Width_Right-m)*(Window_Height_m - (Frame_Width_Bottom-m) - (Frame_Width_Top-m))
            double Area_Frame_Right_m2;
            Area_Frame_Right_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_) * (FrameWidthRight_m_);

            //Area_Frame_Bottom_m2 = (Frame_Width_Bottom-m)*(Window_Width_m)
            double Area_Frame_Bottom_m2;
            Area_Frame_Bottom_m2 = (WindowRoughOpening_Width_m_ * FrameWidthBottom_m_);

            //Area_Frame_Top_m2 = (Frame_Width_Top-m)*(Window_Width_m)
            double Area_Frame_Top_m2;
            Area_Frame_Top_m2 = (WindowRoughOpening_Width_m_ * FrameWidthTop_m_);

            //Area_Frame_Total_m2 = Area_Frame_Left_m2+Area_Frame_Right_m2+Area_Frame_Bottom_m2+Area_Frame_Top_m2
            double Area_Frame_Total_m2;
            Area_Frame_Total_m2 = Area_Frame_Left_m2 + Area_Frame_Right_m2 + Area_Frame_Bottom_m2 + Area_Frame_Top_m2;

            //L_Glazing_Left_m = (Window_Height_m - (Frame_Width_Bottom-m) - (Frame_Width_Top-m))
            double L_Glazing_Left_m;
            // The glazing edge lengths are the clear height (used for left and right) and the
            // clear width (used for bottom and top). They go negative when the frame widths add up
            // to more than the opening.
            L_Glazing_Left_m = WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_;

            //L_Glazing_Right_m = (Window_Height_m - (Frame_Width_Bottom-m) - (Frame_Width_Top-m))
            double L_Glazing_Right_m;
            L_Glazing_Right_m = WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_;

            //L_Glazing_Bottom_m = (Window_Width_m - (Frame_Width_Left-m) - (Frame_Width_Right-m))
            double L_Glazing_Bottom_m;
            L_Glazing_Bottom_m = (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_ - FrameWidthRight_m_);

            //L_Glazing_Top_m = (Window_Width_m - (Frame_Width_Left-m) - (Frame_Width_Right-m))
            double L_Glazing_Top_m;
            L_Glazing_Top_m = (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_ - FrameWidthRight_m_);

            //L_Glazing_Total_m = L_Glazing_Left_m+L_Glazing_Right_m+L_Glazing_Bottom_m+L_Glazing_Top_m
            double L_Glazing_Total_m;
            L_Glazing_Total_m = L_Glazing_Left_m + L_Glazing_Right_m + L_Glazing_Bottom_m + L_Glazing_Top_m;

            //L_Frame_Left_m = Window_Height_m*Uses_Frame_Left

            double L_Frame_Left_m;
            double Use_multiply_Frame_Left;
            // A frame side counts toward the frame psi only when its psi is nonzero and not NaN.
            // The 0/1 result multiplies the full rough-opening side, not the clear glazing length.
            // The single & evaluates both bool operands but gives the same result as &&.
            if (Psi_Frame_Left_W_mK_ != 0 & double.IsNaN(Psi_Frame_Left_W_mK_) == false) { Use_multiply_Frame_Left = 1; }
            else { Use_multiply_Frame_Left = 0; }
            L_Frame_Left_m = WindowRoughOpening_Height_m_ * Use_multiply_Frame_Left;

            //L_Frame_Right_m = Window_Height_m*Uses_Frame_Right

            double L_Frame_Right_m;
            double Use_multiply_Frame_Right;
            // Same rule for the right side: the full opening height is counted only when the right
            // psi is nonzero and not NaN.
            if (Psi_Frame_Right_W_mK_ != 0 & double.IsNaN(Psi_Frame_Right_W_mK_) == false) { Use_multiply_Frame_Right = 1; }
            else { Use_multiply_Frame_Right = 0; }
            L_Frame_Right_m = WindowRoughOpening_Height_m_ * Use_multiply_Frame_Right;

            //L_Frame_Bottom_m = Window_Width_m * Uses_Frame_Bottom
            double L_Frame_Bottom_m;
            double Use_multiply_Frame_Bottom;
            // Bottom and top flags multiply the opening width, because those frame sides run
            // horizontally.
            if (Psi_Frame_Bottom_W_mK_ != 0 & double.IsNaN(Psi_Frame_Bottom_W_mK_) == false) { Use_multiply_Frame_Bottom = 1; }
            else { Use_multiply_Frame_Bottom = 0; }
            L_Frame_Bottom_m = WindowRoughOpening_Width_m_ * Use_multiply_Frame_Bottom;

            //L_Frame_Top_m = Window_Width_m * Uses_Frame_Top

            double L_Frame_Top_m;
            double Use_multiply_Frame_Top;
            if (Psi_Frame_Top_W_mK_ != 0 & double.IsNaN(Psi_Frame_Top_W_mK_) == false) { Use_multiply_Frame_Top = 1; }
            else { Use_multiply_Frame_Top = 0; }
            L_Frame_Top_m = WindowRoughOpening_Width_m_ * Use_multiply_Frame_Top;

            //L_Frame_Total_m = L_Frame_Left_m+L_Frame_Right_m+L_Frame_Bottom_m+L_Frame_Top_m

            double L_Frame_Total_m;
            // The total counted frame length is zero when every frame psi is zero or NaN. That
            // makes the division at the frame-psi average 0/0, which yields NaN.
            L_Frame_Total_m = L_Frame_Left_m + L_Frame_Right_m + L_Frame_Bottom_m + L_Frame_Top_m;

            //Area_Glazing_Total_m2 = (Window_Height_m - (Frame_Width_Bottom-m) - (Frame_Width_Top-m))*(Window_Width_m - (Frame_Width_Left-m) - (Frame_Width_Right-m))
            double Area_Glazing_Total_m2;
            // The glazing area is clear height × clear width, taken from the left and bottom
            // glazing lengths. It is the same product calc_window_FrameFactor computes.
            Area_Glazing_Total_m2 = L_Glazing_Left_m * L_Glazing_Bottom_m;

            //Window_Area_m2 = Window_Height_m*Window_Width_m
            double Window_Area_m2;
            Window_Area_m2 = WindowRoughOpening_Height_m_ * WindowRoughOpening_Width_m_;

            //Frame_Area_m2 = Window_Area_m2 - Area_Glazing_Total_m2
            double Frame_Area_m2;
            // The frame area is found by subtraction, which algebraically equals
            // Area_Frame_Total_m2. The final U formula uses this subtracted value.
            Frame_Area_m2 = Window_Area_m2 - Area_Glazing_Total_m2;

            //U_Value_Frame_Average_W/m2K = (Int_U_Value_Frame_Left_W_m2K_*Area_Frame_Left_m2+Int_U_Value_Frame_Right_W_m2K_*Area_Frame_Right_m2+Int_U_Value_Frame_Bottom_W_m2K_*Area_Frame_Bottom_m2+Int_U_Value_Frame_Top_W_m2K_*Area_Frame_Top_m2)/Area_Frame_Total_m2
            double U_Value_Frame_Average_W_m2K;
            // The frame U is averaged with each side weighted by its strip area, so the final term
            // U × Frame_Area_m2 reproduces the sum of each side's U × area. When all four frame
            // widths are zero, this is 0/0 and gives NaN, and no reset follows here.
            U_Value_Frame_Average_W_m2K = (U_Value_Frame_Left_W_m2K_ * Area_Frame_Left_m2 + U_Value_Frame_Right_W_m2K_ * Area_Frame_Right_m2 + U_Value_Frame_Bottom_W_m2K_ * Area_Frame_Bottom_m2 + U_Value_Frame_Top_W_m2K_ * Area_Frame_Top_m2) / Area_Frame_Total_m2;

            //Psi_Frame_Mult_Length = Window_Height_m*Uses_Frame_Left+Window_Height_m*Uses_Frame_Right+Window_Width_m * Uses_Frame_Bottom+Window_Width_m * Uses_Frame_Top

            double Psi_Frame_Mult_Length;
            // This equals L_Frame_Total_m: the same flagged side lengths, listed in a different
            // order. Multiplying it by the length-weighted psi average turns the average back into
            // the sum of psi × length.
            Psi_Frame_Mult_Length = WindowRoughOpening_Width_m_ * Use_multiply_Frame_Bottom + WindowRoughOpening_Width_m_ * Use_multiply_Frame_Top + WindowRoughOpening_Height_m_ * Use_multiply_Frame_Right + WindowRoughOpening_Height_m_ * Use_multiply_Frame_Left;
            
            //Psi_Frame_Average_W_mK = (Int_Psi_Frame_Left_W_mK_*Window_Height_m*Uses_Frame_Left+Int_Psi_Frame_Right_W_mK_*Window_Height_m*Uses_Frame_Right+Int_Psi_Frame_Top_W_mK_*Window_Width_m*Uses_Frame_Top+Int_Psi_Frame_Bottom_W_mK_*Window_Width_m*Uses_Frame_Bottom)/L_Frame_Total_m

            double Psi_Frame_Averge_W_mK;
            // Each side's psi is weighted by its flagged full side length. Any NaN psi makes the
            // numerator NaN even though its flag is 0, because NaN × 0 is NaN.
            Psi_Frame_Averge_W_mK = (Psi_Frame_Left_W_mK_ * WindowRoughOpening_Height_m_ * Use_multiply_Frame_Left + Psi_Frame_Right_W_mK_ * WindowRoughOpening_Height_m_ * Use_multiply_Frame_Right + Psi_Frame_Top_W_mK_ * WindowRoughOpening_Width_m_ * Use_multiply_Frame_Top + Psi_Frame_Bottom_W_mK_ * WindowRoughOpening_Width_m_ * Use_multiply_Frame_Bottom) / L_Frame_Total_m;
            // Every NaN, whether from 0/0 or from a NaN psi, becomes 0, so the frame-psi term then
            // adds nothing to the window U-value.
            if (Double.IsNaN(Psi_Frame_Averge_W_mK)) { Psi_Frame_Averge_W_mK = 0; }

            //Psi_Glazing_Mult_Length = 2*(Window_Width_m - (Frame_Width_Left - m) - (Frame_Width_Right - m)+Window_Height_m - (Frame_Width_Bottom - m) - (Frame_Width_Top-m))
            double Psi_Glazing_Mult_Length;
            // The glazing perimeter is 2 × (clear width + clear height). Example: 2 × (0.8 + 1.0)
            // = 3.6 m. It matches L_Glazing_Total_m.
            Psi_Glazing_Mult_Length = 2 * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_ - FrameWidthRight_m_ + WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_);

            //Psi_Glazing_Average_W_mK = (Int_Psi_Glazing_Left_W_mK_*(Window_Height_m - (Frame_Width_Bottom - m) - (Frame_Width_Top-m))+Int_Psi_Glazing_Right_W_mK_*(Window_Height_m - (Frame_Width_Bottom - m) - (Frame_Width_Top-m))+Int_Psi_Glazing_Top_W_mK_*(Window_Width_m - (Frame_Width_Left - m) - (Frame_Width_Right - m))+Int_Psi_Glazing_Bottom_W_mK_*(Window_Width_m - (Frame_Width_Left - m) - (Frame_Width_Right - m)))/Psi_Glazing_Mult_Length

            double Psi_Glazing_Average_W_mK;
            // The glazing psi is averaged by edge length over the clear perimeter. Multiplied back
            // by Psi_Glazing_Mult_Length in the final formula, it gives the plain sum of psi ×
            // edge length.
            Psi_Glazing_Average_W_mK = (Psi_Glazing_Left_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_) + Psi_Glazing_Right_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_ - FrameWidthTop_m_) + Psi_Glazing_Top_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_ - FrameWidthRight_m_) + Psi_Glazing_Bottom_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_ - FrameWidthRight_m_)) / Psi_Glazing_Mult_Length;
            // A zero perimeter, or any NaN glazing psi, makes the average NaN. It is reset to 0 so
            // that the glazing-edge term drops out instead of poisoning the result.
            if (Double.IsNaN(Psi_Glazing_Average_W_mK)) { Psi_Glazing_Average_W_mK = 0; }

            //U-Value=(AreaGlazing*[U-Value_Glazing]+AreaFrame_Left*[U-Value_FrameLeft]+AreaFrame_Right*[U-Value_FrameRight]+AreaFrame_Bottom*[U-Value_FrameBottom]+AreaFrame_Top*[U-Value_FrameTop]+GlazingLength_Left*[Psi_Glazing_Left]+GlazingLength_Right*[PsiGlazing_Right]+GlazingLength_Top*[Psi_Glazing_Top]+GlazingLength_Bottom*[Psi_Glazing_Bottom]+FrameLength_Left*[Psi_Frame_Left]+FrameLength_Right*[PsiFrame_Right]+FrameLength_Top*[Psi_Frame_Top]+FrameLength_Bottom*[Psi_Frame_Bottom])/(Window_Height*Window_Width)


            double U_Value_Window_W_m2K;
            // Worked example for the 1.0 × 1.2 m window with 0.1 m frames, glazing U 0.6, frame U
            // 0.8 on every side, glazing psi 0.04 on every edge, and frame psi 0: (0.6 × 0.8 + 0.8
            // × 0.4 + 0.04 × 3.6 + 0) / 1.2 = (0.48 + 0.32 + 0.144) / 1.2 ≈ 0.787 W/m²K.
            U_Value_Window_W_m2K = (AverageU_Value_Glazing_W_m2K_ * Area_Glazing_Total_m2 + U_Value_Frame_Average_W_m2K * Frame_Area_m2 + Psi_Glazing_Average_W_mK * Psi_Glazing_Mult_Length + Psi_Frame_Averge_W_mK * Psi_Frame_Mult_Length) / Window_Area_m2;

            double Area_Ratio_Glazing;
            Area_Ratio_Glazing = Area_Glazing_Total_m2 / Window_Area_m2;

            return U_Value_Window_W_m2K;
        }

        /// <summary>
        /// Returns the glazed share of the rough opening, that is, clear area divided by opening
        /// area. Example: (1.0 − 0.2) × (1.2 − 0.2) / (1.0 × 1.2) = 0.8 / 1.2 ≈ 0.667. A zero-size
        /// opening divides by zero and yields NaN or infinity.
        /// </summary>
        public double calc_window_FrameFactor(
            double WindowRoughOpening_Width_m_,
            double WindowRoughOpening_Height_m_,
            double FrameWidthLeft_m_,
            double FrameWidthRight_m_,
            double FrameWidthTop_m_,
            double FrameWidthBottom_m_)
        {
            //Okay now all the Cells, we can start doing the calculation:
            //AreaWindow = (J_17['Windows'!LE3])*(J_18['Windows'!LE3])
            double AreaWindow;
            AreaWindow = WindowRoughOpening_Height_m_ * WindowRoughOpening_Width_m_;

            //AreaGlazing=(J_17['Windows'!LE3]-G_19['Windows'!LE3]-G_20['Windows'!LE3])*(J_18['Windows'!LE3]-G_17['Windows'!LE3]-G_18['Windows'!LE3])
            double AreaGlazing;
            // The width loses the left and right frames and the height loses the top and bottom
            // frames. This is the same clear area as Area_Glazing_Total_m2 in calc_window_U_Value.
            AreaGlazing = (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_ - FrameWidthRight_m_) * (WindowRoughOpening_Height_m_ - FrameWidthTop_m_ - FrameWidthBottom_m_);

            //FrameFactor = AreaGlazing / AreaWindow
            double FrameFactor;
            FrameFactor = (AreaGlazing) / AreaWindow;

            return FrameFactor;
        }

        /// <summary>
        /// Records one window by building a c_window from the raw inputs plus four frame-use flags
        /// and appending it to the class's window collection. No U-value or shading result is
        /// computed or returned here.
        /// </summary>
        public void add_window(int QuantityWindwos_,
        double DeviationFromNorth_grad_,
        double InclinationFromHorizontal_grad_,
        double WindowRoughOpening_Width_m_,
        double WindowRoughOpening_Height_m_,
        double FrameWidthLeft_m_,
        double FrameWidthRight_m_,
        double FrameWidthTop_m_,
        double FrameWidthBottom_m_,
        double U_Value_Frame_Left_W_m2K_,
        double U_Value_Frame_Right_W_m2K_,
        double U_Value_Frame_Top_W_m2K_,
        double U_Value_Frame_Bottom_W_m2K_,
        double Psi_Frame_Left_W_mK_,
        double Psi_Frame_Right_W_mK_,
        double Psi_Frame_Top_W_mK_,
        double Psi_Frame_Bottom_W_mK_,
        double g_Value_vertical_,
        double AverageU_Value_Glazing_W_m2K_,
        double Psi_Glazing_Left_W_mK_,
        double Psi_Glazing_Right_W_mK_,
        double Psi_Glazing_Top_W_mK_,
        double Psi_Glazing_Bottom_W_mK_,
        double HeightOfTheShadingObject_m_,
        double HorizontalDistanceOfShadingObject_m_,
        double WindowRevealDepth_m_,
        double DistanceFromGlazingEdgeToReveal_m_,
        double OverhangDepth_m_,
        double DistanceFromUpperGlazingEdgeToOverhang_m_,
        double AdditionalShadingReductionFactor_,
        double AdditionalShadingReductionFactorSummer_,
        double ReductionFactorZforTemporarySunProtection_
            )
        {

            //Calculate the Uses-Factors Frame that say which psi value needs to be considered in the calculation

            int Uses_Frame_Left;
            // The frame-use flags follow the same rule as calc_window_U_Value: 1 only for a
            // nonzero, non-NaN psi. Here they are ints and use the short-circuit && operator.
            if ((Psi_Frame_Left_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Left_W_mK_) == false) { Uses_Frame_Left = 1; }
            else { Uses_Frame_Left = 0; }

            int Uses_Frame_Right;
            // Right-side flag, same rule as the left.
            if ((Psi_Frame_Right_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Right_W_mK_) == false) { Uses_Frame_Right = 1; }
            else { Uses_Frame_Right = 0; }

            int Uses_Frame_Top;
            // Top-side flag. Note that it is computed before the bottom flag, matching the
            // top-then-bottom order of the constructor arguments.
            if ((Psi_Frame_Top_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Top_W_mK_) == false) { Uses_Frame_Top = 1; }
            else { Uses_Frame_Top = 0; }

            int Uses_Frame_Bottom;
            if ((Psi_Frame_Bottom_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Bottom_W_mK_) == false) { Uses_Frame_Bottom = 1; }
            else { Uses_Frame_Bottom = 0; }

            // The arguments are positional and almost all are doubles, so swapping two of them
            // still compiles but silently changes meaning. The order must track the c_window
            // constructor exactly, with the four flags last in left, right, top, bottom order.
            window.Add(new c_window(
            QuantityWindwos_,
            DeviationFromNorth_grad_,
            InclinationFromHorizontal_grad_,
            WindowRoughOpening_Width_m_,
            WindowRoughOpening_Height_m_,
            FrameWidthLeft_m_,
            FrameWidthRight_m_,
            FrameWidthTop_m_,
            FrameWidthBottom_m_,
            U_Value_Frame_Left_W_m2K_,
            U_Value_Frame_Right_W_m2K_,
            U_Value_Frame_Top_W_m2K_,
            U_Value_Frame_Bottom_W_m2K_,
            Psi_Frame_Left_W_mK_,
            Psi_Frame_Right_W_mK_,
            Psi_Frame_Top_W_mK_,
            Psi_Frame_Bottom_W_mK_,
            g_Value_vertical_,
            AverageU_Value_Glazing_W_m2K_,
            Psi_Glazing_Left_W_mK_,
            Psi_Glazing_Right_W_mK_,
            Psi_Glazing_Top_W_mK_,
            Psi_Glazing_Bottom_W_mK_,
            HeightOfTheShadingObject_m_,
            HorizontalDistanceOfShadingObject_m_,
            WindowRevealDepth_m_,
            DistanceFromGlazingEdgeToReveal_m_,
            OverhangDepth_m_,
            DistanceFromUpperGlazingEdgeToOverhang_m_,
            AdditionalShadingReductionFactor_,
            AdditionalShadingReductionFactorSummer_,
            ReductionFactorZforTemporarySunProtection_,
            Uses_Frame_Left,
            Uses_Frame_Right,
            Uses_Frame_Top,
            Uses_Frame_Bottom
            ));
        }


        /// <summary>
        /// Computes winter and summer shading factors for one window without storing it. It builds
        /// the same c_window that add_window would, runs that object's shading routines for the
        /// given latitude, and hands back two of its properties through the out parameters.
        /// </summary>
        public void calc_shading_window(
        int QuantityWindwos_,
        double DeviationFromNorth_grad_,
        double InclinationFromHorizontal_grad_,
        double WindowRoughOpening_Width_m_,
        double WindowRoughOpening_Height_m_,
        double FrameWidthLeft_m_,
        double FrameWidthRight_m_,
        double FrameWidthTop_m_,
        double FrameWidthBottom_m_,
        double U_Value_Frame_Left_W_m2K_,
        double U_Value_Frame_Right_W_m2K_,
        double U_Value_Frame_Top_W_m2K_,
        double U_Value_Frame_Bottom_W_m2K_,
        double Psi_Frame_Left_W_mK_,
        double Psi_Frame_Right_W_mK_,
        double Psi_Frame_Top_W_mK_,
        double Psi_Frame_Bottom_W_mK_,
        double g_Value_vertical_,
        double AverageU_Value_Glazing_W_m2K_,
        double Psi_Glazing_Left_W_mK_,
        double Psi_Glazing_Right_W_mK_,
        double Psi_Glazing_Top_W_mK_,
        double Psi_Glazing_Bottom_W_mK_,
        double HeightOfTheShadingObject_m_,
        double HorizontalDistanceOfShadingObject_m_,
        double WindowRevealDepth_m_,
        double DistanceFromGlazingEdgeToReveal_m_,
        double OverhangDepth_m_,
        double DistanceFromUpperGlazingEdgeToOverhang_m_,
        double AdditionalShadingReductionFactor_,
        double AdditionalShadingReductionFactorSummer_,
        double ReductionFactorZforTemporarySunProtection_,
        double Latitude_degree,
        out double WinterShadingFactor,
        out double SummerShadingFactor

            )
        {
            // These flags repeat add_window's logic so that this temporary window is built exactly
            // like a stored one.
            int Uses_Frame_Left;
            if ((Psi_Frame_Left_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Left_W_mK_) == false) { Uses_Frame_Left = 1; }
            else { Uses_Frame_Left = 0; }

            int Uses_Frame_Right;
            if ((Psi_Frame_Right_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Right_W_mK_) == false) { Uses_Frame_Right = 1; }
            else { Uses_Frame_Right = 0; }

            int Uses_Frame_Top;
            if ((Psi_Frame_Top_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Top_W_mK_) == false) { Uses_Frame_Top = 1; }
            else { Uses_Frame_Top = 0; }

            int Uses_Frame_Bottom;
            if ((Psi_Frame_Bottom_W_mK_ != 0) && Double.IsNaN(Psi_Frame_Bottom_W_mK_) == false) { Uses_Frame_Bottom = 1; }
            else { Uses_Frame_Bottom = 0; }

            // The argument order is identical to the add_window call, so the temporary object
            // matches what add_window would have stored for the same inputs.
            c_window TEST_window = new c_window(
            QuantityWindwos_,
            DeviationFromNorth_grad_,
            InclinationFromHorizontal_grad_,
            WindowRoughOpening_Width_m_,
            WindowRoughOpening_Height_m_,
            FrameWidthLeft_m_,
            FrameWidthRight_m_,
            FrameWidthTop_m_,
            FrameWidthBottom_m_,
            U_Value_Frame_Left_W_m2K_,
            U_Value_Frame_Right_W_m2K_,
            U_Value_Frame_Top_W_m2K_,
            U_Value_Frame_Bottom_W_m2K_,
            Psi_Frame_Left_W_mK_,
            Psi_Frame_Right_W_mK_,
            Psi_Frame_Top_W_mK_,
            Psi_Frame_Bottom_W_mK_,
            g_Value_vertical_,
            AverageU_Value_Glazing_W_m2K_,
            Psi_Glazing_Left_W_mK_,
            Psi_Glazing_Right_W_mK_,
            Psi_Glazing_Top_W_mK_,
            Psi_Glazing_Bottom_W_mK_,
            HeightOfTheShadingObject_m_,
            HorizontalDistanceOfShadingObject_m_,
            WindowRevealDepth_m_,
            DistanceFromGlazingEdgeToReveal_m_,
            OverhangDepth_m_,
            DistanceFromUpperGlazingEdgeToOverhang_m_,
            AdditionalShadingReductionFactor_,
            AdditionalShadingReductionFactorSummer_,
            ReductionFactorZforTemporarySunProtection_,
            Uses_Frame_Left,
            Uses_Frame_Right,
            Uses_Frame_Top,
            Uses_Frame_Bottom
                    );
            // The winter shading routine runs first, with the latitude and the two fixed arguments
            // shown. The summer routine follows, taking only the latitude.
            TEST_window.calc_shading_intern(Latitude_degree, 0.95, 4);
            TEST_window.calc_shading_summer_intern(Latitude_degree);


            // Both out values are read from the temporary window only after both shading calls
            // have run. The object is then dropped, and nothing is added to the window collection.
            WinterShadingFactor = TEST_window.ReductionFactorSolarRadiation_Shading_Total;
            SummerShadingFactor = TEST_window.ReductionFactors_Shading_Total_Summer;

        }

        #endregion
    }
}
