/*
 * Computes the thermal and shading figures for windows and keeps the class's window list up to
 * date. Three U-value methods and a frame-factor method take the same rough-opening and frame
 * geometry. Each first clamps frame widths that do not fit the opening, then combines
 * area-weighted frame U-values with per-metre psi losses at the glazing edge and, for two of them,
 * at the installation edge. The list methods find a window by IDNr through getWindowIndexFromIDNr
 * and forward new values to it. calc_shading_window builds a throwaway c_window that is never
 * added to the list, only to read its winter and summer shading factors.
 */
using System;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;



namespace passive
{
    public partial class c_passive
    {



        #region functions





        /// <summary>
        /// Returns the whole-window U-value in W/m²K: glazing U over the glazing area, plus frame U
        /// over the frame area, plus glazing-edge psi times the glazing perimeter, plus frame psi
        /// times the flagged rough-opening sides, all divided by the rough-opening area. Error is 0
        /// when the widths fit the opening and -1 when they had to be clamped. The result is still
        /// computed after a clamp.
        /// </summary>
        public double calc_window_U_Value(double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_, double FrameWidthLeft_m_,
            double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_,
                                            double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_,
                                            double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_,
                                            double Psi_Frame_Bottom_W_mK_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_,
                                            double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_, out int Error, out string ErrorText)
        {
            // Working copies that the two checks below may overwrite. All geometry from here on
            // uses these copies, so a clamped width affects every area and length consistently.
            double FrameWidthLeft_m_Internal = FrameWidthLeft_m_;
            double FrameWidthRight_m_Internal = FrameWidthRight_m_;
            double FrameWidthTop_m_Internal = FrameWidthTop_m_;
            double FrameWidthBottom_m_Internal = FrameWidthBottom_m_;


            // Error stays 0 and ErrorText empty unless a clamp happens below.
            Error = 0;
            ErrorText = "";

            // When the two side frames are wider than the opening, each is set to half the width,
            // which leaves zero glazing width. For example, width 1.0 with left 0.6 and right 0.5
            // becomes 0.5 and 0.5. Error becomes -1, but the method does not return early.
            if (FrameWidthLeft_m_Internal + FrameWidthRight_m_Internal > WindowRoughOpening_Width_m_)
            {
                FrameWidthLeft_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                FrameWidthRight_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width left and right exceed window rough opening width ";

            }
            // Same rule for the height. When both checks trip, ErrorText holds both messages one
            // after the other, each ending in a space.
            if (FrameWidthTop_m_Internal + FrameWidthBottom_m_Internal > WindowRoughOpening_Height_m_)
            {
                FrameWidthTop_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                FrameWidthBottom_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width top and bottom exceed window rough opening height ";
            }



            // A side's flag is 1 only when its frame psi is non-zero and not NaN. The flag
            // switches that side's full rough-opening length into the installation-length sums
            // below.
            int ThermalBridgeLeftExists;
            int ThermalBridgeRightExists;
            int ThermalBridgeTopExists;
            int ThermalBridgeBottomExists;

            if ((Psi_Frame_Left_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Left_W_mK_))
            {
                ThermalBridgeLeftExists = 1;
            }
            else
            {
                ThermalBridgeLeftExists = 0;
            }
            if ((Psi_Frame_Right_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Right_W_mK_))
            {
                ThermalBridgeRightExists = 1;
            }
            else
            {
                ThermalBridgeRightExists = 0;
            }
            if ((Psi_Frame_Top_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Top_W_mK_))
            {
                ThermalBridgeTopExists = 1;
            }
            else
            {
                ThermalBridgeTopExists = 0;
            }
            if ((Psi_Frame_Bottom_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Bottom_W_mK_))
            {
                ThermalBridgeBottomExists = 1;
            }
            else
            {
                ThermalBridgeBottomExists = 0;
            }







            // The frame is split into strips that do not overlap. The side strips span only the
            // height between the top and bottom frames, and the top and bottom strips span the
            // full width and so include the corners. Their sum equals opening area minus glazing
            // area. Example: 1.2 × 1.5 with all widths 0.1 gives 0.13 + 0.13 + 0.12 + 0.12 = 0.5,
            // and 1.8 − 1.0 × 1.3 = 0.5.
            double U_Value_Area_Left_Edge_of_Glazing_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal) * FrameWidthLeft_m_Internal;
            double U_Value_Area_Right_Edge_of_Glazing_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal) * FrameWidthRight_m_Internal;
            double U_Value_Area_Top_Edge_of_Glazing_m2 = WindowRoughOpening_Width_m_ * FrameWidthTop_m_Internal;
            double U_Value_Area_Bottom_Edge_of_Glazing_m2 = WindowRoughOpening_Width_m_ * FrameWidthBottom_m_Internal;

            double U_Value_Frame_Area_m2 = U_Value_Area_Left_Edge_of_Glazing_m2 + U_Value_Area_Right_Edge_of_Glazing_m2
                + U_Value_Area_Top_Edge_of_Glazing_m2 + U_Value_Area_Bottom_Edge_of_Glazing_m2;

            // Psi_Length_m is the perimeter of the visible glazing: 2 × (1.5 − 0.2) + 2 × (1.2 −
            // 0.2) = 4.6 for the example above.
            double Psi_Length_Vertical_m = WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal;
            double Psi_Length_Left_m = Psi_Length_Vertical_m;
            double Psi_Length_Right_m = Psi_Length_Vertical_m;
            double Psi_Length_Horizontal_m = WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal;
            double Psi_Length_Top_m = Psi_Length_Horizontal_m;
            double Psi_Length_Bottom_m = Psi_Length_Horizontal_m;
            double Psi_Length_m = Psi_Length_Left_m + Psi_Length_Right_m + Psi_Length_Top_m + Psi_Length_Bottom_m;
            // Installation lengths use the full rough-opening side, not the glazing side. A side
            // whose flag is 0 contributes zero length.
            double Psi_Frame_Exposed_Length_Left_m = WindowRoughOpening_Height_m_ * ThermalBridgeLeftExists;
            double Psi_Frame_Exposed_Length_Right_m = WindowRoughOpening_Height_m_ * ThermalBridgeRightExists;
            double Psi_Frame_Exposed_Length_Top_m = WindowRoughOpening_Width_m_ * ThermalBridgeTopExists;
            double Psi_Frame_Exposed_Length_Bottom_m = WindowRoughOpening_Width_m_ * ThermalBridgeBottomExists;
            double Psi_Frame_Exposed_Length_m = Psi_Frame_Exposed_Length_Left_m + Psi_Frame_Exposed_Length_Right_m
                + Psi_Frame_Exposed_Length_Top_m + Psi_Frame_Exposed_Length_Bottom_m;
            // This is the same total as Psi_Frame_Exposed_Length_m, written out again. It
            // multiplies the averaged frame psi in the final formula.
            double Psi_Frame_Exposed_Length_Frame_m = WindowRoughOpening_Width_m_ * ThermalBridgeTopExists
                + WindowRoughOpening_Width_m_ * ThermalBridgeBottomExists + WindowRoughOpening_Height_m_ * ThermalBridgeRightExists + WindowRoughOpening_Height_m_ * ThermalBridgeLeftExists;

            // Sum of each side's frame U-value times its strip area. Dividing it by the frame area
            // gives the area-weighted frame U.
            double U_Value_Time_Area = U_Value_Frame_Left_W_m2K_ * U_Value_Area_Left_Edge_of_Glazing_m2
                + U_Value_Frame_Right_W_m2K_ * U_Value_Area_Right_Edge_of_Glazing_m2
                + U_Value_Frame_Top_W_m2K_ * U_Value_Area_Top_Edge_of_Glazing_m2
                + U_Value_Frame_Bottom_W_m2K_ * U_Value_Area_Bottom_Edge_of_Glazing_m2;



            // The frame U is the area-weighted mean. When all frame widths are zero the frame area
            // is zero and 0/0 gives NaN, so the value is set to 0. In the full-window formula it is
            // then multiplied by a zero frame area.
            double U_Value_frame = U_Value_Time_Area / U_Value_Frame_Area_m2; // W/m²K
            if (Double.IsNaN(U_Value_frame))
            {
                U_Value_frame = 0;
            }

            // Sum of frame psi times exposed length over the four sides.
            double U_Value_Psi_Length_Exposed = Psi_Frame_Left_W_mK_ * Psi_Frame_Exposed_Length_Left_m + Psi_Frame_Right_W_mK_ * Psi_Frame_Exposed_Length_Right_m
                + Psi_Frame_Top_W_mK_ * Psi_Frame_Exposed_Length_Top_m + Psi_Frame_Bottom_W_mK_ * Psi_Frame_Exposed_Length_Bottom_m;

            // Length-weighted mean of the frame psi values. When no side is flagged, both sum and
            // length are 0, 0/0 gives NaN, and the term becomes 0. Multiplying it back by the
            // exposed length in the final formula restores the plain sum of psi × length.
            double U_Value_Time_Psi_Length_Exposed = U_Value_Psi_Length_Exposed / Psi_Frame_Exposed_Length_m; // W/m
            if (Double.IsNaN(U_Value_Time_Psi_Length_Exposed))
            { 
                U_Value_Time_Psi_Length_Exposed = 0;
            }


            // Glazing-edge psi of each side times the visible glazing edge on that side. The top
            // and bottom edges use the width left between the side frames.
            double PsiGlasRandLinkeSeite = Psi_Glazing_Left_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);
            double PsiGlasRandRechteSeite = Psi_Glazing_Right_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);
            double PsiGlazingRandOben = Psi_Glazing_Top_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal);
            double PsiGlasRandUnten = Psi_Glazing_Bottom_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal);
            // The glazing perimeter once more, the same value as Psi_Length_m; 4.6 in the running
            // example.
            double Psi_Glas_LaengeTime = 2.0 * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal
                + WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);


            // Perimeter-weighted mean of the glazing-edge psi, a per-metre value. It becomes NaN
            // and is reset to 0 only when the glazing perimeter is zero, for example after both
            // clamps, because every numerator term is then zero too.
            double U_value_Glazed_Edge_of_Glazing_W_m2K = (PsiGlasRandLinkeSeite + PsiGlasRandRechteSeite + PsiGlazingRandOben + PsiGlasRandUnten) / Psi_Length_m;
            if (Double.IsNaN(U_value_Glazed_Edge_of_Glazing_W_m2K))
            {
                U_value_Glazed_Edge_of_Glazing_W_m2K = 0;
            }

            // Fläche des Fensters:

            double Window_Area_m2 = WindowRoughOpening_Height_m_ * WindowRoughOpening_Width_m_;
            // Glazing area from the clamped widths. It is zero whenever either clamp fired.
            double Area_Glazing_m2 = (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal)
                * (WindowRoughOpening_Height_m_ - FrameWidthTop_m_Internal - FrameWidthBottom_m_Internal);

            // Example with glazing U 0.7, frame U 0.9 on all sides, glazing-edge psi 0.04
            // everywhere and frame psi 0: (0.7 × 1.3 + 0.9 × 0.5 + 0.04 × 4.6 + 0) / 1.8 = 1.544 /
            // 1.8 ≈ 0.858 W/m²K.
            double U_Value_W_m2K = (AverageU_Value_Glazing_W_m2K_ * Area_Glazing_m2 + U_Value_frame * (Window_Area_m2 - Area_Glazing_m2)
                                  + U_value_Glazed_Edge_of_Glazing_W_m2K * Psi_Glas_LaengeTime + U_Value_Time_Psi_Length_Exposed*Psi_Frame_Exposed_Length_Frame_m)/Window_Area_m2;

            return U_Value_W_m2K;
        }



        /// <summary>
        /// Uses the same clamping, flags and averages as calc_window_U_Value, but returns frame U
        /// plus the two psi terms spread over the rough-opening area rather than the frame area. If
        /// a clamp fired, it returns the glazing average U unchanged instead. Error and ErrorText
        /// follow the same rules.
        /// </summary>
        public double calc_window_U_Frame(double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_, double FrameWidthLeft_m_,
        double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_,
                                        double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_,
                                        double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_,
                                        double Psi_Frame_Bottom_W_mK_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_,
                                        double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_, out int Error, out string ErrorText)
        {
            // Working copies, overwritten by the clamping below just as in calc_window_U_Value.
            double FrameWidthLeft_m_Internal = FrameWidthLeft_m_;
            double FrameWidthRight_m_Internal = FrameWidthRight_m_;
            double FrameWidthTop_m_Internal = FrameWidthTop_m_;
            double FrameWidthBottom_m_Internal = FrameWidthBottom_m_;


            Error = 0;
            ErrorText = "";

            // Same half-width clamp as in calc_window_U_Value. Here a clamp also decides which of
            // the two return branches is taken at the end.
            if (FrameWidthLeft_m_Internal + FrameWidthRight_m_Internal > WindowRoughOpening_Width_m_)
            {
                FrameWidthLeft_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                FrameWidthRight_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width left and right exceed window rough opening width ";
            }
            if (FrameWidthTop_m_Internal + FrameWidthBottom_m_Internal > WindowRoughOpening_Height_m_)
            {
                FrameWidthTop_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                FrameWidthBottom_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width top and bottom exceed window rough opening height ";
            }



            // Flags are 1 for a non-zero, non-NaN frame psi, as in calc_window_U_Value. They
            // select which rough-opening sides count as installation length.
            int ThermalBridgeLeftExists;
            int ThermalBridgeRightExists;
            int ThermalBridgeTopExists;
            int ThermalBridgeBottomExists;

            if ((Psi_Frame_Left_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Left_W_mK_))
            {
                ThermalBridgeLeftExists = 1;
            }
            else
            {
                ThermalBridgeLeftExists = 0;
            }
            if ((Psi_Frame_Right_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Right_W_mK_))
            {
                ThermalBridgeRightExists = 1;
            }
            else
            {
                ThermalBridgeRightExists = 0;
            }
            if ((Psi_Frame_Top_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Top_W_mK_))
            {
                ThermalBridgeTopExists = 1;
            }
            else
            {
                ThermalBridgeTopExists = 0;
            }
            if ((Psi_Frame_Bottom_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Bottom_W_mK_))
            {
                ThermalBridgeBottomExists = 1;
            }
            else
            {
                ThermalBridgeBottomExists = 0;
            }







            // Corner-free side strips plus full-width top and bottom strips; their sum is opening
            // area minus glazing area.
            double U_Value_Area_Left_Edge_of_Glazing_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal) * FrameWidthLeft_m_Internal;
            double U_Value_Area_Right_Edge_of_Glazing_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal) * FrameWidthRight_m_Internal;
            double U_Value_Area_Top_Edge_of_Glazing_m2 = WindowRoughOpening_Width_m_ * FrameWidthTop_m_Internal;
            double U_Value_Area_Bottom_Edge_of_Glazing_m2 = WindowRoughOpening_Width_m_ * FrameWidthBottom_m_Internal;

            double U_Value_Frame_Area_m2 = U_Value_Area_Left_Edge_of_Glazing_m2 + U_Value_Area_Right_Edge_of_Glazing_m2
                + U_Value_Area_Top_Edge_of_Glazing_m2 + U_Value_Area_Bottom_Edge_of_Glazing_m2;

            // Glazing perimeter, built the same way as in calc_window_U_Value.
            double Psi_Length_Vertical_m = WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal;
            double Psi_Length_Left_m = Psi_Length_Vertical_m;
            double Psi_Length_Right_m = Psi_Length_Vertical_m;
            double Psi_Length_Horizontal_m = WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal;
            double Psi_Length_Top_m = Psi_Length_Horizontal_m;
            double Psi_Length_Bottom_m = Psi_Length_Horizontal_m;
            double Psi_Length_m = Psi_Length_Left_m + Psi_Length_Right_m + Psi_Length_Top_m + Psi_Length_Bottom_m;
            double Psi_Frame_Exposed_Length_Left_m = WindowRoughOpening_Height_m_ * ThermalBridgeLeftExists;
            double Psi_Frame_Exposed_Length_Right_m = WindowRoughOpening_Height_m_ * ThermalBridgeRightExists;
            double Psi_Frame_Exposed_Length_Top_m = WindowRoughOpening_Width_m_ * ThermalBridgeTopExists;
            double Psi_Frame_Exposed_Length_Bottom_m = WindowRoughOpening_Width_m_ * ThermalBridgeBottomExists;
            double Psi_Frame_Exposed_Length_m = Psi_Frame_Exposed_Length_Left_m + Psi_Frame_Exposed_Length_Right_m
                + Psi_Frame_Exposed_Length_Top_m + Psi_Frame_Exposed_Length_Bottom_m;
            // The same total as Psi_Frame_Exposed_Length_m, used as the multiplier in the return
            // formula.
            double Psi_Frame_Exposed_Length_Frame_m = WindowRoughOpening_Width_m_ * ThermalBridgeTopExists
                + WindowRoughOpening_Width_m_ *(ThermalBridgeBottomExists) + WindowRoughOpening_Height_m_*(ThermalBridgeRightExists) + WindowRoughOpening_Height_m_ * (ThermalBridgeLeftExists);

            double U_Value_Time_Area = U_Value_Frame_Left_W_m2K_ * U_Value_Area_Left_Edge_of_Glazing_m2
                + U_Value_Frame_Right_W_m2K_ * U_Value_Area_Right_Edge_of_Glazing_m2
                + U_Value_Frame_Top_W_m2K_ * U_Value_Area_Top_Edge_of_Glazing_m2
                + U_Value_Frame_Bottom_W_m2K_ * U_Value_Area_Bottom_Edge_of_Glazing_m2;



            // The area-weighted frame U. It becomes 0 when all widths are zero, because 0/0 gives
            // NaN.
            double U_Value_frame = U_Value_Time_Area / U_Value_Frame_Area_m2; // W/m²K
            if (Double.IsNaN(U_Value_frame))
            {
                U_Value_frame = 0;
            }

            double U_Value_Psi_Length_Exposed = Psi_Frame_Left_W_mK_ * Psi_Frame_Exposed_Length_Left_m + Psi_Frame_Right_W_mK_ * Psi_Frame_Exposed_Length_Right_m
                + Psi_Frame_Top_W_mK_ * Psi_Frame_Exposed_Length_Top_m + Psi_Frame_Bottom_W_mK_ * Psi_Frame_Exposed_Length_Bottom_m;

            // Mean frame psi over the flagged sides. It is 0 when no side is flagged.
            double U_Value_Time_Psi_Length_Exposed = U_Value_Psi_Length_Exposed / Psi_Frame_Exposed_Length_m; // W/m
            if (Double.IsNaN(U_Value_Time_Psi_Length_Exposed))
            {
                U_Value_Time_Psi_Length_Exposed = 0;
            }


            double PsiGlasRandLinkeSeite = Psi_Glazing_Left_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);
            double PsiGlasRandRechteSeite = Psi_Glazing_Right_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);
            double PsiGlazingRandOben = Psi_Glazing_Top_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal);
            double PsiGlasRandUnten = Psi_Glazing_Bottom_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal);
            double Psi_Glas_LaengeTime = 2.0 * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal
                + WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);


            // Mean glazing-edge psi over the glazing perimeter. It is 0 when that perimeter is
            // zero.
            double U_value_Glazed_Edge_of_Glazing_W_m2K = (PsiGlasRandLinkeSeite + PsiGlasRandRechteSeite + PsiGlazingRandOben + PsiGlasRandUnten) / Psi_Length_m;
            if (Double.IsNaN(U_value_Glazed_Edge_of_Glazing_W_m2K))
            {
                U_value_Glazed_Edge_of_Glazing_W_m2K = 0;
            }

            // Fläche des Fensters:

            double Window_Area_m2 = WindowRoughOpening_Height_m_ * WindowRoughOpening_Width_m_;


            // Any clamp makes the method return the glazing average U as passed in, skipping the
            // frame formula entirely.
            if (Error<0)
            {
                return AverageU_Value_Glazing_W_m2K_;
            }
            else
            {
                // Equals frame U + (psi_g × glazing perimeter + frame-psi sum) / opening area.
                // With the running example: 0.9 + 0.184 / 1.8 ≈ 1.002 W/m²K.
                return (U_Value_frame * Window_Area_m2 + U_value_Glazed_Edge_of_Glazing_W_m2K * Psi_Glas_LaengeTime + U_Value_Time_Psi_Length_Exposed * Psi_Frame_Exposed_Length_Frame_m) / Window_Area_m2;
            }
        }


        /// <summary>
        /// Returns a frame-only U-value: frame U plus the glazing-edge psi losses spread over the
        /// frame area alone, with no installation psi term. Clamping sets Error and ErrorText the
        /// same way as the other U-value methods.
        /// </summary>
        public double calc_window_U_window_Not_Installed(double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_, double FrameWidthLeft_m_,
            double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_,
                                            double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_,
                                            double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_,
                                            double Psi_Frame_Bottom_W_mK_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_,
                                            double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_, out int Error, out string ErrorText)
        {
            // Working copies that the clamping below may overwrite.
            double FrameWidthLeft_m_Internal = FrameWidthLeft_m_;
            double FrameWidthRight_m_Internal = FrameWidthRight_m_;
            double FrameWidthTop_m_Internal = FrameWidthTop_m_;
            double FrameWidthBottom_m_Internal = FrameWidthBottom_m_;


            Error = 0;
            ErrorText = "";

            // Half-width clamp as in calc_window_U_Value, leaving zero glazing width when it
            // fires.
            if (FrameWidthLeft_m_Internal + FrameWidthRight_m_Internal > WindowRoughOpening_Width_m_)
            {
                FrameWidthLeft_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                FrameWidthRight_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width left and right exceed window rough opening width ";

            }
            // Half-height clamp. Both messages are appended when both dimensions overflow.
            if (FrameWidthTop_m_Internal + FrameWidthBottom_m_Internal > WindowRoughOpening_Height_m_)
            {
                FrameWidthTop_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                FrameWidthBottom_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width top and bottom exceed window rough opening height ";
            }



            int ThermalBridgeLeftExists;
            int ThermalBridgeRightExists;
            int ThermalBridgeTopExists;
            int ThermalBridgeBottomExists;

            if ((Psi_Frame_Left_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Left_W_mK_))
            {
                ThermalBridgeLeftExists = 1;
            }
            else
            {
                ThermalBridgeLeftExists = 0;
            }
            if ((Psi_Frame_Right_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Right_W_mK_))
            {
                ThermalBridgeRightExists = 1;
            }
            else
            {
                ThermalBridgeRightExists = 0;
            }
            if ((Psi_Frame_Top_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Top_W_mK_))
            {
                ThermalBridgeTopExists = 1;
            }
            else
            {
                ThermalBridgeTopExists = 0;
            }
            if ((Psi_Frame_Bottom_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Bottom_W_mK_))
            {
                ThermalBridgeBottomExists = 1;
            }
            else
            {
                ThermalBridgeBottomExists = 0;
            }







            // Frame strip areas as in the other methods: corner-free side strips and full-width
            // top and bottom strips.
            double U_Value_Area_Left_Edge_of_Glazing_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal) * FrameWidthLeft_m_Internal;
            double U_Value_Area_Right_Edge_of_Glazing_m2 = (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal) * FrameWidthRight_m_Internal;
            double U_Value_Area_Top_Edge_of_Glazing_m2 = WindowRoughOpening_Width_m_ * FrameWidthTop_m_Internal;
            double U_Value_Area_Bottom_Edge_of_Glazing_m2 = WindowRoughOpening_Width_m_ * FrameWidthBottom_m_Internal;

            double U_Value_Frame_Area_m2 = U_Value_Area_Left_Edge_of_Glazing_m2 + U_Value_Area_Right_Edge_of_Glazing_m2
                + U_Value_Area_Top_Edge_of_Glazing_m2 + U_Value_Area_Bottom_Edge_of_Glazing_m2;

            // Glazing perimeter, the divisor for the mean glazing-edge psi below.
            double Psi_Length_Vertical_m = WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal;
            double Psi_Length_Left_m = Psi_Length_Vertical_m;
            double Psi_Length_Right_m = Psi_Length_Vertical_m;
            double Psi_Length_Horizontal_m = WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal;
            double Psi_Length_Top_m = Psi_Length_Horizontal_m;
            double Psi_Length_Bottom_m = Psi_Length_Horizontal_m;
            double Psi_Length_m = Psi_Length_Left_m + Psi_Length_Right_m + Psi_Length_Top_m + Psi_Length_Bottom_m;

            // Sum of each side's frame U times its strip area.
            double U_Value_Time_Area = U_Value_Frame_Left_W_m2K_ * U_Value_Area_Left_Edge_of_Glazing_m2
                + U_Value_Frame_Right_W_m2K_ * U_Value_Area_Right_Edge_of_Glazing_m2
                + U_Value_Frame_Top_W_m2K_ * U_Value_Area_Top_Edge_of_Glazing_m2
                + U_Value_Frame_Bottom_W_m2K_ * U_Value_Area_Bottom_Edge_of_Glazing_m2;



            // Area-weighted frame U, divided by the total frame area.
            double U_Value_frame = U_Value_Time_Area / U_Value_Frame_Area_m2; // W/m²K


            // Glazing-edge psi times the visible glazing edge on each side.
            double PsiGlasRandLinkeSeite = Psi_Glazing_Left_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);
            double PsiGlasRandRechteSeite = Psi_Glazing_Right_W_mK_ * (WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);
            double PsiGlazingRandOben = Psi_Glazing_Top_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal);
            double PsiGlasRandUnten = Psi_Glazing_Bottom_W_mK_ * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal);
            double Psi_Glas_LaengeTime = 2.0 * (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal
                + WindowRoughOpening_Height_m_ - FrameWidthBottom_m_Internal - FrameWidthTop_m_Internal);


            // Mean glazing-edge psi per metre, reset to 0 when the glazing perimeter is zero.
            double U_value_Glazed_Edge_of_Glazing_W_m2K = (PsiGlasRandLinkeSeite + PsiGlasRandRechteSeite + PsiGlazingRandOben + PsiGlasRandUnten) / Psi_Length_m;
            if (Double.IsNaN(U_value_Glazed_Edge_of_Glazing_W_m2K))
            {
                U_value_Glazed_Edge_of_Glazing_W_m2K = 0;
            }

            // Fläche des Fensters:

            double Window_Area_m2 = WindowRoughOpening_Height_m_ * WindowRoughOpening_Width_m_;
            // Glazing area. The return divides by opening area minus this value, which is the
            // frame area.
            double Area_Glazing_m2 = (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal)
                * (WindowRoughOpening_Height_m_ - FrameWidthTop_m_Internal - FrameWidthBottom_m_Internal);



            // Equals frame U + psi_g × glazing perimeter / frame area. With the running example:
            // 0.9 + 0.184 / 0.5 = 1.268 W/m²K.
            return (U_Value_frame * (Window_Area_m2 - Area_Glazing_m2) + U_value_Glazed_Edge_of_Glazing_W_m2K * Psi_Glas_LaengeTime) / (Window_Area_m2 - Area_Glazing_m2);
        }




        /// <summary>
        /// Returns the glazed fraction of the rough opening, glazing area divided by opening area.
        /// For 1.2 × 1.5 with 0.1 frames that is 1.3 / 1.8 ≈ 0.722.
        /// </summary>
        public double calc_window_FrameFactor(double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_,
                                              double FrameWidthLeft_m_, double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, out int Error, out string ErrorText)
        {
            // Opening area comes from the rough-opening size only, so the clamping below never
            // changes it.
            double Window_Area_m2 = WindowRoughOpening_Height_m_ * WindowRoughOpening_Width_m_;

            double FrameWidthLeft_m_Internal = FrameWidthLeft_m_;
            double FrameWidthRight_m_Internal = FrameWidthRight_m_;
            double FrameWidthTop_m_Internal = FrameWidthTop_m_;
            double FrameWidthBottom_m_Internal = FrameWidthBottom_m_;

            Error = 0;
            ErrorText = "";

            // When the side frames overflow, each becomes half the width. The glazing width
            // becomes zero, so the method returns 0 with Error -1.
            if (FrameWidthLeft_m_Internal + FrameWidthRight_m_Internal > WindowRoughOpening_Width_m_)
            {
                FrameWidthLeft_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                FrameWidthRight_m_Internal = WindowRoughOpening_Width_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width left and right exceed window rough opening width ";
            }
            // Same for top and bottom. Clamping either direction alone is enough to make the
            // result 0.
            if (FrameWidthTop_m_Internal + FrameWidthBottom_m_Internal > WindowRoughOpening_Height_m_)
            {
                FrameWidthTop_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                FrameWidthBottom_m_Internal = WindowRoughOpening_Height_m_ / 2.0;
                Error = -1;
                ErrorText = ErrorText + "Frame width top and bottom exceed window rough opening height ";
            }


            // Glazing rectangle left after subtracting the clamped frame widths from both
            // dimensions.
            double Area_Glazing_m2 = (WindowRoughOpening_Width_m_ - FrameWidthLeft_m_Internal - FrameWidthRight_m_Internal)
                * (WindowRoughOpening_Height_m_ - FrameWidthTop_m_Internal - FrameWidthBottom_m_Internal);

            return Area_Glazing_m2 / Window_Area_m2;
        }


        /// <summary>
        /// Linear search of the window list for the first entry whose IDNr matches. It returns that
        /// index. With no match it returns the last index, which is -1 for an empty list, and it
        /// returns 0 when the list is null. Callers index the list with the result directly, so an
        /// unknown IDNr acts on the last window.
        /// </summary>
        public int getWindowIndexFromIDNr(int IDNr)
        {
            if (window != null)
            {
                // Scans from index 0, so when IDNr values repeat, the earliest window wins.
                for (int ii = 0; ii < window.Count; ii++)
                {
                    if (IDNr == window[ii].IDNr)
                    {
                        return ii;
                    }
                }
                // No match falls back to the last position rather than signalling failure.
                return window.Count - 1;
            }
            return 0;
        }

        /// <summary>
        /// Updates the frame, glazing, psi and g-value data of the window found by IDNr.
        /// Rough-opening size, orientation, quantity and ident numbers are not passed, so this call
        /// cannot change them. It does nothing when the list is null.
        /// </summary>
        public void change_window_parameters(int IDNr_Window_, double FrameWidthLeft_m_, double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_,
           double U_Value_Frame_Left_W_m2K_,
            double U_Value_Frame_Right_W_m2K_,
            double U_Value_Frame_Top_W_m2K_,
            double U_Value_Frame_Bottom_W_m2K_,
            double Psi_Frame_Left_W_mK_,
            double Psi_Frame_Right_W_mK_,
            double Psi_Frame_Top_W_mK_,
            double Psi_Frame_Bottom_W_mK_,
            double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_,
            double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_)
        {
            if (window != null)
            {
                int ThermalBridgeLeftExists;
                int ThermalBridgeRightExists;
                int ThermalBridgeTopExists;
                int ThermalBridgeBottomExists;

                // The flags here test only for a non-zero psi and are passed along with the raw
                // psi values to the window.
                if ((Psi_Frame_Left_W_mK_ != 0))
                {
                    ThermalBridgeLeftExists = 1;
                }
                else
                {
                    ThermalBridgeLeftExists = 0;
                }
                if ((Psi_Frame_Right_W_mK_ != 0))
                {
                    ThermalBridgeRightExists = 1;
                }
                else
                {
                    ThermalBridgeRightExists = 0;
                }
                if ((Psi_Frame_Top_W_mK_ != 0))
                {
                    ThermalBridgeTopExists = 1;
                }
                else
                {
                    ThermalBridgeTopExists = 0;
                }
                if ((Psi_Frame_Bottom_W_mK_ != 0))
                {
                    ThermalBridgeBottomExists = 1;
                }
                else
                {
                    ThermalBridgeBottomExists = 0;
                }

                // The lookup falls back to the last window when IDNr is not found.
                window[getWindowIndexFromIDNr(IDNr_Window_)].change_window_parameter(FrameWidthLeft_m_, FrameWidthRight_m_, FrameWidthTop_m_, FrameWidthBottom_m_,
           U_Value_Frame_Left_W_m2K_,
            U_Value_Frame_Right_W_m2K_,
            U_Value_Frame_Top_W_m2K_,
            U_Value_Frame_Bottom_W_m2K_,
            Psi_Frame_Left_W_mK_,
            Psi_Frame_Right_W_mK_,
            Psi_Frame_Top_W_mK_,
            Psi_Frame_Bottom_W_mK_,
            g_Value_vertical_, AverageU_Value_Glazing_W_m2K_, Psi_Glazing_Left_W_mK_,
           Psi_Glazing_Right_W_mK_, Psi_Glazing_Top_W_mK_, Psi_Glazing_Bottom_W_mK_,
            ThermalBridgeLeftExists, ThermalBridgeRightExists, ThermalBridgeTopExists, ThermalBridgeBottomExists);
            }
        }


        /// <summary>
        /// Appends a new c_window built from the given values, together with four thermal-bridge
        /// flags derived from the frame psi values. It does not check whether IDNr is already in
        /// use. A later lookup by that IDNr returns the first window that has it.
        /// </summary>
        public void add_window(int IDNr_Window_, int ComponentIdentNr_, int QuantityWindwos_, double DeviationFromNorth_grad_,
                               double InclinationFromHorizontal_grad_,
                               double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_, double FrameWidthLeft_m_, double FrameWidthRight_m_,
                               double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_, double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_,
                               double U_Value_Frame_Bottom_W_m2K_, double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_, double Psi_Frame_Bottom_W_mK_,
                               double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_, double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_)
        {
            int ThermalBridgeLeftExists;
            int ThermalBridgeRightExists;
            int ThermalBridgeTopExists;
            int ThermalBridgeBottomExists;

            // A flag is 1 only for a psi that is non-zero and not NaN, the same rule the U-value
            // methods use.
            if ((Psi_Frame_Left_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Left_W_mK_))
            { 
                ThermalBridgeLeftExists = 1;
            }
            else
            {
                ThermalBridgeLeftExists = 0;
            }
            if ((Psi_Frame_Right_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Right_W_mK_))
            {
                ThermalBridgeRightExists = 1;
            }
            else
            {
                ThermalBridgeRightExists = 0;
            }
            if ((Psi_Frame_Top_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Top_W_mK_))
            {
                ThermalBridgeTopExists = 1;
            }
            else
            {
                ThermalBridgeTopExists = 0;
            }
            if ((Psi_Frame_Bottom_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Bottom_W_mK_))
            {
                ThermalBridgeBottomExists = 1;
            }
            else
            {
                ThermalBridgeBottomExists = 0;
            }

            // Appends at the end of the list, so the new window becomes the one
            // getWindowIndexFromIDNr falls back to for unknown IDs.
            window.Add(new c_window(IDNr_Window_, ComponentIdentNr_, QuantityWindwos_, DeviationFromNorth_grad_,
                                    InclinationFromHorizontal_grad_, WindowRoughOpening_Width_m_, WindowRoughOpening_Height_m_, FrameWidthLeft_m_,
                                    FrameWidthRight_m_, FrameWidthTop_m_, FrameWidthBottom_m_, U_Value_Frame_Left_W_m2K_, U_Value_Frame_Right_W_m2K_,
                                    U_Value_Frame_Top_W_m2K_, U_Value_Frame_Bottom_W_m2K_, Psi_Frame_Left_W_mK_, Psi_Frame_Right_W_mK_,
                                    Psi_Frame_Top_W_mK_, Psi_Frame_Bottom_W_mK_, g_Value_vertical_, AverageU_Value_Glazing_W_m2K_, Psi_Glazing_Left_W_mK_, Psi_Glazing_Right_W_mK_,
                                    Psi_Glazing_Top_W_mK_, Psi_Glazing_Bottom_W_mK_, ThermalBridgeLeftExists, ThermalBridgeRightExists, ThermalBridgeTopExists, ThermalBridgeBottomExists));
        }




        /// <summary>
        /// Passes the two cooling multipliers to the window found by IDNr. It does nothing when the
        /// list is null, and an unknown IDNr reaches the last window.
        /// </summary>
        public void set_window_ManualJ(int IDNr_window_, double HeatingTransferMultiplier_Cooling_, double ShadeLineMultiplier_Cooling_)
        {
            if (window != null)
            { 
                window[getWindowIndexFromIDNr(IDNr_window_)].set_ManualJ(HeatingTransferMultiplier_Cooling_, ShadeLineMultiplier_Cooling_);
            }

        }


        /// <summary>
        /// Passes the geometric shading inputs and the winter and summer reduction factors to the
        /// window found by IDNr, with the same null and not-found behaviour as the other setters.
        /// </summary>
        public void set_window_shading_PHcalc(int IDNr_window_, double HeightOfTheShadingObject_m_, double HorizontalDistanceOfShadingObject_m_,
        double WindowRevealDepth_m_, double DistanceFromGlazingEdgeToReveal_m_, double OverhangDepth_m_, double DistanceFromUpperGlazingEdgeToOverhang_m_, double AdditionalShadingReductionFactor_, double AdditionalShadingReductionFactorSummer_)
        {
            if (window != null)
            { 
                window[getWindowIndexFromIDNr(IDNr_window_)].set_shading_PHcalc(HeightOfTheShadingObject_m_, HorizontalDistanceOfShadingObject_m_,
            WindowRevealDepth_m_, DistanceFromGlazingEdgeToReveal_m_, OverhangDepth_m_, DistanceFromUpperGlazingEdgeToOverhang_m_, AdditionalShadingReductionFactor_, AdditionalShadingReductionFactorSummer_);
            }
        }



        /// <summary>
        /// Passes the monthly values array to the window's set_shading_Monthly without checking its
        /// length or contents.
        /// </summary>
        public void set_window_shading_Monthly(int IDNr_window_, double[] monthlyshadingvalues)
        {
            if (window != null)
            {
                window[getWindowIndexFromIDNr(IDNr_window_)].set_shading_Monthly(monthlyshadingvalues);
            }
        }


        /// <summary>
        /// Passes the reduction factor for temporary sun protection to the window found by IDNr.
        /// </summary>
        public void set_window_shading_TemporarySunProtection(int IDNr_window_, double ReductionFactorZforTemporarySunProtection_)
        {
            if (window != null)
            { 
                window[getWindowIndexFromIDNr(IDNr_window_)].set_TemporarySunProtection(ReductionFactorZforTemporarySunProtection_);
            }
        }


       /// <summary>
       /// Computes shading factors for a window that is described only by these arguments and is
       /// not part of the list. It builds a temporary c_window, applies the shading and
       /// sun-protection settings, runs the winter and summer shading calculations, and returns the
       /// two totals. It leaves the window list and the other windows unchanged.
       /// </summary>
       public void calc_shading_window(int QuantityWindwos_, double DeviationFromNorth_grad_,
                               double InclinationFromHorizontal_grad_,
                               double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_, double FrameWidthLeft_m_, double FrameWidthRight_m_,
                               double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_, double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_,
                               double U_Value_Frame_Bottom_W_m2K_, double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_, double Psi_Frame_Bottom_W_mK_,
                               double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_, double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_,
           double HeightOfTheShadingObject_m_, double HorizontalDistanceOfShadingObject_m_,
        double WindowRevealDepth_m_, double DistanceFromGlazingEdgeToReveal_m_, double OverhangDepth_m_, double DistanceFromUpperGlazingEdgeToOverhang_m_, double AdditionalShadingReductionFactor_, double AdditionalShadingReductionFactorSummer_, double ReductionFactorZforTemporarySunProtection_, double Latitude_degree, out double WinterShadingFactor, out double SummerShadingFactor)
        {
            // Thermal-bridge flags derived with the same non-zero and not-NaN rule as add_window,
            // so the temporary window is built exactly as add_window would build it.
            int ThermalBridgeLeftExists;
            int ThermalBridgeRightExists;
            int ThermalBridgeTopExists;
            int ThermalBridgeBottomExists;

            if ((Psi_Frame_Left_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Left_W_mK_))
            {
                ThermalBridgeLeftExists = 1;
            }
            else
            {
                ThermalBridgeLeftExists = 0;
            }
            if ((Psi_Frame_Right_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Right_W_mK_))
            {
                ThermalBridgeRightExists = 1;
            }
            else
            {
                ThermalBridgeRightExists = 0;
            }
            if ((Psi_Frame_Top_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Top_W_mK_))
            {
                ThermalBridgeTopExists = 1;
            }
            else
            {
                ThermalBridgeTopExists = 0;
            }
            if ((Psi_Frame_Bottom_W_mK_ != 0) && !Double.IsNaN(Psi_Frame_Bottom_W_mK_))
            {
                ThermalBridgeBottomExists = 1;
            }
            else
            {
                ThermalBridgeBottomExists = 0;
            }

            // Fixed ident number for the temporary window.
            int ComponentIdentNr_ = 9999995;

            // Local object only. Neither this object nor its fixed IDNr is stored in the window
            // list.
            c_window temp_window_1 = new c_window(20001, ComponentIdentNr_, QuantityWindwos_, DeviationFromNorth_grad_,
                                    InclinationFromHorizontal_grad_, WindowRoughOpening_Width_m_, WindowRoughOpening_Height_m_, FrameWidthLeft_m_,
                                    FrameWidthRight_m_, FrameWidthTop_m_, FrameWidthBottom_m_, U_Value_Frame_Left_W_m2K_, U_Value_Frame_Right_W_m2K_,
                                    U_Value_Frame_Top_W_m2K_, U_Value_Frame_Bottom_W_m2K_, Psi_Frame_Left_W_mK_, Psi_Frame_Right_W_mK_,
                                    Psi_Frame_Top_W_mK_, Psi_Frame_Bottom_W_mK_, g_Value_vertical_, AverageU_Value_Glazing_W_m2K_, Psi_Glazing_Left_W_mK_, Psi_Glazing_Right_W_mK_,
                                    Psi_Glazing_Top_W_mK_, Psi_Glazing_Bottom_W_mK_, ThermalBridgeLeftExists, ThermalBridgeRightExists, ThermalBridgeTopExists, ThermalBridgeBottomExists);


            // The shading geometry and reduction factors are set before either calc call runs.
            temp_window_1.set_shading_PHcalc( HeightOfTheShadingObject_m_,  HorizontalDistanceOfShadingObject_m_,
             WindowRevealDepth_m_,  DistanceFromGlazingEdgeToReveal_m_,  OverhangDepth_m_,  DistanceFromUpperGlazingEdgeToOverhang_m_,  AdditionalShadingReductionFactor_,  AdditionalShadingReductionFactorSummer_);

            temp_window_1.set_TemporarySunProtection(ReductionFactorZforTemporarySunProtection_);

            // A fixed latitude is used when default_climate is true. Otherwise the caller's
            // Latitude_degree is used.
            double Latitude_degree_temp = 51.3;
            if (!default_climate)
            {
                Latitude_degree_temp = Latitude_degree;
            }


            // The winter calculation runs first and the summer one second. Both outputs are read
            // only after both have finished.
            temp_window_1.calc_shading_intern(Latitude_degree_temp, 0.95, 4);
            temp_window_1.calc_shading_summer_intern(Latitude_degree_temp);
            // The winter factor comes from ReductionFactorSolarRadiation_Shading_Total and the
            // summer factor from ReductionFactors_Shading_Total_Summer of the temporary window.
            WinterShadingFactor = temp_window_1.ReductionFactorSolarRadiation_Shading_Total;
            SummerShadingFactor = temp_window_1.ReductionFactors_Shading_Total_Summer;


        }





        #endregion

    }

}
