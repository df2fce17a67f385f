/*
 * Computes solar gains through each window with and without shading, first for the heating case
 * and then for six of the twelve monthly values as a summer case, and condenses them into one
 * reduction factor per orientation on the shared c_passive fields. calc_shading picks either the
 * monthly or the annual method for all windows at once. It writes each window's gain, unshaded
 * gain and shading-reduced glazing area, then totals them by orientation code and derives the
 * orientation factors. calc_shadingsummer repeats these steps for the summer fields but reads the
 * usemonthlyshading flag that calc_shading sets, so calc_shading has to run first.
 */
using passive;

namespace passive
{
    public partial class c_passive
    {

        /// <summary>
        /// Heating case: fills the per-window SolarGain_kWh_a, SolarGainWithoutShading_kWh_a and
        /// ShadingReducedGlazingArea_m2 values, then the fifteen orientation totals and the five
        /// ReductionFactorWindowShading fields.
        /// </summary>
        private void calc_shading()
        {

            // A single window with monthly values switches every window to the monthly method. The
            // loop only sets the flag to true and nothing here clears it, so a true value held on
            // entry stays true even when no window has monthly values.
            for (int i = 0; i < window.Count; i++)
            {
                if (window[i].monhtlyshadingvaluesavailable == true)
                {
                    usemonthlyshading = true;
                    break;
                }
            }

            //annual method:
            if (usemonthlyshading == false)
            {
                // The per-window calculation gets the latitude, the dirt constant and the version.
                // It runs for all windows before the next loop reads the total shading factor and
                // AnnualMethod_Result of each window.
                for (int i = 0; i < window.Count; i++)
                {
                    window[i].calc_shading_intern(Latitude_degree, DirtWindowKonstant, Choice_Version);
                }


                for (int i = 0; i < window.Count; i++)
                {
                    // Shaded annual gain is the total shading factor times the perpendicular
                    // g-value times the annual radiation result. For example, a factor of 0.8, a
                    // g-value of 0.5 and a result of 1000 give 0.8 × 0.5 × 1000 = 400.
                    window[i].SolarGain_kWh_a = window[i].ReductionFactorSolarRadiation_Shading_Total * window[i].G_Value_prependicular * window[i].AnnualMethod_Result;
                    // In the annual method only slot 0 of the monthly gain array is written, and
                    // it holds the whole annual gain rather than one month's share.
                    window[i].SolarGain_kWh_month[0] = window[i].SolarGain_kWh_a;
                    window[i].SolarGainWithoutShading_kWh_a = window[i].G_Value_prependicular * window[i].AnnualMethod_Result;
                    // Shading is expressed as an equivalent smaller glass area. For example, a
                    // factor of 0.8 on 2.5 m2 of glazing gives 2.0 m2.
                    window[i].ShadingReducedGlazingArea_m2 = window[i].ReductionFactorSolarRadiation_Shading_Total * window[i].GlazingArea_m2;
                }
            }
            else //monthly method
            {
                // In the monthly method, each window's total factor is not an input but is derived
                // from the ratio of its summed shaded gain to its summed unshaded gain.
                for (int i = 0; i < window.Count; i++)
                {
                    // Both sums are built with += below, so they must start at zero; without the
                    // reset a repeated call would add onto the previous result.
                    window[i].SolarGain_kWh_a = 0;
                    window[i].SolarGainWithoutShading_kWh_a = 0;

                    for (int j = 0; j < 12; j++)
                    {
                        // Each month's shaded gain multiplies that month's heating shading value,
                        // its user-defined factor, g, the month's radiation result and one
                        // additional factor that is the same for every month.
                        window[i].SolarGain_kWh_a += window[i].heatingshadingvalues[j] * window[i].heatingshadingvaluesUserDefined[j]
                            * window[i].G_Value_prependicular
                            * window[i].MonthlyMethod_Result[j]
                            * window[i].AdditionalShadingReductionFactor;
                        // The unshaded gain is the same product with all shading factors left out,
                        // so it is the reference the ratio below divides by.
                        window[i].SolarGainWithoutShading_kWh_a += window[i].G_Value_prependicular * window[i].MonthlyMethod_Result[j];
                    }

                    // For example, 300 shaded over 400 unshaded gives a factor of 0.75. If every
                    // monthly radiation result or g is zero, this is 0/0 and the window's factor
                    // and reduced area become NaN, which then enters the orientation sums.
                    window[i].ReductionFactorSolarRadiation_Shading_Total = (window[i].SolarGain_kWh_a / window[i].SolarGainWithoutShading_kWh_a);
                    window[i].ShadingReducedGlazingArea_m2 = window[i].ReductionFactorSolarRadiation_Shading_Total * window[i].GlazingArea_m2;
                }
            }


            // All fifteen totals are accumulated below and must start from zero on every call.
            SolarGainWindowsTotalNorth = 0;
            SolarGainWindowsTotalEast = 0;
            SolarGainWindowsTotalSouth = 0;
            SolarGainWindowsTotalWest = 0;
            SolarGainWinsogsTotalHorizontal = 0;
            SolarGainWindowsTotalWithoutShadingNorth = 0;
            SolarGainWindowsTotalWithoutShadingEast = 0;
            SolarGainWindowsTotalWithoutShadingSouth = 0;
            SolarGainWindowsTotalWithoutShadingWest = 0;
            SolarGainWindowsTotalWithoutShadingHorizontal = 0;
            ShadingReducedGlazingAreaNorth_m2 = 0;
            ShadingReducedGlazingAreaEast_m2 = 0;
            ShadingReducedGlazingAreaSouth_m2 = 0;
            ShadingReducedGlazingAreaWest_m2 = 0;
            ShadingReducedGlazingAreaHorizontal_m2 = 0;


            // Orientation codes are 1 north, 2 east, 3 west, 4 south and 0 horizontal. A window
            // with any other code adds to none of the totals. Each window adds its shaded gain,
            // unshaded gain and reduced area to the three totals of its orientation.
            for (int i = 0; i < window.Count; i++)
            {
                if (window[i].Orientation == 1)
                {
                    SolarGainWindowsTotalNorth = SolarGainWindowsTotalNorth + window[i].SolarGain_kWh_a;
                }
                if (window[i].Orientation == 2)
                {
                    SolarGainWindowsTotalEast = SolarGainWindowsTotalEast + window[i].SolarGain_kWh_a;
                }
                if (window[i].Orientation == 4)
                {
                    SolarGainWindowsTotalSouth = SolarGainWindowsTotalSouth + window[i].SolarGain_kWh_a;
                }
                if (window[i].Orientation == 3)
                {
                    SolarGainWindowsTotalWest = SolarGainWindowsTotalWest + window[i].SolarGain_kWh_a;
                }
                if (window[i].Orientation == 0)
                {
                    SolarGainWinsogsTotalHorizontal = SolarGainWinsogsTotalHorizontal + window[i].SolarGain_kWh_a;
                }

                if (window[i].Orientation == 1)
                {
                    SolarGainWindowsTotalWithoutShadingNorth = SolarGainWindowsTotalWithoutShadingNorth + window[i].SolarGainWithoutShading_kWh_a;
                }
                if (window[i].Orientation == 2)
                {
                    SolarGainWindowsTotalWithoutShadingEast = SolarGainWindowsTotalWithoutShadingEast + window[i].SolarGainWithoutShading_kWh_a;
                }
                if (window[i].Orientation == 4)
                {
                    SolarGainWindowsTotalWithoutShadingSouth = SolarGainWindowsTotalWithoutShadingSouth + window[i].SolarGainWithoutShading_kWh_a;
                }
                if (window[i].Orientation == 3)
                {
                    SolarGainWindowsTotalWithoutShadingWest = SolarGainWindowsTotalWithoutShadingWest + window[i].SolarGainWithoutShading_kWh_a;
                }
                if (window[i].Orientation == 0)
                {
                    SolarGainWindowsTotalWithoutShadingHorizontal = SolarGainWindowsTotalWithoutShadingHorizontal + window[i].SolarGainWithoutShading_kWh_a;
                }

                if (window[i].Orientation == 1)
                {
                    ShadingReducedGlazingAreaNorth_m2 = ShadingReducedGlazingAreaNorth_m2 + window[i].ShadingReducedGlazingArea_m2;
                }
                if (window[i].Orientation == 2)
                {
                    ShadingReducedGlazingAreaEast_m2 = ShadingReducedGlazingAreaEast_m2 + window[i].ShadingReducedGlazingArea_m2;
                }
                if (window[i].Orientation == 4)
                {
                    ShadingReducedGlazingAreaSouth_m2 = ShadingReducedGlazingAreaSouth_m2 + window[i].ShadingReducedGlazingArea_m2;
                }
                if (window[i].Orientation == 3)
                {
                    ShadingReducedGlazingAreaWest_m2 = ShadingReducedGlazingAreaWest_m2 + window[i].ShadingReducedGlazingArea_m2;
                }
                if (window[i].Orientation == 0)
                {
                    ShadingReducedGlazingAreaHorizontal_m2 = ShadingReducedGlazingAreaHorizontal_m2 + window[i].ShadingReducedGlazingArea_m2;
                }
            }

            // These NaN starting values are overwritten by whichever branch below runs.
            ReductionFactorWindowShadingNorth = double.NaN;
            ReductionFactorWindowShadingEast = double.NaN;
            ReductionFactorWindowShadingSouth = double.NaN;
            ReductionFactorWindowShadingWest = double.NaN;
            ReductionFactorWindowShadingHorizontal = double.NaN;
            // From version 2 on, the factor is weighted by radiation: the orientation's shaded
            // gain over its unshaded gain. For example, south windows with shaded gains of 300 and
            // 100 against unshaded gains of 400 and 200 give 400 / 600 ≈ 0.67.
            if (Choice_Version >= 2)
            {
                ReductionFactorWindowShadingNorth = SolarGainWindowsTotalNorth / SolarGainWindowsTotalWithoutShadingNorth;
                ReductionFactorWindowShadingEast = SolarGainWindowsTotalEast / SolarGainWindowsTotalWithoutShadingEast;
                ReductionFactorWindowShadingSouth = SolarGainWindowsTotalSouth / SolarGainWindowsTotalWithoutShadingSouth;
                ReductionFactorWindowShadingWest = SolarGainWindowsTotalWest / SolarGainWindowsTotalWithoutShadingWest;
                ReductionFactorWindowShadingHorizontal = SolarGainWinsogsTotalHorizontal / SolarGainWindowsTotalWithoutShadingHorizontal;
            }
            else
            {
                // Earlier versions weight by area: the shading-reduced area over the orientation's
                // glazing area. For example, 2.0 + 1.5 m2 over 5 m2 gives 0.7. The GlazingArea
                // fields are read here, not computed, so they must already hold current totals.
                ReductionFactorWindowShadingNorth = ShadingReducedGlazingAreaNorth_m2 / GlazingAreaNorth_m2;
                ReductionFactorWindowShadingEast = ShadingReducedGlazingAreaEast_m2 / GlazingAreaEast_m2;
                ReductionFactorWindowShadingSouth = ShadingReducedGlazingAreaSouth_m2 / GlazingAreaSouth_m2;
                ReductionFactorWindowShadingWest = ShadingReducedGlazingAreaWest_m2 / GlazingAreaWest_m2;
                ReductionFactorWindowShadingHorizontal = ShadingReducedGlazingAreaHorizontal_m2 / GlazingAreaHorizontal_m2;
            }
            // An orientation without windows divides 0 by 0 and gives NaN, while a zero
            // denominator with a nonzero numerator gives infinity. In both cases the factor falls
            // back to 1, meaning no reduction.
            if (double.IsNaN(ReductionFactorWindowShadingNorth) || double.IsInfinity(ReductionFactorWindowShadingNorth))
            {
                ReductionFactorWindowShadingNorth = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingEast) || double.IsInfinity(ReductionFactorWindowShadingEast))
            {
                ReductionFactorWindowShadingEast = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingSouth) || double.IsInfinity(ReductionFactorWindowShadingSouth))
            {
                ReductionFactorWindowShadingSouth = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingWest) || double.IsInfinity(ReductionFactorWindowShadingWest))
            {
                ReductionFactorWindowShadingWest = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingHorizontal) || double.IsInfinity(ReductionFactorWindowShadingHorizontal))
            {
                ReductionFactorWindowShadingHorizontal = 1;
            }

        } //end calc_shading()


        /// <summary>
        /// Summer case: fills the summer gain, unshaded gain and reduced-area fields per window,
        /// then the summer orientation totals and the five summer reduction factors, following the
        /// same steps as calc_shading.
        /// </summary>
        private void calc_shadingsummer()
        {

            // The flag is taken from calc_shading as it stands and is not recomputed here, so
            // calc_shading must run before this method.
            if (usemonthlyshading == false)
            {
                for (int i = 0; i < window.Count; i++)
                {
                    // The per-window summer calculation gets only the latitude. It runs for all
                    // windows before the next loop reads ReductionFactors_Shading_Total_Summer
                    // from each window.
                    window[i].calc_shading_summer_intern(Latitude_degree);
                }

                for (int i = 0; i < window.Count; i++)
                {
                    // Even in the annual method, the summer radiation comes from
                    // MonthlyMethod_Result, summed over entries 3 to 8 (six of the twelve monthly
                    // values). This sum is restarted for each window.
                    double R_monthly_total_summer = 0;

                    for (int j = 3; j < 9; j++)
                    {
                        R_monthly_total_summer += window[i].MonthlyMethod_Result[j];
                    }

                    // For example, a summer factor of 0.6, a g-value of 0.5 and summed radiation
                    // of 600 give a summer gain of 180, against an unshaded gain of 300.
                    window[i].SolarGain_Summer_kWh_a = window[i].ReductionFactors_Shading_Total_Summer * window[i].G_Value_prependicular * R_monthly_total_summer;

                    window[i].SolarGainWithoutShading_Summer_kWh_a = window[i].G_Value_prependicular * R_monthly_total_summer;
                    window[i].ShadingReducedGlazingArea_Summer_m2 = window[i].ReductionFactors_Shading_Total_Summer * window[i].GlazingArea_m2;
                }
            }
            else //monthly method
            {
                for (int i = 0; i < window.Count; i++)
                {
                    // Both summer sums are built with += below, so they are zeroed for each window
                    // first.
                    window[i].SolarGain_Summer_kWh_a = 0;
                    window[i].SolarGainWithoutShading_Summer_kWh_a = 0;

                    for (int j = 3; j < 9; j++)
                    {
                        // Each summer month uses the cooling shading values and their user-defined
                        // factors in place of the heating ones. It also multiplies in an
                        // additional summer factor and the Z factor for temporary sun protection,
                        // both applied to every month alike.
                        window[i].SolarGain_Summer_kWh_a += window[i].coolingshadingvalues[j] * window[i].coolingshadingvaluesUserDefined[j]
                            * window[i].G_Value_prependicular
                            * window[i].MonthlyMethod_Result[j]
                            * window[i].AdditionalShadingReductionFactorSummer * window[i].ReductionFactorZforTemporarySunProtection;
                        window[i].SolarGainWithoutShading_Summer_kWh_a += window[i].G_Value_prependicular * window[i].MonthlyMethod_Result[j];
                    }

                    // The window's summer factor is derived as shaded over unshaded summer gain.
                    // If the summed radiation over entries 3 to 8 is zero, this is 0/0 and the
                    // result is NaN.
                    window[i].ReductionFactors_Shading_Total_Summer = (window[i].SolarGain_Summer_kWh_a / window[i].SolarGainWithoutShading_Summer_kWh_a);
                    window[i].ShadingReducedGlazingArea_Summer_m2 = window[i].ReductionFactors_Shading_Total_Summer * window[i].GlazingArea_m2;
                }
            }

            // All fifteen summer totals are accumulated below and must start from zero on every
            // call.
            SolarGainWindowsTotalNorth_Summer = 0;
            SolarGainWindowsTotalEast_Summer = 0;
            SolarGainWindowsTotalSouth_Summer = 0;
            SolarGainWindowsTotalWest_Summer = 0;
            SolarGainWindowsTotalHorizontal_Summer = 0;
            SolarGainWindowsTotalWithoutShadingNorth_Summer = 0;
            SolarGainWindowsTotalWithoutShadingEast_Summer = 0;
            SolarGainWindowsTotalWithoutShadingSouth_Summer = 0;
            SolarGainWindowsTotalWithoutShadingWest_Summer = 0;
            SolarGainWindowsTotalWithoutShadingHorizontal_Summer = 0;
            ShadingReducedGlazingAreaNorth_Summer_m2 = 0;
            ShadingReducedGlazingAreaEast_Summer_m2 = 0;
            ShadingReducedGlazingAreaSouth_Summer_m2 = 0;
            ShadingReducedGlazingAreaWest_Summer_m2 = 0;
            ShadingReducedGlazingAreaHorizontal_Summer_m2 = 0;
            // This uses the same orientation codes as calc_shading: 1 north, 2 east, 3 west, 4
            // south, 0 horizontal. Windows with other codes are not counted.
            for (int i = 0; i < window.Count; i++)
            {
                if (window[i].Orientation == 1)
                {
                    SolarGainWindowsTotalNorth_Summer = SolarGainWindowsTotalNorth_Summer + window[i].SolarGain_Summer_kWh_a;
                }
                if (window[i].Orientation == 2)
                {
                    SolarGainWindowsTotalEast_Summer = SolarGainWindowsTotalEast_Summer + window[i].SolarGain_Summer_kWh_a;
                }
                if (window[i].Orientation == 4)
                {
                    SolarGainWindowsTotalSouth_Summer = SolarGainWindowsTotalSouth_Summer + window[i].SolarGain_Summer_kWh_a;
                }
                if (window[i].Orientation == 3)
                {
                    SolarGainWindowsTotalWest_Summer = SolarGainWindowsTotalWest_Summer + window[i].SolarGain_Summer_kWh_a;
                }
                if (window[i].Orientation == 0)
                {
                    SolarGainWindowsTotalHorizontal_Summer = SolarGainWindowsTotalHorizontal_Summer + window[i].SolarGain_Summer_kWh_a;
                }

                if (window[i].Orientation == 1)
                {
                    SolarGainWindowsTotalWithoutShadingNorth_Summer = SolarGainWindowsTotalWithoutShadingNorth_Summer + window[i].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[i].Orientation == 2)
                {
                    SolarGainWindowsTotalWithoutShadingEast_Summer = SolarGainWindowsTotalWithoutShadingEast_Summer + window[i].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[i].Orientation == 4)
                {
                    SolarGainWindowsTotalWithoutShadingSouth_Summer = SolarGainWindowsTotalWithoutShadingSouth_Summer + window[i].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[i].Orientation == 3)
                {
                    SolarGainWindowsTotalWithoutShadingWest_Summer = SolarGainWindowsTotalWithoutShadingWest_Summer + window[i].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[i].Orientation == 0)
                {
                    SolarGainWindowsTotalWithoutShadingHorizontal_Summer = SolarGainWindowsTotalWithoutShadingHorizontal_Summer + window[i].SolarGainWithoutShading_Summer_kWh_a;
                }

                if (window[i].Orientation == 1)
                {
                    ShadingReducedGlazingAreaNorth_Summer_m2 = ShadingReducedGlazingAreaNorth_Summer_m2 + window[i].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[i].Orientation == 2)
                {
                    ShadingReducedGlazingAreaEast_Summer_m2 = ShadingReducedGlazingAreaEast_Summer_m2 + window[i].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[i].Orientation == 4)
                {
                    ShadingReducedGlazingAreaSouth_Summer_m2 = ShadingReducedGlazingAreaSouth_Summer_m2 + window[i].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[i].Orientation == 3)
                {
                    ShadingReducedGlazingAreaWest_Summer_m2 = ShadingReducedGlazingAreaWest_Summer_m2 + window[i].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[i].Orientation == 0)
                {
                    ShadingReducedGlazingAreaHorizontal_Summer_m2 = ShadingReducedGlazingAreaHorizontal_Summer_m2 + window[i].ShadingReducedGlazingArea_Summer_m2;
                }
            }

            // These NaN starting values are overwritten by whichever branch below runs.
            ReductionFactorWindowShadingNorth_Summer = double.NaN;
            ReductionFactorWindowShadingEast_Summer = double.NaN;
            ReductionFactorWindowShadingSouth_Summer = double.NaN;
            ReductionFactorWindowShadingWest_Summer = double.NaN;
            ReductionFactorWindowShadingHorizontal_Summer = double.NaN;
            // From version 2 on, the summer factor is the gain ratio per orientation. Earlier
            // versions divide the summer reduced area by the same glazing-area fields that the
            // heating case uses. For example, 1.5 m2 over 5 m2 gives 0.3.
            if (Choice_Version >= 2)
            {
                ReductionFactorWindowShadingNorth_Summer = SolarGainWindowsTotalNorth_Summer / SolarGainWindowsTotalWithoutShadingNorth_Summer;
                ReductionFactorWindowShadingEast_Summer = SolarGainWindowsTotalEast_Summer / SolarGainWindowsTotalWithoutShadingEast_Summer;
                ReductionFactorWindowShadingSouth_Summer = SolarGainWindowsTotalSouth_Summer / SolarGainWindowsTotalWithoutShadingSouth_Summer;
                ReductionFactorWindowShadingWest_Summer = SolarGainWindowsTotalWest_Summer / SolarGainWindowsTotalWithoutShadingWest_Summer;
                ReductionFactorWindowShadingHorizontal_Summer = SolarGainWindowsTotalHorizontal_Summer / SolarGainWindowsTotalWithoutShadingHorizontal_Summer;
            }
            else
            {
                ReductionFactorWindowShadingNorth_Summer = ShadingReducedGlazingAreaNorth_Summer_m2 / GlazingAreaNorth_m2;
                ReductionFactorWindowShadingEast_Summer = ShadingReducedGlazingAreaEast_Summer_m2 / GlazingAreaEast_m2;
                ReductionFactorWindowShadingSouth_Summer = ShadingReducedGlazingAreaSouth_Summer_m2 / GlazingAreaSouth_m2;
                ReductionFactorWindowShadingWest_Summer = ShadingReducedGlazingAreaWest_Summer_m2 / GlazingAreaWest_m2;
                ReductionFactorWindowShadingHorizontal_Summer = ShadingReducedGlazingAreaHorizontal_Summer_m2 / GlazingAreaHorizontal_m2;
            }
            // Only NaN is replaced by 1 here, for example when an orientation has no windows and
            // the result is 0/0. An infinite ratio, from a nonzero numerator over a zero
            // denominator, is kept as it is, unlike in calc_shading.
            if (double.IsNaN(ReductionFactorWindowShadingNorth_Summer))
            {
                ReductionFactorWindowShadingNorth_Summer = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingEast_Summer))
            {
                ReductionFactorWindowShadingEast_Summer = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingSouth_Summer))
            {
                ReductionFactorWindowShadingSouth_Summer = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingWest_Summer))
            {
                ReductionFactorWindowShadingWest_Summer = 1;
            }
            if (double.IsNaN(ReductionFactorWindowShadingHorizontal_Summer))
            {
                ReductionFactorWindowShadingHorizontal_Summer = 1;
            }

        } //end calc_shadingsummer()



    }
}
