/*
 * Computes stored results for three kinds of records in an energy-balance model: a
 * heating/hot-water system, a process load and a window's shading. The c_hvac_system constructor
 * copies the supplied annual figures, zeroes the fields that depend on a coverage fraction of
 * zero, and splits the annual primary energy between heating and hot water in proportion to their
 * final energy. c_ProcessLoads works out final, electric and primary energy on demand from its
 * stored inputs. c_window.calc_shading_intern sets the glazing size from the rough opening and
 * frame widths. It then derives horizon, reveal and overhang reduction factors from latitude-based
 * curve fits, orientation and inclination, and multiplies them into the total factors. Before that
 * call, the geometry, shading inputs and ErrorInWindowArea must already be set on the window.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace passive
{
    public partial class c_passive
    {
        public partial class c_hvac_system
        {
            /// <summary>
            /// Fills the system record from precomputed annual values and then derives the per-use
            /// source energy and the overall source energy factor from them. TypeNr 6 takes a
            /// reduced path: only the two final-energy figures are kept. Every dependent value is
            /// zeroed, including the primary energy, so for that type every derived source value
            /// ends up as 0.
            /// </summary>
            public c_hvac_system(int _TypeNr, double _CoveredFractionOfDHWDemand, double _EstimatedSolarFractionOfDHWProduction, double _FinalEnergyDemandDHW_kWh_a, double _PerformanceRatioOfHeatGenerator_DHW_withWashAndDish, double _CoveredFractionOfSpaceHeatingDemand, double _SolarFractionForSpaceHeating, double _FinalEnergyDemandHeatGeneratrion_kWh_a, double _PerformanceRatioOfHeatGenerator_Heating, double _AnnualCO2EquivalentEmissions_withWashAndDish_kg_a, double _AnnualPrimaryEnergyDemand_kWh_a)
            {
                TypeNr = _TypeNr;
                // For every type except 6, the DHW group and the space-heating group are each
                // gated by their own coverage fraction, and the emissions and primary energy are
                // copied as given.
                if (TypeNr != 6)
                {

                    CoveredFractionOfDHWDemand = _CoveredFractionOfDHWDemand;
                    // A coverage fraction of exactly 0 means the system serves no hot water. Its
                    // solar fraction, final energy and performance ratio are then forced to 0,
                    // whatever the caller passed, so stale inputs cannot leak into the split
                    // below.
                    if (CoveredFractionOfDHWDemand != 0)
                    {
                        EstimatedSolarFractionOfDHWProduction = _EstimatedSolarFractionOfDHWProduction;
                        FinalEnergyDemandDHW_kWh_a = _FinalEnergyDemandDHW_kWh_a;
                        PerformanceRatioOfHeatGenerator_DHW_withWashAndDish = _PerformanceRatioOfHeatGenerator_DHW_withWashAndDish;
                    }
                    else
                    {
                        EstimatedSolarFractionOfDHWProduction = 0;
                        FinalEnergyDemandDHW_kWh_a = 0;
                        PerformanceRatioOfHeatGenerator_DHW_withWashAndDish = 0;
                    }

                    CoveredFractionOfSpaceHeatingDemand = _CoveredFractionOfSpaceHeatingDemand;
                    // The heating group follows the same rule as DHW: with zero coverage, the
                    // three heating values are zeroed so they add nothing to the final-energy sum
                    // used for the split.
                    if (CoveredFractionOfSpaceHeatingDemand != 0)
                    {
                        SolarFractionForSpaceHeating = _SolarFractionForSpaceHeating;
                        FinalEnergyDemandHeatGeneratrion_kWh_a = _FinalEnergyDemandHeatGeneratrion_kWh_a;
                        PerformanceRatioOfHeatGenerator_Heating = _PerformanceRatioOfHeatGenerator_Heating;
                    }
                    else
                    {
                        SolarFractionForSpaceHeating = 0;
                        FinalEnergyDemandHeatGeneratrion_kWh_a = 0;
                        PerformanceRatioOfHeatGenerator_Heating = 0;
                    }

                    AnnualCO2EquivalentEmissions_withWashAndDish_kg_a = _AnnualCO2EquivalentEmissions_withWashAndDish_kg_a;
                    AnnualPrimaryEnergyDemand_kWh_a = _AnnualPrimaryEnergyDemand_kWh_a;
                }
                else
                {
                    // Type 6 keeps its final-energy figures but zeroes the primary energy and
                    // emissions, so the proportional split below yields 0 source energy for both
                    // uses.
                    FinalEnergyDemandDHW_kWh_a = _FinalEnergyDemandDHW_kWh_a;
                    FinalEnergyDemandHeatGeneratrion_kWh_a = _FinalEnergyDemandHeatGeneratrion_kWh_a;

                    EstimatedSolarFractionOfDHWProduction = 0;
                    PerformanceRatioOfHeatGenerator_DHW_withWashAndDish = 0;
                    SolarFractionForSpaceHeating = 0;
                    PerformanceRatioOfHeatGenerator_Heating = 0;

                    AnnualCO2EquivalentEmissions_withWashAndDish_kg_a = 0;
                    AnnualPrimaryEnergyDemand_kWh_a = 0;
                }
                // Primary energy is divided by each use's share of the combined final energy.
                // Example: primary 1000 kWh/a, heating final 3000 and DHW final 1000 give heating
                // 1000·3000/4000 = 750 and DHW 1000·1000/4000 = 250 kWh/a.
                SourceEnergyDemandHeating_kWh_a = AnnualPrimaryEnergyDemand_kWh_a * (FinalEnergyDemandHeatGeneratrion_kWh_a / (FinalEnergyDemandHeatGeneratrion_kWh_a + FinalEnergyDemandDHW_kWh_a));
                SourceEnergyDemandDHW_kWh_a = AnnualPrimaryEnergyDemand_kWh_a * (FinalEnergyDemandDHW_kWh_a / (FinalEnergyDemandHeatGeneratrion_kWh_a + FinalEnergyDemandDHW_kWh_a));
                // When both final-energy values are 0 the share is 0/0, which gives NaN and makes
                // the product NaN too. These checks turn that case into 0.
                if (Double.IsNaN(SourceEnergyDemandHeating_kWh_a))
                {
                    SourceEnergyDemandHeating_kWh_a = 0;
                }
                if (Double.IsNaN(SourceEnergyDemandDHW_kWh_a))
                {
                    SourceEnergyDemandDHW_kWh_a = 0;
                }
                // The overall factor is primary energy per unit of combined final energy: 1000 /
                // (3000 + 1000) = 0.25 in the example above. A 0/0 result is reset to 0 just
                // below.
                SourceEnergyFactor = AnnualPrimaryEnergyDemand_kWh_a / (FinalEnergyDemandHeatGeneratrion_kWh_a + FinalEnergyDemandDHW_kWh_a);
                if (Double.IsNaN(SourceEnergyFactor))
                {
                    SourceEnergyFactor = 0;
                }

                // The display name comes from getoutputstring, called with 7 and the type number.
                // It is set last, after all numeric fields.
                TypeName = getoutputstring(7, TypeNr);
            }
        } // ******* Ende der Strukturdefinition **********

        /// <summary>
        /// A process-load entry: one appliance or load described by a rated power and annual hours,
        /// or by a total annual energy. Its derived energies are computed on each property read
        /// rather than stored.
        /// </summary>
        [Serializable]
        public class c_ProcessLoads
        {
            public int ID;
            public int IncludeInSourceEnergyTotal;
            public int IncreaseSourceEnergyAllowance;
            public int InsideThermalEnvelope;
            public int Quantity;
            public double TotalEnergyUse_kWh_a;
            public double PowerRating_W;
            public double AnnualUseHours_h;

            /// <summary>
            /// Source type used to pick the primary energy factor and to decide whether the load
            /// counts as electricity. The constructor always sets it to Electric_Mix, and it is not
            /// public.
            /// </summary>
            e_HeatSourceType HeatSourcePEnergyFactor;

            /// <summary>
            /// Power and hours take precedence. Example: 200 W for 1500 h gives 200/1000·1500 = 300
            /// kWh/a. If either is NaN, meaning not entered, the stored TotalEnergyUse_kWh_a is
            /// returned instead.
            /// </summary>
            public double FinalEnergyDemand_kWh_a
            {
                get
                {
                    // The non-short-circuit | evaluates both IsNaN checks; the result equals that
                    // of ||, since neither call has side effects.
                    if (!(double.IsNaN(PowerRating_W) | double.IsNaN(AnnualUseHours_h)))
                        return PowerRating_W / 1000 * AnnualUseHours_h;
                    else
                        return TotalEnergyUse_kWh_a;
                }
            }

            public double ElectricityDemand_kWh_a
            {
                get
                {
                    // Only a load whose source is Electric_Mix counts toward electricity demand;
                    // any other source reports 0.
                    if (HeatSourcePEnergyFactor == e_HeatSourceType.Electric_Mix)
                        return FinalEnergyDemand_kWh_a;
                    else
                        return 0;
                }
            }
            public double PrimaryEnergyDemand_kWh_a
            {
                get
                {
                    // Scales final energy by the factor that StaticPrimaryEnergyFactor_kWh_kWh
                    // returns for this load's source. It inherits the power-versus-total choice
                    // made in FinalEnergyDemand_kWh_a.
                    return FinalEnergyDemand_kWh_a * StaticPrimaryEnergyFactor_kWh_kWh.get_Value(HeatSourcePEnergyFactor);
                }
            }
            /// <summary>
            /// Stores the entry's inputs as given; NaN in PowerRating_W_ or AnnualUseHours_h_
            /// selects the total-energy path in FinalEnergyDemand_kWh_a.
            /// </summary>
            public c_ProcessLoads(int ID_, int IncludeInSourceEnergyTotal_, int IncreaseSourceEnergyAllowance_, int Quantity_, double TotalEnergyUse_kWh_a_, double PowerRating_W_, double AnnualUseHours_h_, int InsideThermalEnvelope_)
            {
                ID = ID_;
                IncludeInSourceEnergyTotal = IncludeInSourceEnergyTotal_;
                IncreaseSourceEnergyAllowance = IncreaseSourceEnergyAllowance_;
                Quantity = Quantity_;
                TotalEnergyUse_kWh_a = TotalEnergyUse_kWh_a_;
                PowerRating_W = PowerRating_W_;
                AnnualUseHours_h = AnnualUseHours_h_;

                InsideThermalEnvelope = InsideThermalEnvelope_;
                HeatSourcePEnergyFactor = e_HeatSourceType.Electric_Mix;
            }
        } // ******* Ende der Strukturdefinition **********




        [Serializable]
        public partial class c_window
        {
            public double GlazingWidth_m;
            public double GlazingHeight_m;
            public double HeightOfTheShadingObject_m;
            public double HorizontalDistanceOfShadingObject_m;
            public double WindowRevealDepth_m;
            public double DistanceFromGlazingEdgeToReveal_m;
            public double OverhangDepth_m;
            public double DistanceFromUpperGlazingEdgeToOverhang_m;
            public Int32 AutomaticSetOverhang;
            /// <summary>
            /// NaN here means no extra factor was entered. calc_shading_intern then treats it as 1,
            /// and together with the other missing inputs it can trigger the fixed default total.
            /// </summary>
            public double AdditionalShadingReductionFactor;
            public double HorizontalShadingReductionFactor;
            public double ReductionFactorShading_Reveal;
            public double ReductionFactorShading_Overhang;
            public double ReductionFactors_Shading_Reveal;
            public double ReductionFactors_Shading_Overhang;
            public double ReductionFactorSolarRadiation_Shading_Total;
            public double SolarGain_kWh_a;
            public double SolarGainWithoutShading_kWh_a;
            /// <summary>
            /// Like the total shading factor but without the overhang factor, and multiplied by the
            /// dirt constant passed to calc_shading_intern.
            /// </summary>
            public double ReductionFactorForWUFI;
            public double ShadingReducedGlazingArea_m2;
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
            public int IDNr;
            public int ComponentIdentNr;
            public int QuantityWindwos;
            public double DeviationFromNorth_grad;
            public double InclinationFromHorizontal_grad;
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
            /// <summary>
            /// When true, calc_shading_intern zeroes the horizon, reveal and overhang factors after
            /// computing them.
            /// </summary>
            public Boolean ErrorInWindowArea;
            double FrameAreaLeft_m2;
            double FrameAreaRight_m2;
            double FrameAreaTop_m2;
            double FrameAreaBottom_m2;
            double FrameAreaTotal_m2;
            double GlazingBorderLeft_m;
            double GlazingBorderRight_m;
            double GlazingBorderTop_m;
            double GlazingBorderBottom_m;
            public double GlazingBorderTotal_m;
            double FittingLengthLeft_m;
            double FittingLengthRight_m;
            double FittingLengthTop_m;
            double FittingLengthBottom_m;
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
            public double GlazedFractionPerWindow;
            public double AnnualMethod_B2;
            public double AnnualMethod_Esouth;
            public double AnnualMethod_Enorth;
            public double AnnualMethod_Ewest;
            public double AnnualMethod_Eeast;
            public double AnnualMethod_Result;
            public double TransmissionLosses_Monatsv_kWh_a;
            public double TransmissionLosses_kWh_a;
            public double TransmissionLosses_Cooling_kWh_a;
            public Boolean monhtlyshadingvaluesavailable;
            public Boolean monthlyshadingvaluesUserDefinedavailable;
            public double HeatingTransferMultiplier_Cooling;
            public double ShadeLineMultiplier_Cooling;
            public double FenestrationCoolingLoad_ManualJ_W;

            /// <summary>
            /// Sets only the glazing size: rough-opening width or height minus both frame widths on
            /// that axis, e.g. 1.23 m − 0.115 m − 0.115 m = 1.0 m. calc_shading_intern repeats the
            /// same step, so it need not be called before it.
            /// </summary>
            public void calc_pre_windows_shading()
            {
                this.GlazingWidth_m = this.WindowRoughOpening_Width_m - this.FrameWidthLeft_m - this.FrameWidthRight_m;
                this.GlazingHeight_m = this.WindowRoughOpening_Height_m - this.FrameWidthTop_m - this.FrameWidthBottom_m;
            }

            /// <summary>
            /// Builds three partial factors in the same pattern. Latitude-dependent coefficients
            /// feed exponential or power curves of a geometry ratio, evaluated at the two compass
            /// directions bounding the window's quadrant. The two results are blended by azimuth,
            /// and then blended again by inclination between a set for 0° and a set for 90°. The
            /// partial factors are multiplied into ReductionFactorSolarRadiation_Shading_Total and
            /// ReductionFactorForWUFI, unless all shading inputs are missing.
            /// </summary>
            public void calc_shading_intern(double Latitude_degree, double DirtWindowKonstant, Int32 Choice_Version)
            {
                // Recomputed here because the reveal and overhang ratios and the horizon lower
                // bound below depend on the glazing size.
                this.GlazingWidth_m = this.WindowRoughOpening_Width_m - this.FrameWidthLeft_m - this.FrameWidthRight_m;
                this.GlazingHeight_m = this.WindowRoughOpening_Height_m - this.FrameWidthTop_m - this.FrameWidthBottom_m;


                // Horizon coefficients: each is a fitted linear or polynomial function of
                // latitude. The variables are reused with new fits for the reveal and overhang
                // sections further down.
                var North_k1 = 0.011953348 * Latitude_degree - 0.261997474816262;
                var East_k1 = 0.001476536 * Latitude_degree + 0.490848602110267;
                var South_k1 = -0.001307563 * Latitude_degree + 0.883715765313206;
                double West_k1;
                // Up to 90° latitude, West_k1 uses the squared latitude; above 90 it switches to a
                // linear term. The same split applies to West_k3, which uses the fourth power.
                if (Latitude_degree <= 90)
                {
                    West_k1 = 0.000640228 * Math.Pow(Latitude_degree, 2) + 0.09982023500;
                }
                else
                {
                    West_k1 = 0.000640228 * Latitude_degree + 0.09982023500;
                }

                var North_k2 = 0.006396405 * Latitude_degree + 0.276192962929448;
                var South_k2 = 0.000563534880266871 * Latitude_degree + 0.470439231377277;
                var East_k2 = -0.00153201574512703 * Latitude_degree + 0.151057659808709;
                var West_k2 = 0.0010818 * Latitude_degree + 0.765554663395052;
                var South_k3 = 0.001877231 * Latitude_degree + 0.534441295291319;
                double West_k3;
                if (Latitude_degree <= 90)
                {
                    West_k3 = 2.5E-07 * Math.Pow(Latitude_degree, 4) + 0.662706637547369;
                }
                else
                {
                    West_k3 = 2.5E-07 * Latitude_degree + 0.662706637547369;
                }

                var North_k3 = -0.00957130780737305 * Latitude_degree - 0.686205976207173;
                var East_k3 = 0.0050448489461194 * Latitude_degree - 1.65198750452646;
                // Start of the 90° quadrant containing the azimuth: 135° gives floor(1.5)·90 = 90,
                // and 370° wraps to 10°, which gives 0.
                var North_Compass = Math.Floor(DeviationFromNorth_grad % 360 / 90) * 90;
                double concentration_ratio;
                // The ratio is shading-object height over its horizontal distance. If either input
                // is NaN, or both are 0, the division is NaN and the ratio falls back to 1.
                if (double.IsNaN((this.HeightOfTheShadingObject_m / this.HorizontalDistanceOfShadingObject_m)))
                {
                    concentration_ratio = 1;
                }
                else
                {
                    concentration_ratio = this.HeightOfTheShadingObject_m / this.HorizontalDistanceOfShadingObject_m;
                }
                double p1_k1;
                // p1 is the curve value at the quadrant's start direction and p2 the value at its
                // end direction (start + 90°). The fit used at 0° also serves the end of the 270°
                // quadrant, the fit used at 180° also serves the end of the 90° quadrant, and the
                // third fit serves 90° and 270°.
                if (North_Compass == 0)
                {
                    p1_k1 = South_k1 + (1 - South_k1) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), South_k2);
                }
                else if (North_Compass == 180)
                {
                    p1_k1 = North_k1 + (1 - North_k1) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), West_k1);
                }
                else
                    p1_k1 = East_k1 + (1 - East_k1) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), North_k2);

                double p2_k1;
                if (North_Compass == 270)
                {
                    p2_k1 = South_k1 + (1 - South_k1) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), South_k2);
                }
                else if (North_Compass == 90)
                {
                    p2_k1 = North_k1 + (1 - North_k1) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), West_k1);
                }
                else
                    p2_k1 = East_k1 + (1 - East_k1) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), North_k2);

                // Azimuth blend with weight 0.5·(1 − cos 2Δ), where Δ is the offset into the
                // quadrant. Δ = 0 gives p1, Δ = 90 gives p2, and Δ = 45 gives the midpoint.
                var fHorizontShadingSouth_k1 = p1_k1 + 0.5 * (p2_k1 - p1_k1) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - North_Compass) * Math.PI / 180));

                // Second coefficient set, for a 90° inclination. Its 0° and 90°/270° fits are
                // exponential in the ratio rather than power-law.
                double p1_k2;
                if (North_Compass == 0)
                {
                    p1_k2 = South_k3 * Math.Exp(East_k3 * concentration_ratio) + 1 - South_k3;
                }
                else if (North_Compass == 180)
                {
                    p1_k2 = East_k2 + (1 - East_k2) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), West_k3);
                }
                else
                    p1_k2 = West_k2 * Math.Exp(North_k3 * concentration_ratio) + 1 - West_k2;

                double p2_k2;
                if (North_Compass == 270)
                {
                    p2_k2 = South_k3 * Math.Exp(East_k3 * concentration_ratio) + 1 - South_k3;
                }
                else if (North_Compass == 90)
                {
                    p2_k2 = East_k2 + (1 - East_k2) / Math.Pow(1 + Math.Pow(concentration_ratio, 2), West_k3);
                }
                else
                    p2_k2 = West_k2 * Math.Exp(North_k3 * concentration_ratio) + 1 - West_k2;

                var fHorizontShadingSouth_k2 = p1_k2 + 0.5 * (p2_k2 - p1_k2) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - North_Compass) * Math.PI / 180));

                double min_slope;

                // Lower bound on the horizon factor from the object's height relative to the
                // glazing and the inclination's sine. Example: height 0.5 m, glazing height 1.0 m,
                // inclination 90° gives 1 − 0.5/1.0/1 = 0.5. For a horizontal window the bound is
                // 0.
                if (this.InclinationFromHorizontal_grad != 0)
                {
                    min_slope = 1 - this.HeightOfTheShadingObject_m / GlazingHeight_m / Math.Abs(Math.Sin(this.InclinationFromHorizontal_grad * 2 * Math.PI / 360));
                }
                else
                {
                    min_slope = 0;
                }

                // With no horizon object given, the horizon factor is 1, meaning no reduction.
                if ((double.IsNaN(this.HorizontalDistanceOfShadingObject_m) || double.IsNaN(this.HeightOfTheShadingObject_m)))
                {
                    this.HorizontalShadingReductionFactor = 1;
                }
                else
                {
                    // Inclination blend with weight 0.5·(1 − cos 2θ): θ = 0 takes the first set
                    // only, θ = 90 takes the second only, and 45° averages them. The result is
                    // never below min_slope.
                    this.HorizontalShadingReductionFactor = Math.Max(fHorizontShadingSouth_k1 + 0.5 * (fHorizontShadingSouth_k2 - fHorizontShadingSouth_k1)
                        * (1 - Math.Cos(2 * this.InclinationFromHorizontal_grad * Math.PI / 180)), min_slope);
                }

                // Reveal section: the same variables are reassigned with reveal fits, and the
                // quadrant start is recomputed with the same formula.
                North_k1 = -0.000548191259914231 * Latitude_degree + 0.813773753758032;
                East_k1 = -0.000559230731724178 * Latitude_degree + 0.863835221331147;
                South_k1 = -0.000548194514558827 * Latitude_degree + 0.813773897999169;
                West_k1 = -0.00382839962819625 * Latitude_degree - 0.262761285320971;
                South_k2 = -0.0125735366194708 * Latitude_degree - 0.131861390330435;
                West_k2 = -0.00382839901133923 * Latitude_degree - 0.262761071598218;
                East_k2 = 0.0011986235440835 * Latitude_degree + 0.792233903204906;
                North_k2 = 0.00074864673774939 * Latitude_degree + 0.771014921349790;
                South_k3 = 0.000212171750775148 * Latitude_degree + 0.605894803153134;
                West_k3 = 0.00579924199263709 * Latitude_degree - 0.547245303946401;
                North_k3 = -0.00508428291158786 * Latitude_degree - 0.293059757391089;
                East_k3 = 9.79905599279955E-05 * Latitude_degree - 0.500894234193539;
                North_Compass = Math.Floor(DeviationFromNorth_grad % 360 / 90) * 90;

                // Reveal depth over the distance from the glazing centre to the reveal. Example:
                // depth 0.2 m, glazing width 1.0 m, edge distance 0 gives 0.2/(0.5 + 0) = 0.4.
                double ratioHX = this.WindowRevealDepth_m / (0.5 * this.GlazingWidth_m + this.DistanceFromGlazingEdgeToReveal_m);

                if (North_Compass == 0)
                {
                    p1_k1 = South_k1 * Math.Exp(West_k2 * ratioHX) + 1 - South_k1;
                }
                else if (North_Compass == 180)
                {
                    p1_k1 = North_k1 * Math.Exp(West_k1 * ratioHX) + 1 - North_k1;
                }
                else
                    p1_k1 = East_k1 * Math.Exp(South_k2 * ratioHX) + 1 - East_k1;

                if (North_Compass == 270)
                {
                    p2_k1 = South_k1 * Math.Exp(West_k2 * ratioHX) + 1 - South_k1;
                }
                else if (North_Compass == 90)
                {
                    p2_k1 = North_k1 * Math.Exp(West_k1 * ratioHX) + 1 - North_k1;
                }
                else
                    p2_k1 = East_k1 * Math.Exp(South_k2 * ratioHX) + 1 - East_k1;

                p1_k1 = p1_k1 + 0.5 * (p2_k1 - p1_k1) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - North_Compass) * Math.PI / 180));

                if (North_Compass == 0)
                {
                    p1_k2 = South_k3 * Math.Exp(East_k3 * ratioHX) + 1 - South_k3;
                }
                else if (North_Compass == 180)
                {
                    p1_k2 = East_k2 * Math.Exp(West_k3 * ratioHX) + 1 - East_k2;
                }
                else
                    p1_k2 = North_k2 * Math.Exp(North_k3 * ratioHX) + 1 - North_k2;

                if (North_Compass == 270)
                {
                    p2_k2 = South_k3 * Math.Exp(East_k3 * ratioHX) + 1 - South_k3;
                }
                else if (North_Compass == 90)
                {
                    p2_k2 = East_k2 * Math.Exp(West_k3 * ratioHX) + 1 - East_k2;
                }
                else
                    p2_k2 = North_k2 * Math.Exp(North_k3 * ratioHX) + 1 - North_k2;
                p2_k2 = p1_k2 + 0.5 * (p2_k2 - p1_k2) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - North_Compass) * Math.PI / 180));

                // Missing reveal depth or edge distance means no reveal shading, so the factor is
                // 1.
                if ((Double.IsNaN(this.DistanceFromGlazingEdgeToReveal_m) || Double.IsNaN(this.WindowRevealDepth_m)))
                {
                    this.ReductionFactorShading_Reveal = 1;
                }
                else
                {
                    this.ReductionFactorShading_Reveal = p1_k1 + 0.5 * (p2_k2 - p1_k1) * (1 - Math.Cos(2 * this.InclinationFromHorizontal_grad * Math.PI / 180));
                }



                // Overhang section: new latitude fits, following the same quadrant and inclination
                // blending as the reveal section.
                North_k1 = 0.00128372187819871 * Latitude_degree + 0.145829537387147;
                East_k1 = 0.000100694323172943 * Latitude_degree + 0.450066971969835;
                South_k1 = -0.00122304950369906 * Latitude_degree + 0.808786341077285;
                West_k1 = -1.50610323074060E-05 * Latitude_degree - 0.418020571067008;
                South_k2 = -0.00312842460334398 * Latitude_degree - 0.267285533457076;
                West_k2 = -0.0135047348509267 * Latitude_degree - 0.097018948046723;
                East_k2 = 0.00277041874537668 * Latitude_degree + 0.837446196222235;
                North_k2 = 0.00061611999516219 * Latitude_degree + 0.818195664644265;
                // At or below 15 degrees latitude, South_k3 follows its own linear fit. Above 15 it
                // uses a second linear fit. Both branches are part of the overhang curve fit.
                if (Latitude_degree <= 15)
                {
                    South_k3 = -0.0103544584915146 * Latitude_degree + 0.728350162102311;
                }
                else
                {
                    South_k3 = 0.00414650927632457 * Latitude_degree + 0.515381428966415;
                }

                West_k3 = 0.00966608262962537 * Latitude_degree - 0.620970424898150;
                North_k3 = 0.00238513463275999 * Latitude_degree - 0.449635240525274;
                East_k3 = -0.000246448599783816 * Latitude_degree - 0.393434489390158;
                North_Compass = Math.Floor(DeviationFromNorth_grad % 360 / 90) * 90;
                // Overhang depth over the distance from the glazing centre to the overhang.
                // Example: depth 0.5 m, glazing height 1.0 m, gap 0.25 m gives 0.5/(0.5 + 0.25) ≈
                // 0.667.
                double zY = this.OverhangDepth_m / (0.5 * this.GlazingHeight_m + this.DistanceFromUpperGlazingEdgeToOverhang_m);

                if (North_Compass == 0)
                {
                    p1_k1 = South_k1 * Math.Exp(West_k2 * zY) + 1 - South_k1;
                }
                else if (North_Compass == 180)
                {
                    p1_k1 = North_k1 * Math.Exp(West_k1 * zY) + 1 - North_k1;
                }
                else
                    p1_k1 = East_k1 * Math.Exp(South_k2 * zY) + 1 - East_k1;

                if (North_Compass == 270)
                {
                    p2_k1 = South_k1 * Math.Exp(West_k2 * zY) + 1 - South_k1;
                }
                else if (North_Compass == 90)
                {
                    p2_k1 = North_k1 * Math.Exp(West_k1 * zY) + 1 - North_k1;
                }
                else
                    p2_k1 = East_k1 * Math.Exp(South_k2 * zY) + 1 - East_k1;

                p1_k1 = p1_k1 + 0.5 * (p2_k1 - p1_k1) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - North_Compass) * Math.PI / 180));

                if (North_Compass == 0)
                {
                    p1_k2 = South_k3 * Math.Exp(East_k3 * zY) + 1 - South_k3;
                }
                else if (North_Compass == 180)
                {
                    p1_k2 = East_k2 * Math.Exp(West_k3 * zY) + 1 - East_k2;
                }
                else
                    p1_k2 = North_k2 * Math.Exp(North_k3 * zY) + 1 - North_k2;

                if (North_Compass == 270)
                {
                    p2_k2 = South_k3 * Math.Exp(East_k3 * zY) + 1 - South_k3;
                }
                else if (North_Compass == 90)
                {
                    p2_k2 = East_k2 * Math.Exp(West_k3 * zY) + 1 - East_k2;
                }
                else
                    p2_k2 = North_k2 * Math.Exp(North_k3 * zY) + 1 - North_k2;
                p2_k2 = p1_k2 + 0.5 * (p2_k2 - p1_k2) * (1 - Math.Cos(2 * (DeviationFromNorth_grad - North_Compass) * Math.PI / 180));

                // Missing overhang depth or gap gives an overhang factor of 1.
                if ((double.IsNaN(this.DistanceFromUpperGlazingEdgeToOverhang_m) || double.IsNaN(this.OverhangDepth_m)))
                {
                    this.ReductionFactorShading_Overhang = 1;
                }
                else
                {
                    this.ReductionFactorShading_Overhang = p1_k1 + 0.5 * (p2_k2 - p1_k1) * (1 - Math.Cos(2 * this.InclinationFromHorizontal_grad * Math.PI / 180));
                }
                // A flagged area error zeroes all three partial factors, so the product below is
                // 0. It only takes effect when the early default path below is not taken.
                if (this.ErrorInWindowArea)
                {
                    this.HorizontalShadingReductionFactor = 0;
                    this.ReductionFactorShading_Reveal = 0;
                    this.ReductionFactorShading_Overhang = 0;
                }

                // All four groups missing (extra factor, horizon object, overhang, reveal) skips
                // the computed factors entirely. From Choice_Version 2 on, both totals are fixed
                // at 0.75; earlier versions use 1. The return leaves the partial factors as
                // computed above.
                if (double.IsNaN(this.AdditionalShadingReductionFactor))
                {
                    if (double.IsNaN(this.HeightOfTheShadingObject_m) || double.IsNaN(this.HorizontalDistanceOfShadingObject_m))
                    {
                        if (double.IsNaN(this.OverhangDepth_m) || double.IsNaN(this.DistanceFromUpperGlazingEdgeToOverhang_m))
                        {
                            if (double.IsNaN(this.DistanceFromGlazingEdgeToReveal_m) || double.IsNaN(this.WindowRevealDepth_m))
                            {
                                if (Choice_Version >= 2)
                                {
                                    this.ReductionFactorSolarRadiation_Shading_Total = 0.75;
                                    this.ReductionFactorForWUFI = 0.75;
                                }
                                else
                                {
                                    this.ReductionFactorSolarRadiation_Shading_Total = 1 * 1;
                                    this.ReductionFactorForWUFI = 1 * 1;
                                }
                                return;
                            }
                        }
                    }
                }

                // A missing extra factor counts as 1. Example: horizon 0.9, reveal 0.95, overhang
                // 0.8 give a total of 0.684. The WUFI factor leaves out the overhang and uses a
                // dirt constant of 0.95, giving 0.9·0.95·0.95 = 0.81225.
                if (double.IsNaN(this.AdditionalShadingReductionFactor))
                {
                    this.ReductionFactorSolarRadiation_Shading_Total = 1 * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * ReductionFactorShading_Overhang;
                    this.ReductionFactorForWUFI = 1 * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * DirtWindowKonstant;
                }
                else
                {
                    this.ReductionFactorSolarRadiation_Shading_Total = AdditionalShadingReductionFactor * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * ReductionFactorShading_Overhang;
                    this.ReductionFactorForWUFI = AdditionalShadingReductionFactor * HorizontalShadingReductionFactor * ReductionFactorShading_Reveal * DirtWindowKonstant;
                }
            }
        }
    }
}
