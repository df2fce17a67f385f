using Newtonsoft.Json;
using passive;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads class-level climate and building
        /// fields, writes its results into each ground entry and into class-level fields, and may
        /// append codes 1103 and 1104 to errorCodes.
        /// </summary>
        private void calc_ground()
        {
            // The interior temperature serves as the winter indoor mean. Every steady-state flow
            // and every winter monthly ground temperature below is measured against it.
            AverageIndoorTemperatureWinter_degreeC = InteriorTemperature_degreeC;
            double Max_AmbientTemperature_degreeC, Min_AmbientTemperature_degreeC;
            double tav = 0.0f;
            // In small-changes mode the precomputed annual mean is used directly, and tav is not
            // read again. Otherwise the mean is rebuilt from the monthly values weighted by their
            // day counts. In both cases the ground surface mean sits 1 K above the ambient mean.
            if (Choice_2015_SmallChanges)
            {
                tav = Average_AmbientTemperature_degreeC;
                AverageGroundSurfaceTemperature_degreeC = Average_AmbientTemperature_degreeC + 1;
            }
            else
            {
                for (int i = 0; i < 12; i++)
                {
                    // Weights each monthly mean by its day count. Dividing by 365 afterwards gives
                    // the day-weighted annual mean when DaysInMonths sums to 365. Example: every
                    // month at 9 °C gives 9 · 365 / 365 + 1 = 10 °C.
                    tav = tav + DaysInMonths[i] * AmbientTemperature_degreeC[i];
                }
                AverageGroundSurfaceTemperature_degreeC = tav / 365f + 1;
            }

            // Both extremes start at January, so the scan needs no sentinel value; comparing index
            // 0 again in the loop changes nothing.
            Max_AmbientTemperature_degreeC = AmbientTemperature_degreeC[0];
            Min_AmbientTemperature_degreeC = AmbientTemperature_degreeC[0];
            for (int i = 0; i < 12; i++)
            {
                if (AmbientTemperature_degreeC[i] > Max_AmbientTemperature_degreeC)
                {
                    Max_AmbientTemperature_degreeC = AmbientTemperature_degreeC[i];
                }
                if (AmbientTemperature_degreeC[i] < Min_AmbientTemperature_degreeC)
                {
                    Min_AmbientTemperature_degreeC = AmbientTemperature_degreeC[i];
                }
            }
            // The amplitude is half the spread of the monthly means. Example: a warmest month of
            // 18 °C and a coldest of -2 °C give (18 - (-2)) / 2 = 10 K. This amplitude scales
            // every periodic heat flow and the cosine term of every monthly ground temperature.
            AmplitudeOfGroundSurfaceTemperature_degreesC = (Max_AmbientTemperature_degreeC - Min_AmbientTemperature_degreeC) / 2f;

            // Converts heating days to months of a 365-day year. Example: 219 days give 219 · 12 /
            // 365 = 7.2 months.
            LengthOfTheHeatingPeriod_months = (HeatingDays * 12) / 365f;
            // A NaN or non-positive length becomes 1e-10, so the later division by
            // LengthOfTheHeatingPeriod_months · π stays finite. At such a tiny length the sine
            // factor of the periodic flow tends to 1 and the heat losses tend to 0.
            if ((Double.IsNaN(LengthOfTheHeatingPeriod_months)) || (LengthOfTheHeatingPeriod_months <= 0.0f))
            {
                LengthOfTheHeatingPeriod_months = 1e-10;
            }

            // These degree hours are the denominator of every ground reduction factor computed
            // below.
            HeatingDegreeHours_Exterior_kKh_a = HeatingDegreeHours;

            // Entries are processed in list order. They share state through class fields that are
            // overwritten inside the loop: ThermalConductivity_W_mK, HeatCapacity_MJ_m3K,
            // SteadyStateFraction_W_K and UnconditionedBasement.
            for (int i = 0; i < ground.Count; i++)
            {
                // Holds the conductance of the below-ground basement wall. It is nonzero only for
                // type 1, and it enters the reference conductance against which the losses are
                // compared.
                double groundReductionConstant_W_K;

                // Missing wind data falls back to the class-level value. Here only NaN counts as
                // missing; for conductivity and heat capacity below, 0 counts as missing too.
                if (double.IsNaN(ground[i].AverageWindVelocityAt10mHeight_intern_m_s))
                {
                    ground[i].AverageWindVelocityAt10mHeight_intern_m_s = AverageWindVelocityAt10mHeight_m_s;
                }

                if (double.IsNaN(ground[i].WindShieldFactor_thisfloorslab))
                {
                    ground[i].WindShieldFactor_thisfloorslab = WindShieldFactor_Input;
                }

                if ((ground[i].ThermalConductivity_W_mK == 0) || (double.IsNaN(ground[i].ThermalConductivity_W_mK)))
                {
                    ground[i].ThermalConductivity_W_mK = ThermalConductivity_W_mK;
                }
                if ((ground[i].HeatCapacity_MJ_m3K == 0) || (double.IsNaN(ground[i].HeatCapacity_MJ_m3K)))
                {
                    ground[i].HeatCapacity_MJ_m3K = HeatCapacity_MJ_m3K;
                }
                // The class fields are overwritten with this entry's values. A later entry that
                // leaves conductivity or heat capacity at 0 or NaN therefore inherits the value of
                // the entry processed before it, not the starting default.
                ThermalConductivity_W_mK = ground[i].ThermalConductivity_W_mK;
                HeatCapacity_MJ_m3K = ground[i].HeatCapacity_MJ_m3K;

                // A type outside 1 to 5 is forced to 5 and logged as 1103 only when
                // ErrorHandlingActive is 1. Otherwise the value stays, none of the type 1 to 4
                // branches match, and the type-specific results of this entry keep whatever values
                // they held.
                if ((ground[i].Choice_FloorSlabType < 1) || (ground[i].Choice_FloorSlabType > 5))
                {
                    if (ErrorHandlingActive == 1)
                    {
                        ground[i].Choice_FloorSlabType = 5;
                        // The code is appended to errorCodes and the calculation carries on with
                        // the corrected type.
                        errorCodes.Add(1103);
                    }
                }

                // Only an area of exactly 0 is replaced, with 1e-3 m², and code 1104 is logged
                // whatever ErrorHandlingActive is. This keeps the divisions by area finite in the
                // characteristic dimension and in the thermal bridge share per m².
                if (ground[i].FloorSlabArea_m2 == 0)
                {
                    ground[i].FloorSlabArea_m2 = 1e-3;
                    errorCodes.Add(1104);
                }

                // The _i values are the working U-values used later. Types 1 and 3 take the
                // basement floor slab U as the slab or ceiling value and zero the basement floor
                // value. Type 2 keeps both values separately. Type 4 takes the ceiling U. Type 5
                // leaves both untouched.
                if (ground[i].Choice_FloorSlabType == 1)
                {
                    ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[i].U_Value_Basement_FloorSlab_W_m2K;
                    ground[i].U_Value_Basement_FloorSlab_i_W_m2K = 0.0f;
                }
                else if (ground[i].Choice_FloorSlabType == 2)
                {
                    ground[i].U_Value_Basement_FloorSlab_i_W_m2K = ground[i].U_Value_Basement_FloorSlab_W_m2K;
                    ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[i].U_Value_FloorSlab_BasementCeiling_W_m2K;
                }
                else if (ground[i].Choice_FloorSlabType == 3)
                {
                    ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[i].U_Value_Basement_FloorSlab_W_m2K;
                    ground[i].U_Value_Basement_FloorSlab_i_W_m2K = 0;
                }
                else if (ground[i].Choice_FloorSlabType == 4)
                {
                    ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[i].U_Value_FloorSlab_BasementCeiling_W_m2K;
                    ground[i].U_Value_Basement_FloorSlab_i_W_m2K = 0;
                }

                // The factor used in the formulas comes from the per-entry value set above, or from
                // 0.05 if that is NaN.
                if (Double.IsNaN(ground[i].WindShieldFactor_thisfloorslab))
                {
                    ground[i].WindShieldFactor_factor = 0.05;
                }
                else
                {
                    ground[i].WindShieldFactor_factor = ground[i].WindShieldFactor_thisfloorslab;
                }

                // Periodic penetration depth δ = sqrt(λ · T / (π · ρc)). T = 3.1536e7 s is 365 ·
                // 86400, and ρc is converted from MJ to J. Example: λ = 2 W/mK and ρc = 2 MJ/m³K
                // give sqrt(6.3072e7 / 6.2832e6), about 3.17 m.
                ground[i].PeriodicPenetrationDepth_m = Math.Sqrt(3.1536e7 * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].HeatCapacity_MJ_m3K * 1e6));
                // Characteristic dimension B' = 2A / P. Example: 100 m² and 40 m give 5 m. A
                // perimeter of 0 makes B' infinite, and that carries through every relative
                // quantity computed below.
                ground[i].CharactDimensionOfFloorSlab_m = 2f * ground[i].FloorSlabArea_m2 / ground[i].FloorSlabPerimeter_m;

                // Every entry gets the same class-level slab thermal bridge conductance, which is
                // then spread over the entry's own area.
                ground[i].ThermalBridgeFloorSlab_BasementCeiling_W_K = H_Value_ThermalBridgeFloorSlap_W_K;

                // A NaN working U-value falls back to the class-level average. This can happen for
                // type 5, or when the copied input was NaN.
                if (double.IsNaN(ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K))
                {
                    ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K = AverageU_Value_FloorSlapBasementCeiling_W_m2K;
                }
                // Adds the thermal bridge per m² of slab. Example: U = 0.15 W/m²K, 5 W/K and 100
                // m² give 0.15 + 5 / 100 = 0.2 W/m²K.
                ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K = ground[i].U_Value_FloorSlab_BasementCeiling_i_W_m2K + ground[i].ThermalBridgeFloorSlab_BasementCeiling_W_K / ground[i].FloorSlabArea_m2;
                // Equivalent thickness d = λ / U. With λ = 2 and U = 0.2 this is 10 m; a U of 0
                // gives an infinite thickness.
                ground[i].EqualThicknessFloor_m = ground[i].ThermalConductivity_W_mK / ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K;

                // This class field is reset to the perimeter thermal bridge on each pass. It is
                // added to the conductance sums below, and it is the default harmonic fraction for
                // entries whose HarmonicFraction_W_K is NaN.
                SteadyStateFraction_W_K = H_Value_ThermalBridgePerimeter_W_K;
                if (double.IsNaN(ground[i].HarmonicFraction_W_K))
                {
                    ground[i].HarmonicFraction_W_K = SteadyStateFraction_W_K;
                }

                // Conductance of the ground-contact parts from plain U-values. It is used only as
                // the denominator of the relative insulation standard: the type's slab or floor U
                // times area, plus the below-ground wall for types 1 and 2, plus the perimeter
                // thermal bridge. Type 5 does not set it here and keeps its earlier value.
                if (ground[i].Choice_FloorSlabType == 1)
                {
                    ground[i].ConductanceOfComponentsWithGroundContact_W_K = ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[i].FloorSlabArea_m2 + ground[i].FloorSlabPerimeter_m * ground[i].BasementDepth_m * ground[i].U_Value_WallBelowGround_W_m2K + SteadyStateFraction_W_K;
                }
                if (ground[i].Choice_FloorSlabType == 2)
                {
                    ground[i].ConductanceOfComponentsWithGroundContact_W_K = ground[i].U_Value_Basement_FloorSlab_i_W_m2K * ground[i].FloorSlabArea_m2 + ground[i].FloorSlabPerimeter_m * ground[i].BasementDepth_m * ground[i].U_Value_WallBelowGround_W_m2K + SteadyStateFraction_W_K;
                }
                if (ground[i].Choice_FloorSlabType == 3)
                {
                    ground[i].ConductanceOfComponentsWithGroundContact_W_K = ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[i].FloorSlabArea_m2 + SteadyStateFraction_W_K;
                }
                if (ground[i].Choice_FloorSlabType == 4)
                {
                    ground[i].ConductanceOfComponentsWithGroundContact_W_K = ground[i].U_Value_CrawlSpace_W_m2_K * ground[i].FloorSlabArea_m2 + SteadyStateFraction_W_K;
                }

                // Type 1 adds the below-ground wall area to the slab area in the relative
                // insulation standard. Example: 2 m depth · 40 m perimeter = 80 m².
                if (ground[i].Choice_FloorSlabType == 1)
                {
                    ground[i].AdditionalInsulationStandard = ground[i].BasementDepth_m * ground[i].FloorSlabPerimeter_m;
                }
                else
                {
                    ground[i].AdditionalInsulationStandard = 0;
                }

                // Relative insulation standard λ(A + wall area) / (H · B'). Example: λ = 2, A =
                // 100 m², no wall, H = 25 W/K and B' = 5 m give 200 / 25 / 5 = 1.6.
                ground[i].RelativeInsulationStandard = ground[i].ThermalConductivity_W_mK * (ground[i].FloorSlabArea_m2 + ground[i].AdditionalInsulationStandard) / ground[i].ConductanceOfComponentsWithGroundContact_W_K / ground[i].CharactDimensionOfFloorSlab_m;
                ground[i].RelativeGroundwaterDepth = ground[i].DepthOfTheGroundwaterTable_m / ground[i].CharactDimensionOfFloorSlab_m;
                // The flow rate is converted from m/d to m/s by dividing by 86400 and then
                // multiplied by 4.19e6. A flow rate of 0 makes this ratio infinite; Atan then
                // returns π/2, the bracket in the correction becomes 0, and the factor is exactly
                // 1.
                ground[i].RelativeGroundwaterVelocity = ground[i].ThermalConductivity_W_mK / (4.19e6 * ground[i].GroundwaterFlowRate_m_d / (24 * 60 * 60)) / ground[i].CharactDimensionOfFloorSlab_m;
                // The correction is largest when the relative velocity is small and the water
                // table is shallow. The exponential shrinks with depth: a depth equal to B'
                // multiplies by e^-3.75, about 0.024.
                ground[i].GroundwaterCorrectionFactor = 1 + 0.583 * (1 - 2.0 / Math.PI * Math.Atan(23 * ground[i].RelativeGroundwaterVelocity)) * Math.Exp(-3.75 * ground[i].RelativeGroundwaterDepth) / (ground[i].RelativeInsulationStandard + 0.35);
                // If the depth, the flow rate or the result itself is NaN, the correction is
                // switched off.
                if ((double.IsNaN(ground[i].GroundwaterCorrectionFactor)) || (double.IsNaN(ground[i].DepthOfTheGroundwaterTable_m)) || (double.IsNaN(ground[i].GroundwaterFlowRate_m_d)))
                {
                    ground[i].GroundwaterCorrectionFactor = 1.0f; // groundwater correction has no effect
                }

                // Type 1: the slab formula is chosen by comparing d + z/2 with B'. Example: B' = 5
                // m, d = 10 m and depth z = 2 m give 11 ≥ 5, so U = 2 / (0.457 · 5 + 11), about
                // 0.15 W/m²K. A smaller equivalent thickness uses the logarithmic branch.
                if (ground[i].Choice_FloorSlabType == 1)
                {
                    ground[i].EqualThicknessFloorSlab_m = ground[i].EqualThicknessFloor_m;

                    if (ground[i].EqualThicknessFloorSlab_m + 0.5 * ground[i].BasementDepth_m >= ground[i].CharactDimensionOfFloorSlab_m)
                    {
                        ground[i].AverageU_Value_FloorSlab_Calc_W_m2K = ground[i].ThermalConductivity_W_mK / (0.457 * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqualThicknessFloorSlab_m + 0.5 * ground[i].BasementDepth_m);
                    }
                    else
                    {
                        ground[i].AverageU_Value_FloorSlab_Calc_W_m2K = 2f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqualThicknessFloorSlab_m + 0.5f * ground[i].BasementDepth_m) *
                            Math.Log(Math.PI * ground[i].CharactDimensionOfFloorSlab_m / (ground[i].EqualThicknessFloorSlab_m + 0.5f * ground[i].BasementDepth_m) + 1);
                    }
                    // Equivalent wall thickness λ / U. A wall U of 0 makes it infinite, and the
                    // logarithms that divide by it then go to 0.
                    ground[i].EqualThicknessBasementWall_m = ground[i].ThermalConductivity_W_mK / ground[i].U_Value_WallBelowGround_W_m2K;

                    // A depth of exactly 0 is nudged to 0.0001 m after the slab U has been
                    // computed, so the wall formula, which divides by depth, still runs with a
                    // near-zero wall. Only a negative or NaN depth reaches the else branch. The
                    // nudged depth is stored back in the entry.
                    if (ground[i].BasementDepth_m == 0.0f)
                    {
                        ground[i].BasementDepth_m = 0.0001;
                    }
                    if (ground[i].BasementDepth_m > 0.0f) // partial basement
                    {
                        // The correction bracket of the wall U uses the smaller of the slab and
                        // wall equivalent thicknesses.
                        ground[i].AverageU_Value_BasementWall_Calc_W_m2K = 2.0f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].BasementDepth_m) * (1 + 0.5 * Math.Min(ground[i].EqualThicknessFloor_m, ground[i].EqualThicknessBasementWall_m) / (Math.Min(ground[i].EqualThicknessFloor_m, ground[i].EqualThicknessBasementWall_m) + ground[i].BasementDepth_m)) * Math.Log(ground[i].BasementDepth_m / ground[i].EqualThicknessBasementWall_m + 1);
                    }
                    else
                    {
                        ground[i].AverageU_Value_BasementWall_Calc_W_m2K = 0.0f;
                    }

                    // Slab and below-ground wall losses are summed first and then scaled by the
                    // groundwater correction.
                    ground[i].SteadyStateConductance1_W_K = (ground[i].FloorSlabArea_m2 * ground[i].AverageU_Value_FloorSlab_Calc_W_m2K + ground[i].BasementDepth_m * ground[i].FloorSlabPerimeter_m * ground[i].AverageU_Value_BasementWall_Calc_W_m2K) * ground[i].GroundwaterCorrectionFactor;

                    // The phase shift uses the wall thickness when the basement reaches at least
                    // one penetration depth, and the slab thickness otherwise. Example: δ = 3.17 m
                    // and d = 10 m give 1.5 - 0.42 · ln(1.317), about 1.38 months.
                    if (ground[i].BasementDepth_m >= ground[i].PeriodicPenetrationDepth_m)
                    {
                        ground[i].PhaseShift1_months = 1.5 - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessBasementWall_m + 1);
                    }
                    else
                    {
                        ground[i].PhaseShift1_months = 1.5 - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloorSlab_m + 1);
                    }

                    // The periodic conductance blends a doubled wall term and a slab term through
                    // exp(-z/δ). A shallow basement is dominated by the slab term, a deep one by
                    // the wall term.
                    ground[i].ExteriorPeriodicConductance1_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                        (2 * (1 - Math.Exp(-1 * ground[i].BasementDepth_m / ground[i].PeriodicPenetrationDepth_m)) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessBasementWall_m + 1) +
                        Math.Exp(-1 * ground[i].BasementDepth_m / ground[i].PeriodicPenetrationDepth_m) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloorSlab_m + 1));
                }

                // Type 2 uses the same basement formulas, but with the basement floor U as the
                // slab value and without the zero-depth nudge. A depth of 0 therefore gives a wall
                // U of 0.
                if (ground[i].Choice_FloorSlabType == 2)
                {
                    ground[i].EqualThicknessFloorSlab_m = ground[i].ThermalConductivity_W_mK / ground[i].U_Value_Basement_FloorSlab_i_W_m2K;

                    if (ground[i].EqualThicknessFloorSlab_m + 0.5 * ground[i].BasementDepth_m >= ground[i].CharactDimensionOfFloorSlab_m)
                    {
                        ground[i].AverageU_Value_FloorSlab_Calc_W_m2K = ground[i].ThermalConductivity_W_mK / (0.457 * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqualThicknessFloorSlab_m + 0.5 * ground[i].BasementDepth_m);
                    }
                    else
                    {
                        ground[i].AverageU_Value_FloorSlab_Calc_W_m2K = 2f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqualThicknessFloorSlab_m + 0.5f * ground[i].BasementDepth_m) *
                            Math.Log(Math.PI * ground[i].CharactDimensionOfFloorSlab_m / (ground[i].EqualThicknessFloorSlab_m + 0.5f * ground[i].BasementDepth_m) + 1);
                    }
                    ground[i].EqualThicknessBasementWall_m = ground[i].ThermalConductivity_W_mK / ground[i].U_Value_WallBelowGround_W_m2K;

                    if (ground[i].BasementDepth_m > 0.0f) // partial basement
                    {
                        ground[i].AverageU_Value_BasementWall_Calc_W_m2K = 2.0f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].BasementDepth_m) *
                            (1 + 0.5 * Math.Min(ground[i].EqualThicknessFloorSlab_m, ground[i].EqualThicknessBasementWall_m) / (Math.Min(ground[i].EqualThicknessFloorSlab_m, ground[i].EqualThicknessBasementWall_m) + ground[i].BasementDepth_m)) * Math.Log(ground[i].BasementDepth_m / ground[i].EqualThicknessBasementWall_m + 1);
                    }
                    else
                    {
                        ground[i].AverageU_Value_BasementWall_Calc_W_m2K = 0;
                    }
                    ground[i].SteadyStateConductance1_W_K = (ground[i].FloorSlabArea_m2 * ground[i].AverageU_Value_FloorSlab_Calc_W_m2K + ground[i].BasementDepth_m * ground[i].FloorSlabPerimeter_m * ground[i].AverageU_Value_BasementWall_Calc_W_m2K) * ground[i].GroundwaterCorrectionFactor;

                    // The same blend as type 1, computed for the ground side of the basement
                    // before the basement air is taken into account.
                    ground[i].ExteriorPeriodicConductance1_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                        (2f * (1f - Math.Exp(-1f * ground[i].BasementDepth_m / ground[i].PeriodicPenetrationDepth_m)) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessBasementWall_m + 1) +
                        Math.Exp(-1f * ground[i].BasementDepth_m / ground[i].PeriodicPenetrationDepth_m) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloorSlab_m + 1));

                    // Puts the ceiling in series with the parallel paths from the basement to the
                    // outside: ground, above-ground wall and basement air exchange. A ceiling U of
                    // 0 (thermal bridge included) makes 1 / U infinite and this conductance 0.
                    ground[i].SteadyStateConductance2_W_K = ground[i].FloorSlabArea_m2 / (1f / ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K + ground[i].FloorSlabArea_m2 / (ground[i].SteadyStateConductance1_W_K + ground[i].HeightBasementWallAboveGround_m * ground[i].FloorSlabPerimeter_m * ground[i].U_Value_WallAboveGround_W_m2K + 0.33 * ground[i].AirChangeUnheatedBasement_1_h * ground[i].BasementVolume_m3));

                    if (ground[i].BasementDepth_m >= ground[i].PeriodicPenetrationDepth_m)
                    {
                        ground[i].PhaseShift2_months = 1.5 - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessBasementWall_m + 1);
                    }
                    else
                    {
                        ground[i].PhaseShift2_months = 1.5 - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloorSlab_m + 1);
                    }

                    // The ceiling's share A · U scales the periodic path from the basement
                    // outward. It is divided by the sum of all conductances around the basement
                    // air, in which the ground is taken as λ / δ over the slab and wall area.
                    ground[i].ExteriorPeriodicConductance2_W_K = (ground[i].FloorSlabArea_m2 * ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * (ground[i].ExteriorPeriodicConductance1_W_K + ground[i].HeightBasementWallAboveGround_m * ground[i].FloorSlabPerimeter_m * ground[i].U_Value_WallAboveGround_W_m2K + 0.33 * ground[i].AirChangeUnheatedBasement_1_h * ground[i].BasementVolume_m3)) /
                       ((ground[i].FloorSlabArea_m2 + ground[i].BasementDepth_m * ground[i].FloorSlabPerimeter_m) * ground[i].ThermalConductivity_W_mK / ground[i].PeriodicPenetrationDepth_m +
                        ground[i].HeightBasementWallAboveGround_m * ground[i].FloorSlabPerimeter_m * ground[i].U_Value_WallAboveGround_W_m2K + 0.33 * ground[i].AirChangeUnheatedBasement_1_h * ground[i].BasementVolume_m3 + ground[i].FloorSlabArea_m2 * ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K);
                    // This class-level flag is only ever set to true in this method; nothing here
                    // resets it.
                    UnconditionedBasement = true;
                }

                // Type 3: the slab U switches between the thick-insulation formula and the
                // logarithmic one by comparing d with B'.
                if (ground[i].Choice_FloorSlabType == 3)
                {
                    if (ground[i].EqualThicknessFloor_m >= ground[i].CharactDimensionOfFloorSlab_m)
                    {
                        ground[i].HeatTransferCoefficient_W_m2K = ground[i].ThermalConductivity_W_mK / (0.457 * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqualThicknessFloor_m);
                    }
                    else
                    {
                        ground[i].HeatTransferCoefficient_W_m2K = 2f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqualThicknessFloor_m) * Math.Log(Math.PI * ground[i].CharactDimensionOfFloorSlab_m / ground[i].EqualThicknessFloor_m + 1);
                    }

                    // With foundation changes the perimeter insulation width is first capped below
                    // B'. Otherwise the raw width is used, and the rest of the two branches is the
                    // same.
                    if (Choice_Version_FoundationChanges)
                    {
                        // Perimeter insulation width or depth limited by B' * (1 - exp(-w/B')). Example:
                        // w = 1 m and B' = 5 m give 5 * (1 - e^-0.2), about 0.91 m.
                        ground[i].PerimeterInsulationWidthDepth_limited_m = ground[i].CharactDimensionOfFloorSlab_m * (1.0f - Math.Exp(-1.0f * ground[i].PerimeterInsulationWidthDepth_m / ground[i].CharactDimensionOfFloorSlab_m));

                        // Extra equivalent thickness of the perimeter insulation, thickness · (λ /
                        // λ_ins - 1). Example: 0.1 m, λ = 2 and λ_ins = 0.04 give 0.1 · 49 = 4.9
                        // m. A result such as zero thickness times an infinite ratio is NaN and
                        // becomes 0.
                        ground[i].EqInsulationThicknessPerimeterInsulation_m = (ground[i].PerimeterInsulationThickness_m * (ground[i].ThermalConductivity_W_mK / ground[i].ConductivityPerimeterInsulation_W_mK - 1.0f));
                        if (double.IsNaN(ground[i].EqInsulationThicknessPerimeterInsulation_m))
                        {
                            ground[i].EqInsulationThicknessPerimeterInsulation_m = 0;
                        }

                        // Negative linear correction for horizontal insulation. It is the
                        // difference between the edge loss without the insulation and the edge
                        // loss with it. Type 3 doubles the width for combined horizontal and
                        // vertical insulation. Any other position gives no correction, and NaN
                        // becomes 0.
                        ground[i].PerimeterInsulationCorrection_W_mK = 0;
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 2) // horizontal perimeter insulation
                        {
                            ground[i].PerimeterInsulationCorrection_W_mK = -1.0f * ground[i].ThermalConductivity_W_mK / Math.PI * (Math.Log(ground[i].PerimeterInsulationWidthDepth_limited_m / ground[i].EqualThicknessFloor_m + 1.0f) -
                                Math.Log(ground[i].PerimeterInsulationWidthDepth_limited_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1.0f));
                        }
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 3) // standard version with horizontal and vertical perimeter insulation 
                        {
                            ground[i].PerimeterInsulationCorrection_W_mK = -1.0f * ground[i].ThermalConductivity_W_mK / Math.PI * (Math.Log(2.0f * ground[i].PerimeterInsulationWidthDepth_limited_m / ground[i].EqualThicknessFloor_m + 1.0f) -
                                Math.Log(2.0f * ground[i].PerimeterInsulationWidthDepth_limited_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1.0f));
                        }
                        if (double.IsNaN(ground[i].PerimeterInsulationCorrection_W_mK))
                        {
                            ground[i].PerimeterInsulationCorrection_W_mK = 0;
                        }

                        // The negative edge correction per metre of perimeter lowers the slab
                        // conductance before the groundwater correction is applied.
                        ground[i].SteadyStateConductance3_W_K = (ground[i].HeatTransferCoefficient_W_m2K * ground[i].FloorSlabArea_m2 + ground[i].FloorSlabPerimeter_m * ground[i].PerimeterInsulationCorrection_W_mK) * ground[i].GroundwaterCorrectionFactor;

                        // The type 3 phase shift depends only on δ and the slab thickness, not on
                        // the perimeter insulation.
                        ground[i].PhaseShift3_months = 1.5f - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f);

                        // The periodic conductance weights the insulated and uninsulated
                        // logarithms by exp(-w/δ), and position 3 doubles w. Position values other
                        // than 1, 2 and 3 leave ExteriorPeriodicConductance3_W_K at its earlier
                        // value.
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 2) // horizontal perimeter insulation
                        {
                            ground[i].ExteriorPeriodicConductance3_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                              ((1.0f - Math.Exp(-1.0f * ground[i].PerimeterInsulationWidthDepth_limited_m / ground[i].PeriodicPenetrationDepth_m)) * Math.Log(ground[i].PeriodicPenetrationDepth_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1.0f) +
                              Math.Exp(-1.0f * ground[i].PerimeterInsulationWidthDepth_limited_m / ground[i].PeriodicPenetrationDepth_m) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f));
                        }
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 3) // standard version with horizontal and vertical perimeter insulation 
                        {
                            ground[i].ExteriorPeriodicConductance3_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                              ((1.0f - Math.Exp(-2.0f * ground[i].PerimeterInsulationWidthDepth_limited_m / ground[i].PeriodicPenetrationDepth_m)) * Math.Log(ground[i].PeriodicPenetrationDepth_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1.0f) +
                              Math.Exp(-2.0f * ground[i].PerimeterInsulationWidthDepth_limited_m / ground[i].PeriodicPenetrationDepth_m) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f));
                        }
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 1) // no perimeter insulation
                        {
                            ground[i].ExteriorPeriodicConductance3_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                              Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f);
                        }
                    }
                    else
                    {
                        // The same steps as the foundation-changes branch, using the uncapped
                        // PerimeterInsulationWidthDepth_m throughout.
                        ground[i].EqInsulationThicknessPerimeterInsulation_m = (ground[i].PerimeterInsulationThickness_m * (ground[i].ThermalConductivity_W_mK / ground[i].ConductivityPerimeterInsulation_W_mK - 1));

                        if (Double.IsNaN(ground[i].EqInsulationThicknessPerimeterInsulation_m))
                        {
                            ground[i].EqInsulationThicknessPerimeterInsulation_m = 0;
                        }

                        ground[i].PerimeterInsulationCorrection_W_mK = 0;
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 2) // horizontal perimeter insulation
                        {
                            ground[i].PerimeterInsulationCorrection_W_mK = -1.0f * ground[i].ThermalConductivity_W_mK / Math.PI * (Math.Log(ground[i].PerimeterInsulationWidthDepth_m / ground[i].EqualThicknessFloor_m + 1) -
                                Math.Log(ground[i].PerimeterInsulationWidthDepth_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1));
                        }
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 3) // standard version with horizontal and vertical perimeter insulation 
                        {
                            ground[i].PerimeterInsulationCorrection_W_mK = -1.0f * ground[i].ThermalConductivity_W_mK / Math.PI * (Math.Log(2 * ground[i].PerimeterInsulationWidthDepth_m / ground[i].EqualThicknessFloor_m + 1) -
                                Math.Log(2 * ground[i].PerimeterInsulationWidthDepth_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1));
                        }
                        if (double.IsNaN(ground[i].PerimeterInsulationCorrection_W_mK))
                        {
                            ground[i].PerimeterInsulationCorrection_W_mK = 0;
                        }

                        ground[i].SteadyStateConductance3_W_K = (ground[i].HeatTransferCoefficient_W_m2K * ground[i].FloorSlabArea_m2 + ground[i].FloorSlabPerimeter_m * ground[i].PerimeterInsulationCorrection_W_mK) * ground[i].GroundwaterCorrectionFactor;

                        ground[i].PhaseShift3_months = 1.5f - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f);
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 2) // horizontal perimeter insulation
                        {
                            ground[i].ExteriorPeriodicConductance3_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                              ((1.0f - Math.Exp(-1.0f * ground[i].PerimeterInsulationWidthDepth_m / ground[i].PeriodicPenetrationDepth_m)) * Math.Log(ground[i].PeriodicPenetrationDepth_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1.0f) +
                              Math.Exp(-1.0f * ground[i].PerimeterInsulationWidthDepth_m / ground[i].PeriodicPenetrationDepth_m) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f));
                        }
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 3) // standard version with horizontal and vertical perimeter insulation 
                        {
                            ground[i].ExteriorPeriodicConductance3_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                              ((1.0f - Math.Exp(-2.0f * ground[i].PerimeterInsulationWidthDepth_m / ground[i].PeriodicPenetrationDepth_m)) * Math.Log(ground[i].PeriodicPenetrationDepth_m / (ground[i].EqualThicknessFloor_m + ground[i].EqInsulationThicknessPerimeterInsulation_m) + 1.0f) +
                              Math.Exp(-2.0f * ground[i].PerimeterInsulationWidthDepth_m / ground[i].PeriodicPenetrationDepth_m) * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f));
                        }
                        if (ground[i].Choice_PositionOfThePerimeterInsulation == 1) // no perimeter insulation
                        {
                            ground[i].ExteriorPeriodicConductance3_W_K = 0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK *
                              Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1.0f);
                        }
                    }
                }

                if (ground[i].Choice_FloorSlabType == 4)
                {
                    // Type 4: the equivalent thickness comes from the crawl space floor U. Only
                    // the foundation-changes branch checks whether it reaches B' and, if so, uses
                    // the thick-insulation formula.
                    ground[i].EqInsulationThicknessCrawlSpace_m = ground[i].ThermalConductivity_W_mK / ground[i].U_Value_CrawlSpace_W_m2_K;
                    if (Choice_Version_FoundationChanges)
                    {
                        if (ground[i].EqInsulationThicknessCrawlSpace_m >= ground[i].CharactDimensionOfFloorSlab_m)
                        {
                            ground[i].AverageU_Value_CrawlSpace_W_m2_K = ((ground[i].ThermalConductivity_W_mK / (0.457 * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqInsulationThicknessCrawlSpace_m)) * ground[i].GroundwaterCorrectionFactor);
                        }
                        else
                        {
                            ground[i].AverageU_Value_CrawlSpace_W_m2_K = ((2f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqInsulationThicknessCrawlSpace_m) * Math.Log(Math.PI * ground[i].CharactDimensionOfFloorSlab_m / ground[i].EqInsulationThicknessCrawlSpace_m + 1f)) * ground[i].GroundwaterCorrectionFactor);
                        }
                    }
                    else
                    {
                        // Without foundation changes the logarithmic formula is used even when the
                        // thickness is at least B'.
                        ground[i].AverageU_Value_CrawlSpace_W_m2_K = ((2f * ground[i].ThermalConductivity_W_mK / (Math.PI * ground[i].CharactDimensionOfFloorSlab_m + ground[i].EqInsulationThicknessCrawlSpace_m) * Math.Log(Math.PI * ground[i].CharactDimensionOfFloorSlab_m / ground[i].EqInsulationThicknessCrawlSpace_m + 1f)) * ground[i].GroundwaterCorrectionFactor);
                    }

                    // A missing wind speed zeroes the ventilation-opening term instead of turning
                    // the whole sum into NaN.
                    if (double.IsNaN(ground[i].AverageWindVelocityAt10mHeight_intern_m_s))
                    {
                        ground[i].AverageWindVelocityAt10mHeight_intern_m_s = 0;
                    }
                    // Crawl space wall and ventilation losses per m² of floor. 2h · U / B' equals
                    // the wall area h · P times U divided by A. To that is added a ventilation
                    // term proportional to opening area, wind speed and shield factor, divided by
                    // B' · P.
                    ground[i].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K = 2 * ground[i].HeightOfCrawlSpaceWall_m * ground[i].AverageU_Value_CrawlSpaceWall_W_m2_K / ground[i].CharactDimensionOfFloorSlab_m + 1450f * ground[i].AreaOfVentilationOpeningsCrawlSpace_m2 * ground[i].AverageWindVelocityAt10mHeight_intern_m_s * ground[i].WindShieldFactor_factor / (ground[i].CharactDimensionOfFloorSlab_m * ground[i].FloorSlabPerimeter_m);

                    // The floor above is in series with the parallel crawl space paths to ground,
                    // walls and outside air.
                    ground[i].SteadyStateConductance4_W_K = ground[i].FloorSlabArea_m2 / (1f / ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K + 1f / (ground[i].AverageU_Value_CrawlSpace_W_m2_K + ground[i].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K));

                    ground[i].PhaseShift4_months = 1.5 - 0.42 * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqualThicknessFloor_m + 1);

                    // The floor U scales the sum of the ground edge term and the
                    // wall-and-ventilation term, divided by λ / δ plus both U-values.
                    ground[i].ExteriorPeriodicConductance4_W_K = (ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * (0.37 * ground[i].FloorSlabPerimeter_m * ground[i].ThermalConductivity_W_mK * Math.Log(ground[i].PeriodicPenetrationDepth_m / ground[i].EqInsulationThicknessCrawlSpace_m + 1) + ground[i].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K * ground[i].FloorSlabArea_m2)) /
                        (ground[i].ThermalConductivity_W_mK / ground[i].PeriodicPenetrationDepth_m + ground[i].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K + ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K);
                }

                // Only a NaN phase shift is replaced by the type result, so any number already
                // stored takes priority. Type 5 entries keep whatever they held.
                if (double.IsNaN(ground[i].PhaseShiftMonths))
                {
                    if (ground[i].Choice_FloorSlabType == 1)
                    {
                        ground[i].PhaseShiftMonths = ground[i].PhaseShift1_months;
                    }
                    if (ground[i].Choice_FloorSlabType == 2)
                    {
                        ground[i].PhaseShiftMonths = ground[i].PhaseShift2_months;
                    }
                    if (ground[i].Choice_FloorSlabType == 3)
                    {
                        ground[i].PhaseShiftMonths = ground[i].PhaseShift3_months;
                    }
                    if (ground[i].Choice_FloorSlabType == 4)
                    {
                        ground[i].PhaseShiftMonths = ground[i].PhaseShift4_months;
                    }
                }
                if (ground[i].Choice_FloorSlabType != 5)
                {
                    ground[i].PhaseShiftMonths = ground[i].PhaseShiftMonths;
                }

                // The total steady-state conductance adds the perimeter thermal bridge to the type
                // result; type 5 leaves it unchanged.
                if (ground[i].Choice_FloorSlabType == 1)
                {
                    ground[i].SteadyStateConductance_W_K = ground[i].SteadyStateConductance1_W_K + SteadyStateFraction_W_K;
                }
                if (ground[i].Choice_FloorSlabType == 2)
                {
                    ground[i].SteadyStateConductance_W_K = ground[i].SteadyStateConductance2_W_K + SteadyStateFraction_W_K;
                }
                if (ground[i].Choice_FloorSlabType == 3)
                {
                    ground[i].SteadyStateConductance_W_K = ground[i].SteadyStateConductance3_W_K + SteadyStateFraction_W_K;
                }
                if (ground[i].Choice_FloorSlabType == 4)
                {
                    ground[i].SteadyStateConductance_W_K = ground[i].SteadyStateConductance4_W_K + SteadyStateFraction_W_K;
                }

                // After the earlier fallback, this is NaN only when
                // H_Value_ThermalBridgePerimeter_W_K is NaN.
                if (double.IsNaN(ground[i].HarmonicFraction_W_K))
                {
                    ground[i].HarmonicFraction_W_K = 0.0f;
                }

                // The two modes cap differently. With foundation changes, the type's periodic
                // conductance is capped by the steady-state one and the harmonic fraction is added
                // afterwards. Otherwise the harmonic fraction is added first and the sum is
                // capped. Example: steady 30, periodic 35 and harmonic 5 give 35 in the first mode
                // and 30 in the second.
                if (Choice_Version_FoundationChanges)
                {
                    if (ground[i].Choice_FloorSlabType == 1)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = Math.Min(ground[i].SteadyStateConductance_W_K, ground[i].ExteriorPeriodicConductance1_W_K) + ground[i].HarmonicFraction_W_K;//8.2
                    }
                    if (ground[i].Choice_FloorSlabType == 2)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = Math.Min(ground[i].SteadyStateConductance_W_K, ground[i].ExteriorPeriodicConductance2_W_K) + ground[i].HarmonicFraction_W_K;//8.69
                    }
                    if (ground[i].Choice_FloorSlabType == 3)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = Math.Min(ground[i].SteadyStateConductance_W_K, ground[i].ExteriorPeriodicConductance3_W_K) + ground[i].HarmonicFraction_W_K;//8.156
                    }
                    if (ground[i].Choice_FloorSlabType == 4)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = Math.Min(ground[i].SteadyStateConductance_W_K, ground[i].ExteriorPeriodicConductance4_W_K) + ground[i].HarmonicFraction_W_K;//8.176
                    }
                }
                else
                {
                    if (ground[i].Choice_FloorSlabType == 1)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = ground[i].ExteriorPeriodicConductance1_W_K;
                    }
                    if (ground[i].Choice_FloorSlabType == 2)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = ground[i].ExteriorPeriodicConductance2_W_K;
                    }
                    if (ground[i].Choice_FloorSlabType == 3)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = ground[i].ExteriorPeriodicConductance3_W_K;
                    }
                    if (ground[i].Choice_FloorSlabType == 4)
                    {
                        ground[i].ExteriorPeriodicConductance_W_K = ground[i].ExteriorPeriodicConductance4_W_K;
                    }
                    ground[i].ExteriorPeriodicConductance_W_K = Math.Min(ground[i].SteadyStateConductance_W_K, ground[i].ExteriorPeriodicConductance_W_K + ground[i].HarmonicFraction_W_K);
                }

                // Example: 40 W/K and 20 - 10 K give 400 W.
                ground[i].SteadyStateHeatFlow_W = ground[i].SteadyStateConductance_W_K * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC);
                // Heating periods under 0.2 months use the factor 6 · 2 / 12 = 1, which is the
                // limit of the sine factor below as the length goes to 0, and they omit the cosine
                // of the phase shift. This applies only with foundation changes.
                if (LengthOfTheHeatingPeriod_months < 0.2 && Choice_Version_FoundationChanges)
                {
                    ground[i].PeriodicHeatFlow_W = ground[i].ExteriorPeriodicConductance_W_K * 6f * 2f / 12f * AmplitudeOfGroundSurfaceTemperature_degreesC;
                }
                else
                {
                    // 6 / (nπ) · 2 sin(πn/12) is the mean of a yearly cosine over an n-month
                    // window, and cos(πφ/6) applies the phase shift φ in months. Example: n = 6
                    // gives 2/π, about 0.64, while n = 12 gives 0.
                    ground[i].PeriodicHeatFlow_W = ground[i].ExteriorPeriodicConductance_W_K * 6f / (LengthOfTheHeatingPeriod_months * Math.PI) * 2f * Math.Sin(1f / 2f * (Math.PI / 6f) * LengthOfTheHeatingPeriod_months) * Math.Cos((Math.PI / 6f) * ground[i].PhaseShiftMonths) * AmplitudeOfGroundSurfaceTemperature_degreesC;
                };


                // Watts times n/12 of 8760 hours, divided by 1000, gives kWh. Example: 500 W over
                // 7.2 months is 500 · 7.2 · 8.76 / 12 = 2628 kWh. This runs before the NaN checks,
                // so a NaN periodic flow makes the whole loss NaN and then 0, not just the
                // periodic part.
                ground[i].HeatLossesDuringHeatingPeriod_kWh = (ground[i].SteadyStateHeatFlow_W + ground[i].PeriodicHeatFlow_W) * LengthOfTheHeatingPeriod_months * 8.76 / 12.0f;
                if (double.IsNaN(ground[i].PeriodicHeatFlow_W))
                {
                    ground[i].PeriodicHeatFlow_W = 0;
                }
                if (double.IsNaN(ground[i].HeatLossesDuringHeatingPeriod_kWh))
                {
                    ground[i].HeatLossesDuringHeatingPeriod_kWh = 0;
                }
                // constant U value correction according Chapter 8.2, generic standard components with ground contact
                if (ground[i].Choice_FloorSlabType == 1)
                {
                    groundReductionConstant_W_K = ground[i].U_Value_WallBelowGround_W_m2K * ground[i].BasementDepth_m * ground[i].FloorSlabPerimeter_m;
                }
                else
                {
                    groundReductionConstant_W_K = 0;
                }

                // Type 5 has no reduction factor. Degree hours at or below 1e-6 give 0, which
                // avoids dividing by nearly zero.
                if (ground[i].Choice_FloorSlabType == 5)
                {
                    ground[i].GroundReductionFactor = Double.NaN;
                }
                else
                {
                    if (HeatingDegreeHours_Exterior_kKh_a > 0.000001) // normal case
                    {
                        // The computed losses divided by what the reference conductance would lose
                        // over the degree hours; kWh / (W/K · kKh) is dimensionless. Example: 2628
                        // kWh, 50 W/K and 80 kKh give 0.657. Unlike the combined factor, this one
                        // is not capped at 1.
                        ground[i].GroundReductionFactor = ground[i].HeatLossesDuringHeatingPeriod_kWh / ((ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[i].FloorSlabArea_m2 + SteadyStateFraction_W_K + groundReductionConstant_W_K) * HeatingDegreeHours_Exterior_kKh_a);
                    }
                    else
                    {
                        ground[i].GroundReductionFactor = 0.0f;
                    }
                }

                if (ground[i].Choice_FloorSlabType == 1)
                {
                    groundReductionConstant_W_K = ground[i].U_Value_WallBelowGround_W_m2K * ground[i].BasementDepth_m * ground[i].FloorSlabPerimeter_m;
                }
                else
                {
                    groundReductionConstant_W_K = 0;
                }

                // ConductanceBuilding is the reference conductance of this entry. It is set for
                // every type, type 5 included, and is later summed over all entries.
                if (Choice_Version_FoundationChanges)
                {
                    ground[i].ConductanceBuilding = ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[i].FloorSlabArea_m2 + SteadyStateFraction_W_K + groundReductionConstant_W_K;
                    // The four parts of that conductance are copied into class fields; with
                    // several entries only the last entry's parts remain.
                    DebugbValue1 = ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K;
                    DebugbValue2 = ground[i].FloorSlabArea_m2;
                    DebugbValue3 = SteadyStateFraction_W_K;
                    DebugbValue4 = groundReductionConstant_W_K;

                    // initializing design ground temperature values
                    // heating case
                    ground[i].DesignGroundTemperatureForHeatingLoad_degreeC = 100f;
                    // cooling case
                    ground[i].DesignGroundTemperatureForCoolingLoad_degreeC = 0.0f;

                    // The design values were seeded with 100 °C and 0 °C, so the scans keep the
                    // lowest winter month and the highest summer month; if every summer month
                    // stays at or below 0 °C, the cooling value remains 0. The month loops run
                    // from 1 to 12, so both arrays need at least 13 elements, and index 0 is not
                    // written here.
                    if (ground[i].Choice_FloorSlabType == 5)
                    {
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii] = Double.NaN;
                        }
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii] = Double.NaN;
                        }
                        ground[i].DesignGroundTemperatureForHeatingLoad_degreeC = Double.NaN;
                        ground[i].DesignGroundTemperatureForCoolingLoad_degreeC = Double.NaN;

                    }
                    else
                    {
                        // Each month's ground temperature is the indoor temperature minus that
                        // month's ground heat flow divided by the reference conductance. Example:
                        // 20 °C inside, 10 °C ground mean, 40 W/K steady, 20 W/K periodic, 10 K
                        // amplitude, cosine 1 and 50 W/K give 20 - (400 + 200) / 50 = 8 °C.
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            // January = 0
                            ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii] = AverageIndoorTemperatureWinter_degreeC - (ground[i].SteadyStateConductance_W_K * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC) + ground[i].ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos(2.0 * Math.PI * (ii - PhaseShift_AverageSurfaceTemperature - ground[i].PhaseShiftMonths) / 12)) / ground[i].ConductanceBuilding;

                            // lowest temperature or all montly averages
                            if (ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii] < ground[i].DesignGroundTemperatureForHeatingLoad_degreeC)
                            {
                                ground[i].DesignGroundTemperatureForHeatingLoad_degreeC = ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii];
                            }
                        }


                        // Summer uses the same formula with the overheating limit as the indoor
                        // temperature. The cosine term is identical to winter, so only the steady
                        // part shifts.
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            // July = 6
                            ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii] = OverheatingLimitIndoorTemperature_Summer_degreeC - (ground[i].SteadyStateConductance_W_K * (OverheatingLimitIndoorTemperature_Summer_degreeC - AverageGroundSurfaceTemperature_degreeC) + ground[i].ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos(2.0 * Math.PI * (ii - PhaseShift_AverageSurfaceTemperature - ground[i].PhaseShiftMonths) / 12)) / ground[i].ConductanceBuilding;

                            // heatest temperature or all montly averages
                            if (ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii] > ground[i].DesignGroundTemperatureForCoolingLoad_degreeC)
                            {
                                ground[i].DesignGroundTemperatureForCoolingLoad_degreeC = ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii];
                            }
                        }
                    }
                }
                else
                {
                    // initializing design ground temperature values
                    // heating case
                    ground[i].DesignGroundTemperatureForHeatingLoad_degreeC = 100f;
                    // cooling case
                    ground[i].DesignGroundTemperatureForCoolingLoad_degreeC = 0.0f;

                    // This branch differs from the foundation-changes one in two ways: the month
                    // offset is a fixed ii - 1 instead of PhaseShift_AverageSurfaceTemperature,
                    // and the reference conductance is written out inline instead of being read
                    // from ConductanceBuilding.
                    if (ground[i].Choice_FloorSlabType == 5)
                    {
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii] = Double.NaN;
                        }
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii] = Double.NaN;
                        }
                        ground[i].DesignGroundTemperatureForHeatingLoad_degreeC = Double.NaN;

                        ground[i].DesignGroundTemperatureForCoolingLoad_degreeC = Double.NaN;
                    }
                    else
                    {
                        // Temperatures for the winter months
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            // January = 0
                            ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii] = AverageIndoorTemperatureWinter_degreeC - (ground[i].SteadyStateConductance_W_K * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC) + ground[i].ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos(2.0 * Math.PI * (ii - 1 - ground[i].PhaseShiftMonths) / 12)) / (ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[i].FloorSlabArea_m2 + SteadyStateFraction_W_K + groundReductionConstant_W_K);

                            // lowest temperature or all montly averages
                            if (ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii] < ground[i].DesignGroundTemperatureForHeatingLoad_degreeC)
                            {
                                ground[i].DesignGroundTemperatureForHeatingLoad_degreeC = ground[i].MonthlyAverageGroundTemperaturesWinter_degreeC[ii];
                            }
                        }

                        // Temperatures for the summer months
                        for (int ii = 1; ii <= 12; ii++)
                        {
                            // July = 6
                            ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii] = OverheatingLimitIndoorTemperature_Summer_degreeC - (ground[i].SteadyStateConductance_W_K * (OverheatingLimitIndoorTemperature_Summer_degreeC - AverageGroundSurfaceTemperature_degreeC) + ground[i].ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos(2.0 * Math.PI * (ii - 1 - ground[i].PhaseShiftMonths) / 12)) / (ground[i].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[i].FloorSlabArea_m2 + SteadyStateFraction_W_K + groundReductionConstant_W_K);

                            // heatest temperature or all montly averages
                            if (ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii] > ground[i].DesignGroundTemperatureForCoolingLoad_degreeC)
                            {
                                ground[i].DesignGroundTemperatureForCoolingLoad_degreeC = ground[i].MonthlyAverageGroundTemperaturesSummer_degreeC[ii];
                            }
                        }
                    }
                }
            }

            // With foundation changes the entries are combined. Steady and reference conductances
            // are summed, and the periodic conductances are added as phasors at angle πφ/6, so
            // entries that are out of phase partly cancel.
            if (Choice_Version_FoundationChanges)
            {
                double exteriorPeriodicConductance_W_K_X2 = 0;
                double exteriorPeriodicConductance_W_K_X1_sinphase = 0;
                double exteriorPeriodicConductance_W_K_X1_cosphase = 0;
                double exteriorPeriodicConductance_W_K_X3_allquad = 0;
                double exteriorPeriodicConductance_W_K_X4_combine = 0;
                double SteadyStateConductance_W_K_X = 0;

                for (int i = 0; i < ground.Count; i++)
                {
                    exteriorPeriodicConductance_W_K_X2 = exteriorPeriodicConductance_W_K_X2 + ground[i].ExteriorPeriodicConductance_W_K;
                    exteriorPeriodicConductance_W_K_X1_sinphase = exteriorPeriodicConductance_W_K_X1_sinphase + ground[i].ExteriorPeriodicConductance_W_K * Math.Sin((Math.PI / 6.0) * ground[i].PhaseShiftMonths);
                    exteriorPeriodicConductance_W_K_X1_cosphase = exteriorPeriodicConductance_W_K_X1_cosphase + ground[i].ExteriorPeriodicConductance_W_K * Math.Cos((Math.PI / 6.0) * ground[i].PhaseShiftMonths);
                    exteriorPeriodicConductance_W_K_X3_allquad = exteriorPeriodicConductance_W_K_X3_allquad + Math.Pow(ground[i].ExteriorPeriodicConductance_W_K, 2);
                    SteadyStateConductance_W_K_X = SteadyStateConductance_W_K_X + ground[i].SteadyStateConductance_W_K;
                }

                // The combined phase is atan(Σ G sin / Σ G cos), converted back to months. Atan
                // keeps it between -3 and 3 months; a cosine sum of 0 gives ±3, and both sums at 0
                // give NaN. Example: two entries of 10 W/K at 1 and 2 months give atan(13.66 /
                // 13.66) = π/4, which is 1.5 months.
                PhaseShiftMonths = 6.0 / Math.PI * Math.Atan(exteriorPeriodicConductance_W_K_X1_sinphase / exteriorPeriodicConductance_W_K_X1_cosphase);
                // Cross terms are formed for entries 0 and 1 when there are at least two, and for
                // pairs 1–2 and 2–0 only when there are exactly three. With one entry the
                // magnitude is just that entry's conductance.
                if (ground.Count >= 2)
                {
                    exteriorPeriodicConductance_W_K_X4_combine = exteriorPeriodicConductance_W_K_X4_combine + 2.0 * ground[0].ExteriorPeriodicConductance_W_K * ground[1].ExteriorPeriodicConductance_W_K * Math.Cos(Math.PI * (ground[0].PhaseShiftMonths - ground[1].PhaseShiftMonths) / 6.0);
                }
                if (ground.Count == 3)
                {
                    exteriorPeriodicConductance_W_K_X4_combine = exteriorPeriodicConductance_W_K_X4_combine + 2.0 * ground[1].ExteriorPeriodicConductance_W_K * ground[2].ExteriorPeriodicConductance_W_K * Math.Cos(Math.PI * (ground[1].PhaseShiftMonths - ground[2].PhaseShiftMonths) / 6.0);
                    exteriorPeriodicConductance_W_K_X4_combine = exteriorPeriodicConductance_W_K_X4_combine + 2.0 * ground[2].ExteriorPeriodicConductance_W_K * ground[0].ExteriorPeriodicConductance_W_K * Math.Cos(Math.PI * (ground[2].PhaseShiftMonths - ground[0].PhaseShiftMonths) / 6.0);
                }

                // Magnitude sqrt(Σ G² + 2 Σ G_i G_j cos Δ). Continuing the example: sqrt(100 + 100
                // + 200 · cos(π/6)) = sqrt(373.2), about 19.3 W/K, which is less than the plain
                // sum of 20.
                ExteriorPeriodicConductance_W_K = Math.Sqrt(exteriorPeriodicConductance_W_K_X3_allquad + exteriorPeriodicConductance_W_K_X4_combine);
                ConductanceBuilding = 0;
                // The sum includes type 5 entries. It is the divisor of the combined reduction
                // factor and of the combined monthly temperatures.
                for (int i = 0; i < ground.Count; i++)
                {
                    ConductanceBuilding = ConductanceBuilding + ground[i].ConductanceBuilding;
                }

                // Uses the sum of the per-entry total steady-state conductances.
                SteadyStateHeatFlow_W = SteadyStateConductance_W_K_X * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC);
                // The same short-period rule as per entry; no separate mode check is needed
                // because this whole block already requires foundation changes.
                if (LengthOfTheHeatingPeriod_months < 0.2)
                {
                    PeriodicHeatFlow_W = ExteriorPeriodicConductance_W_K * 6f * 2f / 12f * AmplitudeOfGroundSurfaceTemperature_degreesC;
                }
                else
                {
                    PeriodicHeatFlow_W = ExteriorPeriodicConductance_W_K * 6f / (LengthOfTheHeatingPeriod_months * Math.PI) * 2f * Math.Sin(1.0 / 2.0 * (Math.PI / 6.0) * LengthOfTheHeatingPeriod_months) * Math.Cos((Math.PI / 6.0) * PhaseShiftMonths) * AmplitudeOfGroundSurfaceTemperature_degreesC;
                }
                // Same kWh conversion as for each entry.
                HeatLossesDuringHeatingPeriod_kWh = (SteadyStateHeatFlow_W + PeriodicHeatFlow_W) * LengthOfTheHeatingPeriod_months * 8.76 / 12.0f;
                double CharactDimensionOfFloorSlab_m_X_area = 0.0;
                double CharactDimensionOfFloorSlab_m_X_perimeter = 0.0;
                bool allcrawlspace = true;
                double DesignGroundTemperatureForHeatingLoad_degreC_X;
                double DesignGroundTemperatureForCoolingLoad_degreeC_X;

                // The groundwater fields are overwritten on each pass and end with the last
                // entry's values. Area and perimeter are summed to give a combined characteristic
                // dimension.
                for (int i = 0; i < ground.Count; i++)
                {
                    DepthOfTheGroundwaterTable_m = ground[i].DepthOfTheGroundwaterTable_m;
                    GroundwaterFlowRate_m_d = ground[i].GroundwaterFlowRate_m_d;

                    CharactDimensionOfFloorSlab_m_X_area = CharactDimensionOfFloorSlab_m_X_area + ground[i].FloorSlabArea_m2;
                    CharactDimensionOfFloorSlab_m_X_perimeter = CharactDimensionOfFloorSlab_m_X_perimeter + ground[i].FloorSlabPerimeter_m;
                    // allcrawlspace stays true only when every entry is type 5, or when the list
                    // is empty.
                    if (ground[i].Choice_FloorSlabType != 5)
                    {
                        allcrawlspace = false;
                    }
                }
                // Example: 100 m² with 40 m and 50 m² with 30 m give 2 · 150 / 70, about 4.29 m.
                CharactDimensionOfFloorSlab_m = 2 * CharactDimensionOfFloorSlab_m_X_area / CharactDimensionOfFloorSlab_m_X_perimeter;

                // Capped at 1. Example: 2628 kWh, 50 W/K and 80 kKh give 0.657, while 5000 kWh
                // would give 1.25 and be capped to 1. Math.Min returns NaN when the ratio is NaN,
                // for instance 0 / 0.
                GroundReductionFactor = Math.Min(1, (HeatLossesDuringHeatingPeriod_kWh / (ConductanceBuilding * HeatingDegreeHours_Exterior_kKh_a)));

                // When all entries are type 5, the monthly and design values become NaN and the
                // method returns before the monthly formulas that divide by ConductanceBuilding.
                if (allcrawlspace)
                {
                    for (int ii = 1; ii <= 12; ii++)
                    {
                        MonthlyAverageGroundTemperaturesWinter_degreeC[ii] = Double.NaN;
                    }
                    for (int ii = 1; ii <= 12; ii++)
                    {
                        MonthlyAverageGroundTemperaturesSummer_degreeC[ii] = Double.NaN;
                    }
                    DesignGroundTemperatureForHeatingLoad_degreeC = Double.NaN;
                    DesignGroundTemperatureForCoolingLoad_degreeC = Double.NaN;
                    return; // to avoid error
                }
                else
                {
                    // initializing design ground temperature values
                    // heating case
                    DesignGroundTemperatureForHeatingLoad_degreC_X = 100.0;
                    // The class-level design values are seeded directly; the _X locals only carry
                    // the seed values.
                    DesignGroundTemperatureForHeatingLoad_degreeC = DesignGroundTemperatureForHeatingLoad_degreC_X;
                    //cooling case
                    DesignGroundTemperatureForCoolingLoad_degreeC_X = 0.0;
                    // The combined monthly temperatures use the summed steady conductance, the
                    // phasor-combined periodic conductance and phase, and the summed reference
                    // conductance, in the same per-month formula as a single entry.
                    DesignGroundTemperatureForCoolingLoad_degreeC = DesignGroundTemperatureForCoolingLoad_degreeC_X;

                    // Temperatures for the winter months
                    for (int ii = 1; ii <= 12; ii++)
                    {
                        // January = 0
                        MonthlyAverageGroundTemperaturesWinter_degreeC[ii] = AverageIndoorTemperatureWinter_degreeC - ((SteadyStateConductance_W_K_X * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC) + ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos(2.0 * Math.PI * (ii - PhaseShift_AverageSurfaceTemperature - PhaseShiftMonths) / 12))) / ConductanceBuilding;

                        // lowest temperature or all montly averages
                        if (MonthlyAverageGroundTemperaturesWinter_degreeC[ii] < DesignGroundTemperatureForHeatingLoad_degreeC)
                        {
                            DesignGroundTemperatureForHeatingLoad_degreeC = MonthlyAverageGroundTemperaturesWinter_degreeC[ii];
                        }
                    }

                    // Summer repeats the winter scan with the overheating limit and keeps the
                    // highest month.
                    for (int ii = 1; ii <= 12; ii++)
                    {
                        MonthlyAverageGroundTemperaturesSummer_degreeC[ii] = OverheatingLimitIndoorTemperature_Summer_degreeC -
                            (SteadyStateConductance_W_K_X * (OverheatingLimitIndoorTemperature_Summer_degreeC - AverageGroundSurfaceTemperature_degreeC) + ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos(2.0 * Math.PI * (ii - PhaseShift_AverageSurfaceTemperature - PhaseShiftMonths) / 12)) / ConductanceBuilding;

                        // heatest temperature or all montly averages
                        if (MonthlyAverageGroundTemperaturesSummer_degreeC[ii] > DesignGroundTemperatureForCoolingLoad_degreeC)
                        {
                            DesignGroundTemperatureForCoolingLoad_degreeC = MonthlyAverageGroundTemperaturesSummer_degreeC[ii];
                        }

                    }
                }
            }
            else
            {
                // overwrite variables that depend on Choice_verification_ground

                DepthOfTheGroundwaterTable_m = ground[choice_verification_ground].DepthOfTheGroundwaterTable_m;
                // Without foundation changes nothing is combined. The entry at
                // choice_verification_ground, which must be a valid index into ground, supplies
                // all class-level results.
                GroundwaterFlowRate_m_d = ground[choice_verification_ground].GroundwaterFlowRate_m_d;
                GroundReductionFactor = ground[choice_verification_ground].GroundReductionFactor;
                DesignGroundTemperatureForHeatingLoad_degreeC = ground[choice_verification_ground].DesignGroundTemperatureForHeatingLoad_degreeC;
                DesignGroundTemperatureForCoolingLoad_degreeC = ground[choice_verification_ground].DesignGroundTemperatureForCoolingLoad_degreeC;
                PhaseShiftMonths = ground[choice_verification_ground].PhaseShiftMonths;

                // Copies element by element from index 0, including the index the monthly loops
                // never write. Each entry's arrays must be at least as long as the class-level
                // arrays.
                for (int i = 0; i < this.MonthlyAverageGroundTemperaturesWinter_degreeC.Length; i++)
                {
                    MonthlyAverageGroundTemperaturesWinter_degreeC[i] = ground[choice_verification_ground].MonthlyAverageGroundTemperaturesWinter_degreeC[i];
                }
                for (int i = 0; i < this.MonthlyAverageGroundTemperaturesSummer_degreeC.Length; i++)
                {
                    MonthlyAverageGroundTemperaturesSummer_degreeC[i] = ground[choice_verification_ground].MonthlyAverageGroundTemperaturesSummer_degreeC[i];
                }
            }

            return;
        }
    } //End c_passive
} //End passive
