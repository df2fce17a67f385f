/*
 * Computes winter and summer shading reduction factors for a single window type from raw geometry,
 * frame and glazing values. A temporary c_window is built from the inputs, given its shading
 * geometry and temporary sun protection factor, and then run through the winter and summer shading
 * calculations. The total, reveal, landscape (horizontal) and overhang factors for both seasons
 * are then read back from it into the out parameters. The only shared state used is the class
 * field default_climate, which decides the latitude.
 */
using Newtonsoft.Json;
using System.Windows.Forms;

namespace passive
{
	public partial class c_passive
	{
		public void calc_shading_window(int QuantityWindwos_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double WindowRoughOpening_Width_m_, double WindowRoughOpening_Height_m_, double FrameWidthLeft_m_, double FrameWidthRight_m_, double FrameWidthTop_m_, double FrameWidthBottom_m_, double U_Value_Frame_Left_W_m2K_, double U_Value_Frame_Right_W_m2K_, double U_Value_Frame_Top_W_m2K_, double U_Value_Frame_Bottom_W_m2K_, double Psi_Frame_Left_W_mK_, double Psi_Frame_Right_W_mK_, double Psi_Frame_Top_W_mK_, double Psi_Frame_Bottom_W_mK_, double g_Value_vertical_, double AverageU_Value_Glazing_W_m2K_, double Psi_Glazing_Left_W_mK_, double Psi_Glazing_Right_W_mK_, double Psi_Glazing_Top_W_mK_, double Psi_Glazing_Bottom_W_mK_, double HeightOfTheShadingObject_m_, double HorizontalDistanceOfShadingObject_m_, double WindowRevealDepth_m_, double DistanceFromGlazingEdgeToReveal_m_, double OverhangDepth_m_, double DistanceFromUpperGlazingEdgeToOverhang_m_, double AdditionalShadingReductionFactor_, double AdditionalShadingReductionFactorSummer_, double ReductionFactorZforTemporarySunProtection_, double Latitude_degree, out double WinterShadingFactor, out double SummerShadingFactor, out double WinterRevealTotalFactor, out double SummerRevealTotalFactor, out double WinterLandscapeFactor, out double SummerLandscapeFactor, out double WinterOverhangFactor, out double SummerOverhangFactor)
		{
			// Each edge counts as installed (1) only when its frame psi value is a nonzero number,
			// so 0.04 gives 1 while 0.0 or NaN gives 0. The four flags are passed to the c_window
			// constructor alongside the psi values.
			int installedLeft;
			if (Psi_Frame_Left_W_mK_ != 0.0 && !double.IsNaN(Psi_Frame_Left_W_mK_))
			{
				installedLeft = 1;
			}
			else
			{
				installedLeft = 0;
			}
			int installedRight;
			if (Psi_Frame_Right_W_mK_ != 0.0 && !double.IsNaN(Psi_Frame_Right_W_mK_))
			{
				installedRight = 1;
			}
			else
			{
				installedRight = 0;
			}
			int installedTop;
			if (Psi_Frame_Top_W_mK_ != 0.0 && !double.IsNaN(Psi_Frame_Top_W_mK_))
			{
				installedTop = 1;
			}
			else
			{
				installedTop = 0;
			}
			int installedBottom;
			if (Psi_Frame_Bottom_W_mK_ != 0.0 && !double.IsNaN(Psi_Frame_Bottom_W_mK_))
			{
				installedBottom = 1;
			}
			else
			{
				installedBottom = 0;
			}
			int windowIndex = 9999994;

			// The window exists only for this call, and nothing from it is kept on c_passive.
			c_window window = new c_window(20001, windowIndex, QuantityWindwos_, DeviationFromNorth_grad_, InclinationFromHorizontal_grad_, WindowRoughOpening_Width_m_, WindowRoughOpening_Height_m_, FrameWidthLeft_m_, FrameWidthRight_m_, FrameWidthTop_m_, FrameWidthBottom_m_, U_Value_Frame_Left_W_m2K_, U_Value_Frame_Right_W_m2K_, U_Value_Frame_Top_W_m2K_, U_Value_Frame_Bottom_W_m2K_, Psi_Frame_Left_W_mK_, Psi_Frame_Right_W_mK_, Psi_Frame_Top_W_mK_, Psi_Frame_Bottom_W_mK_, g_Value_vertical_, AverageU_Value_Glazing_W_m2K_, Psi_Glazing_Left_W_mK_, Psi_Glazing_Right_W_mK_, Psi_Glazing_Top_W_mK_, Psi_Glazing_Bottom_W_mK_, installedLeft, installedRight, installedTop, installedBottom);
			// Shading geometry and the temporary sun protection factor are set on the window
			// before either calculation below runs.
			window.set_shading_PHcalc(HeightOfTheShadingObject_m_, HorizontalDistanceOfShadingObject_m_, WindowRevealDepth_m_, DistanceFromGlazingEdgeToReveal_m_, OverhangDepth_m_, DistanceFromUpperGlazingEdgeToOverhang_m_, AdditionalShadingReductionFactor_, AdditionalShadingReductionFactorSummer_);
			window.set_TemporarySunProtection(ReductionFactorZforTemporarySunProtection_);
			// With default_climate true, latitude stays 51.3 and the Latitude_degree argument is
			// ignored. Otherwise the caller's latitude is used.
			double latitude = 51.3;
			
			if (default_climate == false)
			{
				latitude = Latitude_degree;
			}
			// The winter calculation runs first, then the summer one, using the same latitude.
			window.calc_shading_intern(latitude, 0.95, 4);
			window.calc_shading_summer_intern(latitude);
			// All eight outputs are read only after both calculations have finished.
			WinterShadingFactor = window.ReductionFactorSolarRadiation_Shading_Total;
			SummerShadingFactor = window.ReductionFactors_Shading_Total_Summer;
			WinterRevealTotalFactor = window.ReductionFactorShading_Reveal;
			SummerRevealTotalFactor = window.RevealShadingReductionFactorSummer;
			WinterLandscapeFactor = window.HorizontalShadingReductionFactor;
			SummerLandscapeFactor = window.HorizontalShadingReductionFactorSummer;
			WinterOverhangFactor = window.ReductionFactorShading_Overhang;
			SummerOverhangFactor = window.OverhangShadingReductionFactorSummer;
		}
	}
}
