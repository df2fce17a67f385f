/*
 * Sums the summer solar gains of all windows per orientation code and derives one shading
 * reduction factor for each code, then provides the text formatting helpers for output lines.
 * calc_shadingsummer first has every window compute its summer shading from Latitude_degree. It
 * then adds six monthly results per window, and the per-window values are totalled under
 * orientation codes 0 to 4. Choice_Version picks either a ratio of gains or a ratio of areas for
 * the factor, and an orientation with no data gets 1. The ov helpers pad a label and append
 * tab-separated values, ov_xml wraps one value in an element, and outputToFile has an empty body.
 */
using System;

namespace phpp
{
    public partial class c_phpp
    {
        private void calc_shadingsummer()
        {
            //verschattungsberechnungen
            for (int i = 0; i < window.Count; i++)
            {
                // Must run before the gains below, which read each window's
                // ReductionFactors_Shading_Total_Summer.
                window[i].calc_shading_summer_intern(Latitude_degree);
            }//for

            double sun_power = 0;
            for (int y = 0; y < window.Count; y++)
            {
                sun_power = 0;
                // Adds MonthlyMethod_Result entries 3 through 8, which is six values per window.
                for (int m = 3; m < 9; m++)
                {
                    sun_power = sun_power + window[y].MonthlyMethod_Result[m];
                }
                // Shaded gain is the reduction factor times the perpendicular g value times that
                // sum; the unshaded gain and the reduced glazing area leave out one of these
                // factors each.
                window[y].SolarGain_Summer_kWh_a = window[y].ReductionFactors_Shading_Total_Summer * window[y].G_Value_prependicular * sun_power;
                window[y].SolarGainWithoutShading_Summer_kWh_a = window[y].G_Value_prependicular * sun_power;
                window[y].ShadingReducedGlazingArea_Summer_m2 = window[y].ReductionFactors_Shading_Total_Summer * window[y].GlazingArea_m2;
            }//for
            // Reset before summing because the loop only adds.
            SolarGainWindowsTotalNorth_Summer = 0.0;
            SolarGainWindowsTotalEast_Summer = 0.0;
            SolarGainWindowsTotalSouth_Summer = 0.0;
            SolarGainWindowsTotalWest_Summer = 0.0;
            SolarGainWindowsTotalHorizontal_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingNorth_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingEast_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingSouth_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingWest_Summer = 0.0;
            SolarGainWindowsTotalWithoutShadingHorizontal_Summer = 0.0;
            ShadingReducedGlazingAreaNorth_Summer_m2 = 0.0;
            ShadingReducedGlazingAreaEast_Summer_m2 = 0.0;
            ShadingReducedGlazingAreaSouth_Summer_m2 = 0.0;
            ShadingReducedGlazingAreaWest_Summer_m2 = 0.0;
            ShadingReducedGlazingAreaHorizontal_Summer_m2 = 0.0;
            for (int y = 0; y < window.Count; y++)
            {
                // Code 1 feeds the North totals, 2 East, 4 South, 3 West and 0 Horizontal; windows
                // with any other code count toward none.
                if (window[y].Orientation == 1)
                {
                    SolarGainWindowsTotalNorth_Summer = SolarGainWindowsTotalNorth_Summer + window[y].SolarGain_Summer_kWh_a;
                }
                if (window[y].Orientation == 2)
                {
                    SolarGainWindowsTotalEast_Summer = SolarGainWindowsTotalEast_Summer + window[y].SolarGain_Summer_kWh_a;
                }
                if (window[y].Orientation == 4)
                {
                    SolarGainWindowsTotalSouth_Summer = SolarGainWindowsTotalSouth_Summer + window[y].SolarGain_Summer_kWh_a;
                }
                if (window[y].Orientation == 3)
                {
                    SolarGainWindowsTotalWest_Summer = SolarGainWindowsTotalWest_Summer + window[y].SolarGain_Summer_kWh_a;
                }
                if (window[y].Orientation == 0)
                {
                    SolarGainWindowsTotalHorizontal_Summer = SolarGainWindowsTotalHorizontal_Summer + window[y].SolarGain_Summer_kWh_a;
                }
                if (window[y].Orientation == 1)
                {
                    SolarGainWindowsTotalWithoutShadingNorth_Summer = SolarGainWindowsTotalWithoutShadingNorth_Summer + window[y].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[y].Orientation == 2)
                {
                    SolarGainWindowsTotalWithoutShadingEast_Summer = SolarGainWindowsTotalWithoutShadingEast_Summer + window[y].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[y].Orientation == 4)
                {
                    SolarGainWindowsTotalWithoutShadingSouth_Summer = SolarGainWindowsTotalWithoutShadingSouth_Summer + window[y].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[y].Orientation == 3)
                {
                    SolarGainWindowsTotalWithoutShadingWest_Summer = SolarGainWindowsTotalWithoutShadingWest_Summer + window[y].SolarGainWithoutShading_Summer_kWh_a;
                }
                if (window[y].Orientation == 0)
                {
                    SolarGainWindowsTotalWithoutShadingHorizontal_Summer = SolarGainWindowsTotalWithoutShadingHorizontal_Summer + window[y].SolarGainWithoutShading_Summer_kWh_a;
                }

                if (window[y].Orientation == 1)
                {
                    ShadingReducedGlazingAreaNorth_Summer_m2 = ShadingReducedGlazingAreaNorth_Summer_m2 + window[y].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[y].Orientation == 2)
                {
                    ShadingReducedGlazingAreaEast_Summer_m2 = ShadingReducedGlazingAreaEast_Summer_m2 + window[y].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[y].Orientation == 4)
                {
                    ShadingReducedGlazingAreaSouth_Summer_m2 = ShadingReducedGlazingAreaSouth_Summer_m2 + window[y].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[y].Orientation == 3)
                {
                    ShadingReducedGlazingAreaWest_Summer_m2 = ShadingReducedGlazingAreaWest_Summer_m2 + window[y].ShadingReducedGlazingArea_Summer_m2;
                }
                if (window[y].Orientation == 0)
                {
                    ShadingReducedGlazingAreaHorizontal_Summer_m2 = ShadingReducedGlazingAreaHorizontal_Summer_m2 + window[y].ShadingReducedGlazingArea_Summer_m2;
                }
            }//for
            ReductionFactorWindowShadingNorth_Summer = Double.NaN;
            ReductionFactorWindowShadingEast_Summer = Double.NaN;
            ReductionFactorWindowShadingSouth_Summer = Double.NaN;
            ReductionFactorWindowShadingWest_Summer = Double.NaN;
            ReductionFactorWindowShadingHorizontal_Summer = Double.NaN;
            // Version 2 and above uses shaded gain over unshaded gain; older versions use reduced
            // glazing area over the GlazingArea fields.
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
            // An orientation with no windows gives 0/0 = NaN, which is replaced by 1, meaning no
            // reduction.
            if (double.IsNaN(ReductionFactorWindowShadingNorth_Summer))
            {
                ReductionFactorWindowShadingNorth_Summer = 1.0;
            }
            if (double.IsNaN(ReductionFactorWindowShadingEast_Summer))
            {
                ReductionFactorWindowShadingEast_Summer = 1.0;
            }
            if (double.IsNaN(ReductionFactorWindowShadingSouth_Summer))
            {
                ReductionFactorWindowShadingSouth_Summer = 1.0;
            }
            if (double.IsNaN(ReductionFactorWindowShadingWest_Summer))
            {
                ReductionFactorWindowShadingWest_Summer = 1.0;
            }
            if (double.IsNaN(ReductionFactorWindowShadingHorizontal_Summer))
            {
                ReductionFactorWindowShadingHorizontal_Summer = 1.0;
            }
        }

        /// <summary>
        /// Builds &lt;label&gt;value&lt;/label&gt;. The value is formatted by Convert.ToString in
        /// the current culture, and the label is inserted as given.
        /// </summary>
        private string ov_xml(string bezeichnung, double var)
        {
            string tmp;


            tmp = "<";
            tmp = tmp + bezeichnung;
            tmp = tmp + ">";
            tmp = tmp + System.Convert.ToString(var);
            tmp = tmp + "</" + bezeichnung + ">";


            return tmp;
        }
        private string ov(string bezeichnung, double var)
        {
            string tmp;

            tmp = bezeichnung;
            // Pads with spaces until the text is longer than 50, with at most 50 additions. A
            // 3-character label becomes 51 characters, an empty label ends at 50, and labels
            // longer than 50 stay as they are.
            for (int i = 0; i < 50; i++)
            {
                if (tmp.Length > 50)
                {
                    break;
                }
                tmp = tmp + " ";
            }
            // The value follows a tab, formatted in the current culture.
            tmp = tmp + "\t" + System.Convert.ToString(var);
            return (tmp);
        }
        private string ovstr(string bezeichnung, string var)
        {
            string tmp;

            tmp = bezeichnung;
            // Same padding as ov, with a string value appended unchanged.
            for (int i = 0; i < 50; i++)
            {
                if (tmp.Length > 50)
                {
                    break;
                }
                tmp = tmp + " ";
            }
            tmp = tmp + "\t" + var;
            return (tmp);
        }
        private string ovarr(string bezeichnung, double[] var)
        {
            string tmp = "";
            tmp = bezeichnung;
            for (int i = 0; i < 50; i++)
            {
                if (tmp.Length > 50)
                {
                    break;
                }
                tmp = tmp + " ";
            }
            // Each array element is appended after its own tab, so an empty array leaves only the
            // padded label.
            for (int i = 0; i < var.Length; i++)
            {
                tmp = tmp + "\t" + System.Convert.ToString(var[i]);
            }

            return (tmp);
        }
        private string ovstrFIRSTLOSS(string bezeichnung, double[] var)
        {
            string tmp = "";
            tmp = bezeichnung;
            // Starting at 1 allows only 49 spaces, so a 1-character label ends at 50 characters.
            for (int i = 1; i < 50; i++)
            {
                if (tmp.Length > 50)
                {
                    break;
                }
                tmp = tmp + " ";
            }
            // Element 0 is skipped; only elements from index 1 onward are written.
            for (int i = 1; i < var.Length; i++)
            {
                tmp = tmp + "\t" + System.Convert.ToString(var[i]);
            }
            return (tmp);
        }
        public void outputToFile()
        {

        }
    }
}
