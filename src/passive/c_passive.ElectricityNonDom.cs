/*
 * Computes the yearly electricity, non-electric and primary energy demand of a non-residential
 * building from three shared lists: lighting zones, office equipment and catering or auxiliary
 * appliance entries. Results are written back onto each list entry and then summed into
 * class-level totals. For every lighting zone, room and window geometry gives a daylight index.
 * That index is mapped to daylight classes and a control factor, which become full-load hours and
 * kWh. Equipment and appliance entries take their hours or days from the utilisation pattern whose
 * ID matches their room category. Dishwashing heat is priced only after calc_DHWdistribution,
 * calc_solarDHW and calc_PE_value have run. The totals start from the values left by
 * calc_auxelectricity and are followed by calc_PE_value_part2.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace passive
{
    public partial class c_passive
    {

        /// <summary>
        /// Every lighting zone must have an Orientation of 1 to 4, because ConstantsTQ and
        /// ConstantsTQ_Korrektur are indexed with Orientation - 1 and any other value throws
        /// IndexOutOfRangeException. TreatedFloorArea_m2 divides every specific value, so a zero
        /// area yields Infinity or NaN there.
        /// </summary>
        private void calc_electricity_nondom()
        {
            double Zuschlagsfaktor = 0.7;
            double DeltaSPref_C5 = 0.5;
            double DeltaSPref_L2 = 0.2;
            // The illuminance band choices below compare against elements 1 and 2 only, that is
            // 500 and 750 lux.
            double[] DataSetE = { 300.0, 500.0, 750.0 };
            // The two arrays are used as a pair: one illuminance band picks the same index in
            // both, giving weights A and B of the daylight supply sum. For example, below 500 lux
            // A = 0.89 and B = 0.1.
            double[] ConstantsTQ_Aubergenzone = { 0.89, 0.58, 0.26 };
            double[] ConstantsTQ_Innenzone = { 0.1, 0.4, 0.7 };
            // Indexed by Orientation - 1. The value scales the daylight index inside both
            // exponents of C_tl_pot.
            double[] ConstantsTQ = { 0.75, 0.85, 0.85, 1.0 };
            // Also indexed by Orientation - 1. It is the share of the fixed 0.7 interior value
            // that is blended with C_tl_pot in C_TL_a, so orientation 1 (share 0) uses C_tl_pot
            // alone.
            double[] ConstantsTQ_Korrektur = { 0.0, 0.2, 0.2, 0.33 };
            double VKorrekturfaktor = 0.33;
            // Replaces VKorrekturfaktor (0.33) as the absence multiplier when a zone has
            // MonitorDetector_With_Without_Check == 1, so absence removes far more operating
            // hours.
            double MinWert_fA = 0.95;
            // The nine-entry tables are read at int_utilisation (0 to 2 by illuminance) plus a row
            // offset of 0, 3 or 6 for daylight class 2, 3 or 4. LightingControl_Choice selects
            // which of the four tables is used.
            double[] RangeCTL = { 0.33, 0.3, 0.27, 0.38, 0.35, 0.32, 0.43, 0.4, 0.37 };
            double[] RangeCTLPartModif = { 0.65, 0.7, 0.73, 0.7, 0.73, 0.75, 0.73, 0.75, 0.76 };
            double[] RangeCTLAllModif = { 0.71, 0.74, 0.76, 0.77, 0.78, 0.79, 0.81, 0.81, 0.81 };
            double[] RangeCTLPartAllModif = { 0.76, 0.81, 0.83, 0.83, 0.85, 0.86, 0.87, 0.87, 0.87 };
            double phiA = 0.5235987755982988;
            // These angle terms depend only on phiA, so they are evaluated once before the zone
            // loop and shared by every zone.
            double PriveSunahngleAzimut = Math.Atan(2.0 * Math.Tan(phiA));
            double StrahlungsungleichfoermigkeitswinkelAzimutbehelf = 0.3188 - 0.1822 * Math.Sin(phiA) + 0.0773 * Math.Cos(2.0 * phiA);
            double StrahlungsungleichfoermigkeitswinkelAzimut_Waermeschutzverglasung = 0.03286 * Math.Cos(PriveSunahngleAzimut) - 0.03638 * PriveSunahngleAzimut + 0.01819 * Math.Sin(2.0 * PriveSunahngleAzimut) + 0.06714;
            // Each zone is handled on its own, and all its results go into that zone's own fields.
            foreach (c_Lighting_Zone lightingZone0 in lightingZone)
            {
                // identifying correkt room category
                int zaehlprinum = 0;
                // The first pattern whose ID_RoomCategory matches wins. With no match, zaehlprinum
                // stays 0 and the first pattern is used without any warning.
                for (int k = 0; k < utilisationPattern.Count; k++)
                {
                    if (lightingZone0.RoomCategory == utilisationPattern[k].ID_RoomCategory)
                    {
                        zaehlprinum = k;
                        break;
                    }
                }
                // This is an area-weighted mean: the four walls are weighted by 0.5, and the two
                // depth×width areas by 0.7 and 0.2. With depth 5, width 4 and height 3: walls 54
                // m², numerator 27 + 14 + 4 = 45, denominator 94, so fA ≈ 0.479. Positive
                // dimensions keep fA between 0.2 and 0.7, so the later 1 - fA is never zero.
                double fA = (lightingZone0.RoomDepth_m * lightingZone0.RoomHeight_m + (lightingZone0.RoomWidth_m * lightingZone0.RoomHeight_m)) * 2.0 * DeltaSPref_C5 + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m * Zuschlagsfaktor + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m * DeltaSPref_L2;
                fA /= (lightingZone0.RoomDepth_m * lightingZone0.RoomHeight_m + (lightingZone0.RoomWidth_m * lightingZone0.RoomHeight_m)) * 2.0 + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m;
                // Weights the wall band up to mid-window height ((lintel - parapet)/2 + parapet)
                // by 0.5 and the floor area by 0.2. The result is divided below by the same
                // weights, so it stays between 0.2 and 0.5.
                double fBcheck = ((lightingZone0.RoomDepth_m + lightingZone0.RoomWidth_m) * ((lightingZone0.LintelHeight_m - lightingZone0.ParapetHeight_m) / 2.0 + lightingZone0.ParapetHeight_m) * DeltaSPref_C5 + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m * DeltaSPref_L2);
                fBcheck /= ((lightingZone0.RoomDepth_m + lightingZone0.RoomWidth_m) * ((lightingZone0.LintelHeight_m - lightingZone0.ParapetHeight_m) / 2.0 + lightingZone0.ParapetHeight_m) + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m);
                // Uses the complementary wall band (room height minus the mid-window term, plus
                // parapet) at 0.5 and the depth×width area at 0.7. After the division this gives a
                // mean between 0.5 and 0.7.
                double fZones = ((lightingZone0.RoomDepth_m + lightingZone0.RoomWidth_m) * (lightingZone0.RoomHeight_m - (lightingZone0.LintelHeight_m - lightingZone0.ParapetHeight_m) / 2.0 + lightingZone0.ParapetHeight_m) * DeltaSPref_C5 + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m * Zuschlagsfaktor);
                fZones /= ((lightingZone0.RoomDepth_m + lightingZone0.RoomWidth_m) * (lightingZone0.RoomHeight_m - (lightingZone0.LintelHeight_m - lightingZone0.ParapetHeight_m) / 2.0 + lightingZone0.ParapetHeight_m) + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m);
                double fTermRaum = fBcheck;
                double fTermRaum2 = fZones;
                // The total surface the window area is compared with: four walls plus two
                // depth×width areas, the same denominator as fA.
                double openArea_m2 = (lightingZone0.RoomDepth_m * lightingZone0.RoomHeight_m + (lightingZone0.RoomWidth_m * lightingZone0.RoomHeight_m)) * 2 + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m + lightingZone0.RoomDepth_m * lightingZone0.RoomWidth_m;
                // Window area divided by openArea_m2 and by (1 - fA), times the two angle terms
                // weighted by fZones and fBcheck. The result is scaled by 100 and by the shading,
                // dirt, incidence, glazing-fraction and transmission factors.
                double TQ_Star_Scope = lightingZone0.WindowWidth_m * (lightingZone0.LintelHeight_m - lightingZone0.ParapetHeight_m) / openArea_m2 / (1 - fA) * (StrahlungsungleichfoermigkeitswinkelAzimutbehelf * (fZones) + StrahlungsungleichfoermigkeitswinkelAzimut_Waermeschutzverglasung * fBcheck) * 100 * ReductionFactorWindowShadingNorth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowNorth * lightingZone0.LightTransmissionGlazing;
                // Built from the same terms as TQ_Star_Scope, from which it then subtracts
                // TQ_Star_Scope. The result is added into TQ_Star_Scope_E2 further down.
                double TQ_Scope = lightingZone0.WindowWidth_m * (lightingZone0.LintelHeight_m - lightingZone0.ParapetHeight_m) / openArea_m2 / (1 - fA) * (StrahlungsungleichfoermigkeitswinkelAzimutbehelf * fTermRaum2 + StrahlungsungleichfoermigkeitswinkelAzimut_Waermeschutzverglasung * fTermRaum) * 100 * ReductionFactorWindowShadingNorth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowNorth * lightingZone0.LightTransmissionGlazing - TQ_Star_Scope;



                // Fitting factor in dependency of utilisation and walldepth
                double Reflexionsgrad_innerflaechen = 0.7;

                // The zone field set here is what every later illuminance band choice and the
                // installed power estimate read.
                lightingZone0.NominalIlluminanceLevel_Lux = utilisationPattern[zaehlprinum].IlluminationLevel_lux;

                // Capped at 1 but otherwise unbounded. For example, lintel 2.0 m and depth 5 m
                // give 1.2 × 2.5 / 5 = 0.6, while lintel 2.8 m gives 1.0. It later decides whether
                // daylight-range hours cover the whole zone (p > 0.8) or are blended.
                double Neigungsfaktor_p = Math.Min((lightingZone0.LintelHeight_m - 0.8) * 2.5 / lightingZone0.RoomDepth_m, 1);

                // Daytime hours are reduced by daylight and absence factors, while the nighttime
                // hours in FV9 are added unreduced in the full-load hour formulas.
                double hilfswert = utilisationPattern[zaehlprinum].AnnualUtilizationHoursDaytime_h_a;
                double FV9 = utilisationPattern[zaehlprinum].AnnualUtilizationHoursNighttime_h_a;
                double VK11_V10_V18 = utilisationPattern[zaehlprinum].HeightOfUtilizationLevel_1_m;

                double Wert_vA= utilisationPattern[zaehlprinum].RelativeAbsenteeism;
                double fF0_pH_FA_WG = 1;
                // Orientation 1 to 4 selects the north, east, west or south glazing fraction. Any
                // other value keeps 1.
                if(lightingZone0.Orientation == 1)
                {
                    fF0_pH_FA_WG = GlazingFractionWindowNorth;
                }
                if (lightingZone0.Orientation == 2)
                {
                    fF0_pH_FA_WG = GlazingFractionWindowEast;
                
                }
                if (lightingZone0.Orientation == 3)
                {
                    fF0_pH_FA_WG = GlazingFractionWindowWest;
                }
                if (lightingZone0.Orientation == 4)
                {
                    fF0_pH_FA_WG = GlazingFractionWindowSouth;
                }

                // The effective transmission product is stored on the zone and also reused in the
                // C_tl_pot exponents.
                double  ggTest_FV_h_ph_FA_ph_FA_WG= lightingZone0.LightTransmissionGlazing * DirtWindowKonstant * NonPerpendicularIncidentRadiation * fF0_pH_FA_WG;

                // The window height counted starts at the higher of the utilisation level and the
                // parapet. It is scaled by window width over room width and divided by room depth
                // times p. A p of 0 makes this Infinity.
                double lichtoeffnung = (lightingZone0.LintelHeight_m-(Math.Max(VK11_V10_V18, lightingZone0.ParapetHeight_m))) * lightingZone0.WindowWidth_m/ lightingZone0.RoomWidth_m / (lightingZone0.RoomDepth_m * Neigungsfaktor_p);
                // Depth is capped at 2.5 times the lintel height above the utilisation level and
                // then divided by that height. With lintel 2.5 m, level 0.8 m and depth 5 m this
                // is min(4.25, 5)/1.7 = 2.5, while Bereich_min_E4 is 5/1.7 ≈ 2.94.
                double Bereich_min_E3 = Math.Min((lightingZone0.LintelHeight_m - VK11_V10_V18) * 2.5, lightingZone0.RoomDepth_m)/(lightingZone0.LintelHeight_m- VK11_V10_V18);
                double Bereich_min_E4 = lightingZone0.RoomDepth_m / (lightingZone0.LintelHeight_m - VK11_V10_V18);
                double V4 = 1;
                // Same orientation mapping as the glazing fraction, here for the shading reduction
                // factor. Any other value keeps 1.
                if (lightingZone0.Orientation == 1)
                {
                    V4 = ReductionFactorWindowShadingNorth;
                }

                if (lightingZone0.Orientation == 2)
                {
                    V4 = ReductionFactorWindowShadingEast;

                }
                if (lightingZone0.Orientation == 3)
                {
                    V4 = ReductionFactorWindowShadingWest;
                }
                if (lightingZone0.Orientation == 4)
                {
                    V4 = ReductionFactorWindowShadingSouth;
                }


                // Uses the whole-room depth index, adds the local TQ_Scope, and carries the
                // transmission product. The E2 value below omits both.
                double TQ_Star_Scope_E2 = (4.13 + 20 * lichtoeffnung - 1.36 * Bereich_min_E4) * V4 * ggTest_FV_h_ph_FA_ph_FA_WG+ TQ_Scope;
                // For example, lichtoeffnung 0.2 and Bereich_min_E3 2.5 give 4.13 + 4 - 3.4 =
                // 4.73, times V4. With V4 = 1 this is daylight class 3.
                double TQ_Scope_E2 = (4.13 + 20 * lichtoeffnung - 1.36 * Bereich_min_E3) * V4;

                // With no windows both indices become 0. That gives daylight class 1, C_tl_pot 0
                // and fLR_ctl 0, so C_TL_a ends up 1 and daylight removes no lighting hours.
                if (lightingZone0.Windows_Used == 0)
                {
                    TQ_Scope_E2 = 0;
                    TQ_Star_Scope_E2 = 0;
                }

                // These stored values are intermediate results kept on the zone for output. The
                // calculation itself goes on with the locals.
                lightingZone0.LightingGlazingFraction = fF0_pH_FA_WG;

                lightingZone0.EffectiveLightTransmissionLevel = ggTest_FV_h_ph_FA_ph_FA_WG;
                lightingZone0.TransparenceIndex = lichtoeffnung;
                lightingZone0.RoomDepthIndexDaylightScope = Bereich_min_E3;
                lightingZone0.RoomDepthIndexWholeRoom = Bereich_min_E4;
                lightingZone0.LightingReductionFactorShading = V4;
                lightingZone0.TQ_Scope = TQ_Scope_E2;
                lightingZone0.TQ_Star_Scope = TQ_Star_Scope_E2;
                // daylight utilisation
                if (TQ_Scope_E2 < 2.0)
                {
                    // Class 1 applies below 2, and classes 2, 3 and 4 below 4, below 6, and at 6
                    // or more. A NaN index matches none of these branches and leaves both fields
                    // at their earlier values.
                    lightingZone0.DaylightUtilisation_DIN_V_18599 = getoutputstring(3, 1);
                    lightingZone0.DaylightUtilisation_Int = 1;
                }
                else if (TQ_Scope_E2 < 4.0)
                {
                    lightingZone0.DaylightUtilisation_DIN_V_18599 = getoutputstring(3, 2);
                    lightingZone0.DaylightUtilisation_Int = 2;
                }
                else if (TQ_Scope_E2 < 6.0)
                {
                    lightingZone0.DaylightUtilisation_DIN_V_18599 = getoutputstring(3, 3);
                    lightingZone0.DaylightUtilisation_Int = 3;
                }
                else if (TQ_Scope_E2 >= 6.0)
                {
                    lightingZone0.DaylightUtilisation_DIN_V_18599 = getoutputstring(3, 4);
                    lightingZone0.DaylightUtilisation_Int = 4;
                }
                // The IBP scale uses inclusive limits 1, 2 and 3. Only NaN fails every comparison
                // and reaches the fifth output code.
                if (TQ_Star_Scope_E2 <= 1.0)
                {
                    lightingZone0.DaylightUtilisation_IBP = getoutputstring(3, 1);
                }
                else if (TQ_Star_Scope_E2 <= 2.0)
                {
                    lightingZone0.DaylightUtilisation_IBP = getoutputstring(3, 2);
                }
                else if (TQ_Star_Scope_E2 <= 3.0)
                {
                    lightingZone0.DaylightUtilisation_IBP = getoutputstring(3, 3);
                }
                else if (TQ_Star_Scope_E2 > 3.0)
                {
                    lightingZone0.DaylightUtilisation_IBP = getoutputstring(3, 4);
                }
                else
                {
                    lightingZone0.DaylightUtilisation_IBP = getoutputstring(3, 5);
                }

                // The reported class follows the IBP scale. The CTL table row, however, comes from
                // DaylightUtilisation_Int, which is based on TQ_Scope_E2.
                lightingZone0.DaylightUtilisation = lightingZone0.DaylightUtilisation_IBP;

                // Potenzieller daylight supply factor CTL_PT
                double Zeitwidfsfaktoren_A = 0;
                // Below 500 lux index 0 is used, from 500 to 750 lux inclusive index 1, and above
                // 750 lux index 2. A NaN illuminance leaves the weight at 0.
                if (lightingZone0.NominalIlluminanceLevel_Lux < DataSetE[1])
                {
                    Zeitwidfsfaktoren_A = ConstantsTQ_Aubergenzone[0];
                }
                else if (lightingZone0.NominalIlluminanceLevel_Lux <= DataSetE[2])
                {
                    Zeitwidfsfaktoren_A = ConstantsTQ_Aubergenzone[1];
                }
                else if (lightingZone0.NominalIlluminanceLevel_Lux >= DataSetE[2])
                { Zeitwidfsfaktoren_A = ConstantsTQ_Aubergenzone[2]; }

                double Zeitwedfsfaktoren_B = 0;
                if (lightingZone0.NominalIlluminanceLevel_Lux < DataSetE[1])
                {
                    Zeitwedfsfaktoren_B = ConstantsTQ_Innenzone[0];
                }
                else if (lightingZone0.NominalIlluminanceLevel_Lux <= DataSetE[2])
                {
                    Zeitwedfsfaktoren_B = ConstantsTQ_Innenzone[1];
                }
                else if (lightingZone0.NominalIlluminanceLevel_Lux >= DataSetE[2])
                {
                    Zeitwedfsfaktoren_B = ConstantsTQ_Innenzone[2];
                }
                // Throws for an Orientation outside 1 to 4.
                double hilfarray_Orientierung = ConstantsTQ[lightingZone0.Orientation - 1];
                // Each term uses 2/(1+e^-x) - 1, which is 0 at x = 0 and approaches 1 for large x,
                // so C_tl_pot lies between 0 and A + B. For example, TQ 4.73, transmission 0.5,
                // factor 0.75 and below 500 lux give 0.89 × 0.869 + 0.1 × 0.417 ≈ 0.815.
                double C_tl_pot = Zeitwidfsfaktoren_A * (2.0 / (1 + Math.Exp(-1.5 * TQ_Scope_E2* ggTest_FV_h_ph_FA_ph_FA_WG * hilfarray_Orientierung)) - 1) + Zeitwedfsfaktoren_B * (2.0 / (1 + Math.Exp(-0.5 * TQ_Scope_E2 * ggTest_FV_h_ph_FA_ph_FA_WG * hilfarray_Orientierung)) - 1);
                lightingZone0.DaylightSupplyFactor_CTL =C_tl_pot;
                // CTL factor
                int int_utilisation = 0;
                // These bands break at 300 and 500 lux, not at the 500 and 750 used for the supply
                // weights, so the two band choices can disagree.
                if (lightingZone0.NominalIlluminanceLevel_Lux <= 300)
                { int_utilisation = 0; }
                else if (lightingZone0.NominalIlluminanceLevel_Lux <= 500)
                {
                    int_utilisation = 1;
                }
                else
                {
                    int_utilisation = 2;
                }

                int E5Laengenbereich_int = 0;
                // Daylight class 2, 3 and 4 map to row offsets 0, 3 and 6. Class 1, or an unset
                // class, gives -1, which means no daylight-dependent reduction (fLR_ctl 0).
                if (lightingZone0.DaylightUtilisation_Int == 2)
                {
                    E5Laengenbereich_int = 0;
                }
                else if (lightingZone0.DaylightUtilisation_Int == 3)
                {
                    E5Laengenbereich_int = 3;
                }
                else if (lightingZone0.DaylightUtilisation_Int == 4)
                { E5Laengenbereich_int = 6; }
                else { E5Laengenbereich_int = -1; }

                double fLR_ctl;
                if (E5Laengenbereich_int >= 0)
                {
                    // Choices 1 to 3 pick their own table, and any other value, including 0, falls
                    // to RangeCTLPartAllModif. For example, class 3, 500 lux and choice 1 give
                    // index 1 + 3 = 4, so RangeCTL[4] = 0.35.
                    if (lightingZone0.LightingControl_Choice == 1)
                    {
                        fLR_ctl = RangeCTL[int_utilisation + E5Laengenbereich_int];
                    }
                    else if (lightingZone0.LightingControl_Choice == 2)
                    {
                        fLR_ctl = RangeCTLPartModif[int_utilisation + E5Laengenbereich_int];
                    }
                    else if (lightingZone0.LightingControl_Choice == 3)
                    {
                        fLR_ctl = RangeCTLAllModif[int_utilisation + E5Laengenbereich_int];
                    }
                    else
                    {
                        fLR_ctl = RangeCTLPartAllModif[int_utilisation + E5Laengenbereich_int];
                    }
                }
                else
                {
                    fLR_ctl = 0;
                }

                lightingZone0.LightingFactor_CTL = fLR_ctl;

                double VKorrekturfaktor_Orientierung = ConstantsTQ_Korrektur[lightingZone0.Orientation - 1];
                // The share of hours that still need electric light. For orientation 1 (share 0),
                // C_tl_pot 0.815 and fLR_ctl 0.35 give 1 - 0.285 ≈ 0.715. Orientation 2 (share
                // 0.2) gives 1 - (0.652 + 0.14) × 0.35 ≈ 0.723.
                double C_TL_a = 1 - ((1 - VKorrekturfaktor_Orientierung) * C_tl_pot + VKorrekturfaktor_Orientierung * Reflexionsgrad_innerflaechen) * fLR_ctl;

                // For example, relative absence 0.3 leaves 1 - 0.3 × 0.33 = 0.901 of the daytime
                // hours, or 1 - 0.3 × 0.95 = 0.715 when the detector flag is 1.
                double Wert_864864 = 1 - Wert_vA * VKorrekturfaktor;
                if (lightingZone0.MonitorDetector_With_Without_Check == 1)
                {
                    Wert_864864 = 1 - Wert_vA * MinWert_fA;
                }

                lightingZone0.PartOperatingFactor_CTL = C_TL_a;

                // Rounded to whole tens with Math.Round's default round-half-to-even. For example,
                // 0.5 × 2500 × 0.9 + 250 = 1375 gives 137.5, which rounds to 138, so 1380 h.
                lightingZone0.FullLoadHours_DaylightRange = (Math.Round((C_TL_a * hilfswert * Wert_864864 + FV9) / 10, 0)) * 10.0;

                // The same hours without the daylight factor C_TL_a, used for the part of the zone
                // outside the daylight range.
                lightingZone0.FullLoadHours_Not_DaylightRange = Math.Round((hilfswert * Wert_864864 + FV9) / 10, 0) * 10.0;
                
                // electricity consumption
                // calculation of installed power for lightening
                if (Double.IsNaN(lightingZone0.InstalledLightningPower_UserInput_W_m2))
                {
                    // A NaN user input means no value was entered, so power is estimated from
                    // illuminance in 0.2 W/m² steps. For example, 300 lux gives (7.86 + 1.9)/0.2 =
                    // 48.8, which rounds to 49, so 9.8 W/m².
                    lightingZone0.InstalledLightningPower_W_m2 = Math.Round((lightingZone0.NominalIlluminanceLevel_Lux / 100 * 2.62 + 1.9) / 0.2, 0) * 0.2;
                }
                else
                {
                    lightingZone0.InstalledLightningPower_W_m2 = lightingZone0.InstalledLightningPower_UserInput_W_m2;
                }
                // User-entered full-load hours replace the pattern's part-use factor and all the
                // daylight hour logic.
                if (!Double.IsNaN(lightingZone0.LightingFullLoadHours_UserInput_h_a))
                {
                    lightingZone0.ElectricityDemand_kWh_a = lightingZone0.FractionOfTreatedFloorArea * lightingZone0.LightingFullLoadHours_UserInput_h_a * lightingZone0.InstalledLightningPower_W_m2 * TreatedFloorArea_m2 / 1000.0;
                }
                else if (Neigungsfaktor_p > 0.8)
                {
                    // For p > 0.8 the whole zone counts as daylight range, so only
                    // FullLoadHours_DaylightRange is used.
                    lightingZone0.ElectricityDemand_kWh_a = lightingZone0.FractionOfTreatedFloorArea * utilisationPattern[zaehlprinum].PartUseFactorOfBuildingOperatingPeriodForLighting * lightingZone0.InstalledLightningPower_W_m2 * TreatedFloorArea_m2 * (1 * lightingZone0.FullLoadHours_DaylightRange) / 1000.0;
                }
                else
                {
                    // Otherwise hours are blended by p. For example, p 0.6, 1380 and 2500 h give
                    // 0.6 × 1380 + 0.4 × 2500 = 1828 h.
                    lightingZone0.ElectricityDemand_kWh_a = lightingZone0.FractionOfTreatedFloorArea * utilisationPattern[zaehlprinum].PartUseFactorOfBuildingOperatingPeriodForLighting * lightingZone0.InstalledLightningPower_W_m2 * TreatedFloorArea_m2 * (Neigungsfaktor_p * lightingZone0.FullLoadHours_DaylightRange + (1 - Neigungsfaktor_p) * lightingZone0.FullLoadHours_Not_DaylightRange) / 1000.0;
                }
                // Only NaN is caught here: it is replaced by 0 with warning 231. An infinite
                // result stays as it is.
                if (Double.IsNaN(lightingZone0.ElectricityDemand_kWh_a))
                {
                    lightingZone0.ElectricityDemand_kWh_a = 0;
                    addwarning(231, "Error in lighting internal load calculation");
                }
                // Divides by this zone's own floor area, so a FractionOfTreatedFloorArea of 0
                // gives NaN or Infinity.
                lightingZone0.Specific_ElectricityDemand_kWh_m2a = lightingZone0.ElectricityDemand_kWh_a / (lightingZone0.FractionOfTreatedFloorArea * TreatedFloorArea_m2);
                if (Double.IsNaN(lightingZone0.LightingFullLoadHours_UserInput_h_a))
                {
                    // Hours are recovered from the specific demand. For example, 14.7 kWh/m²a ×
                    // 1000 / 9.8 W/m² = 1500 h. This folds in the part-use factor.
                    lightingZone0.FullLoadHoursOfLighting_h_a = lightingZone0.Specific_ElectricityDemand_kWh_m2a * 1000 / lightingZone0.InstalledLightningPower_W_m2;
                }
                else
                {
                    lightingZone0.FullLoadHoursOfLighting_h_a = lightingZone0.LightingFullLoadHours_UserInput_h_a;
                }
                // Lighting is priced entirely at the electricity mix primary energy factor.
                lightingZone0.PrimaryEnergyDemand_kWh_a = lightingZone0.ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            }
            // electricity consumption officeEquipment
            for (int k = 0; k < officeEquipment.Count; k++)
            {
                // Both energies are cleared first, so an entry whose ApplicationType matches no
                // branch, or that only sets full power, ends with 0 in the fields it does not
                // touch.
                officeEquipment[k].UsefulEnergy_kWh_a = 0;
                officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a = 0;
                // identifying correct room category
                int zaehlprinum = 0;
                // Same first-match lookup as for lighting, falling back to pattern 0 when no ID
                // matches.
                for (int k2 = 0; k2 < utilisationPattern.Count; k2++)
                {
                    if (officeEquipment[k].RoomCategory == utilisationPattern[k2].ID_RoomCategory)
                    {
                        zaehlprinum = k2;
                        break;
                    }
                }
                // Types 1 and 2 split the operating hours: the present share (1 - absence) runs at
                // full power and the absent share at energy-saving power.
                if (officeEquipment[k].ApplicationType == 1 || officeEquipment[k].ApplicationType == 2)
                {
                    officeEquipment[k].UtilizationHoursPerYear_h_a = utilisationPattern[zaehlprinum].AnnualUtilizationHours_h_a * utilisationPattern[zaehlprinum].PartUseFactorOfBuildingOperatingPeriodForLighting;
                    officeEquipment[k].RelativeAbsence = utilisationPattern[zaehlprinum].RelativeAbsenteeism;
                    officeEquipment[k].UsefulEnergy_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_W * officeEquipment[k].UtilizationHoursPerYear_h_a * (1 - officeEquipment[k].RelativeAbsence) / 1000.0;
                    officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_EnergySavingMode_W * officeEquipment[k].UtilizationHoursPerYear_h_a * officeEquipment[k].RelativeAbsence / 1000.0;
                }
                if (officeEquipment[k].ApplicationType == 3 || officeEquipment[k].ApplicationType == 4)
                {
                    officeEquipment[k].UtilizationHoursPerYear_h_a = utilisationPattern[zaehlprinum].AnnualUtilizationHours_h_a;
                    if (Double.IsNaN(officeEquipment[k].DurationOfUtilizationInEnergySavingMode_h_a))
                    {
                        // With no saving-mode duration entered, 90% of the hours are assumed. For
                        // example, 2500 h gives 2250 h saving and 250 h at full power.
                        officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a = Math.Round(0.9 * officeEquipment[k].UtilizationHoursPerYear_h_a, 0);
                    }
                    else
                    {
                        officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a = officeEquipment[k].DurationOfUtilizationInEnergySavingMode_h_a;
                    }
                    // When the saving hours exceed the operating hours, all operating hours are
                    // charged at saving-mode power and full power gets none.
                    if (officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a > officeEquipment[k].UtilizationHoursPerYear_h_a)
                    {
                        officeEquipment[k].UsefulEnergy_kWh_a = 0;
                        officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_EnergySavingMode_W * officeEquipment[k].UtilizationHoursPerYear_h_a / 1000.0;
                    }
                    else
                    {
                        officeEquipment[k].UsefulEnergy_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_W * (officeEquipment[k].UtilizationHoursPerYear_h_a - officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a) / 1000.0;
                        officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_EnergySavingMode_W * officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a / 1000.0;
                    }
                }
                if (officeEquipment[k].ApplicationType == 5)
                {
                    officeEquipment[k].UtilizationHoursPerYear_h_a = utilisationPattern[zaehlprinum].AnnualUtilizationHours_h_a;
                    // The saving mode covers the rest of an 8760-hour year. For example, 2500
                    // operating hours leave 6260 h.
                    officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a = 8760.0 - officeEquipment[k].UtilizationHoursPerYear_h_a;
                    officeEquipment[k].UsefulEnergy_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_W * officeEquipment[k].UtilizationHoursPerYear_h_a / 1000.0;
                    officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_EnergySavingMode_W * officeEquipment[k].UtilizationHoursPerYear_EnergySavingMode_h_a / 1000.0;
                }
                if (officeEquipment[k].ApplicationType == 6)
                {
                    // Types 6 and 7 use the UtilizationHoursPerYear_h_a already stored on the
                    // entry, since nothing in this method assigns it for them. Their saving-mode
                    // energy stays 0 from the reset.
                    officeEquipment[k].UsefulEnergy_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_W * officeEquipment[k].UtilizationHoursPerYear_h_a / 1000.0;
                }
                if (officeEquipment[k].ApplicationType == 7)
                {
                    officeEquipment[k].UsefulEnergy_kWh_a = officeEquipment[k].Check_Used * officeEquipment[k].Quantity * officeEquipment[k].PowerRating_W * officeEquipment[k].UtilizationHoursPerYear_h_a / 1000.0;
                }
            }


            for (int k = 0; k < officeEquipment.Count; k++)
            {
                // Both operating modes are priced at the electricity mix factor.
                officeEquipment[k].ElectricityDemand_kWh_a = officeEquipment[k].UsefulEnergy_kWh_a + officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a;
                officeEquipment[k].PrimaryEnergyDemand_kWh_a = officeEquipment[k].UsefulEnergy_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                officeEquipment[k].PrimaryEnergyDemand_EnergySavingMode_kWh_a = officeEquipment[k].UsefulEnergy_EnergySavingMode_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            }

            // Reset before the appliance loop because the cooking value is accumulated with +=
            // there. The clothes-drying value is only reset in this method.
            CO2_Equivalent_Cooking_kg_kWh = 0;
            CO2_Equivalent_ClothesDrying_kg_kWh = 0;


            // electricity consumption catering and other applications
            for (int k = 0; k < nonDomAuxElectricity.Count; k++)
            {
                // identifying correct zone and useful energy

                // identifying correct room category
                int zaehlprinum = 0;
                for (int k2 = 0; k2 < utilisationPattern.Count; k2++)
                {
                    if (nonDomAuxElectricity[k].RoomCategory == utilisationPattern[k2].ID_RoomCategory)
                    {
                        zaehlprinum = k2;
                        break;
                    }
                }

                // Cooking: useful energy is used flag × days × meals per day × demand per meal. It
                // is all electric when Choice_CookingWith is 1 and all non-electric otherwise.
                if (nonDomAuxElectricity[k].ApplicationType == 1)
                {
                    nonDomAuxElectricity[k].UtilizationDaysPerYear_d_a = utilisationPattern[zaehlprinum].AnnualUtilizationDays_day_a;
                    nonDomAuxElectricity[k].UsefulEnergy_kWh_a = (nonDomAuxElectricity[k].Check_Used) * (nonDomAuxElectricity[k].UtilizationDaysPerYear_d_a) * (nonDomAuxElectricity[k].NumberOfMealsPerUtilisationDay) * (nonDomAuxElectricity[k].NormDemand);
                    if (nonDomAuxElectricity[k].Choice_CookingWith == 1)
                    { nonDomAuxElectricity[k].ElectricFraction = 1; }
                    else { nonDomAuxElectricity[k].ElectricFraction = 0; }
                    nonDomAuxElectricity[k].NonElectricFraction = 1 - nonDomAuxElectricity[k].ElectricFraction;
                    nonDomAuxElectricity[k].ElectricityDemand_kWh_a = (nonDomAuxElectricity[k].UsefulEnergy_kWh_a) * (nonDomAuxElectricity[k].ElectricFraction);
                    nonDomAuxElectricity[k].NonElectricDemand_kWh_a = (nonDomAuxElectricity[k].UsefulEnergy_kWh_a) * (nonDomAuxElectricity[k].NonElectricFraction);
                    nonDomAuxElectricity[k].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[k].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    // The non-electric cooking share is priced with the natural gas factors, both
                    // for primary energy and for the CO2 sum.
                    nonDomAuxElectricity[k].PrimaryEnergyDemand2_kWh_a = nonDomAuxElectricity[k].NonElectricDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.NaturalGas;
                    CO2_Equivalent_Cooking_kg_kWh += nonDomAuxElectricity[k].NonElectricDemand_kWh_a * CO2EmissionsFactor_g_kWh.NaturalGas;
                }
                if (nonDomAuxElectricity[k].ApplicationType == 2)
                {
                    nonDomAuxElectricity[k].UtilizationDaysPerYear_d_a = utilisationPattern[zaehlprinum].AnnualUtilizationDays_day_a;
                    nonDomAuxElectricity[k].UsefulEnergy_kWh_a = nonDomAuxElectricity[k].Check_Used * nonDomAuxElectricity[k].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[k].NumberOfMealsPerUtilisationDay * nonDomAuxElectricity[k].NormDemand;
                    // Connection choice 1 splits the useful energy 55% electric and 45%
                    // non-electric, and any other choice is fully electric. Non-electric demand
                    // and primary energy for this type are set later, once the hot-water factor is
                    // known.
                    if (nonDomAuxElectricity[k].Choice_Connection == 1)
                    { nonDomAuxElectricity[k].ElectricFraction = 0.55; }
                    else { nonDomAuxElectricity[k].ElectricFraction = 1; }
                    nonDomAuxElectricity[k].NonElectricFraction = 1 - nonDomAuxElectricity[k].ElectricFraction;
                    nonDomAuxElectricity[k].ElectricityDemand_kWh_a = nonDomAuxElectricity[k].UsefulEnergy_kWh_a * nonDomAuxElectricity[k].ElectricFraction;
                }
            }
            // The non-electric dishwashing heat is summed before the hot-water distribution and
            // solar routines run.
            DHW_NonElectric_LaundryAndDish = 0;
            for (int i = 0; i < nonDomAuxElectricity.Count; i++)
            {
                if (nonDomAuxElectricity[i].ApplicationType == 2)
                {
                    DHW_NonElectric_LaundryAndDish += (nonDomAuxElectricity[i].UsefulEnergy_kWh_a) * (Additional_Reduced_Demand_Dishwashing) * (nonDomAuxElectricity[i].NonElectricFraction);
                }
            }

            calc_DHWdistribution();

            calc_solarDHW();

            // Reads BoundarySolarContribution_WithoutLaundryDish_kWh_a after calc_DHWdistribution
            // and calc_solarDHW have run, and gives a per m² value.
            NonRenewableNonElectricDHW_LaundryAndDish = DHW_NonElectric_LaundryAndDish * (1 - BoundarySolarContribution_WithoutLaundryDish_kWh_a) / TreatedFloorArea_m2;

            calc_PE_value();


            // A weighted sum of the primary energy factors of the hot-water generators. For
            // example, 0.7 boiler share × 1.1 plus 0.3 electricity share × 2.0 gives 1.37. A NaN
            // share fails its > 0 test and is skipped, and all-zero shares leave 0.
            EstimatedDHWProductionPEFactor = 0;
            if (CoveredFractionOfDHWDemand_Boiler > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_Boiler * PrimaryEnergyFactor_boiler_kWh_kWh; }
            if (CoveredFractionOfDHWDemand_Combination > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_Combination * PrimaryEnergyFactor_HPcombination_kWh_kWh; }
            if (CoveredFractionOfDHWDemand_CompactHeatPumpUnit > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_CompactHeatPumpUnit * PrimaryEnergyFactor_CompactUnit_kWh_kWh; }
            if (CoveredFractionOfDHWDemand_DistrictHeat > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_DistrictHeat * PrimaryEnergyFactor_DistrictHeat_kWh_kWh; }
            if (CoveredFractionOfDHWDemand_Electricity > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_Electricity * PrimaryEnergyFactor_kWh_kWh.Electric_Mix; }
            if (CoveredFractionOfDHWDemand_HeatPump > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_HeatPump * PrimaryEnergyFactor_kWh_kWh.Electric_Mix; }
            if (CoveredFractionOfDHWDemand_Other > 0)
            { EstimatedDHWProductionPEFactor += CoveredFractionOfDHWDemand_Other * PrimaryEnergyFactor_Other_kWh_kWh; }


            // NaN can only come from a NaN factor on a positive share, and then the electricity
            // mix factor is used instead.
            if (double.IsNaN(EstimatedDHWProductionPEFactor))
            { EstimatedDHWProductionPEFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix; }



            // A NaN input means none was entered, so 1.2 is used.
            if (double.IsNaN(MarginalPerformanceRatioDHW_Input))
            {
                MarginalPerformanceRatio_DHW = 1.2;
            }
            else
            {
                MarginalPerformanceRatio_DHW = MarginalPerformanceRatioDHW_Input;
            }
            
            for (int k = 0; k < nonDomAuxElectricity.Count; k++)
            {
                if (nonDomAuxElectricity[k].ApplicationType == 2)
                {
                    // For example, 1000 kWh useful, 0.45 non-electric, ratio 1.2 and solar
                    // fraction 0.4 give 1000 × 0.45 × Additional_Reduced_Demand_Dishwashing × 1.2
                    // × 0.6 = 324 × that factor.
                    nonDomAuxElectricity[k].NonElectricDemand_kWh_a = nonDomAuxElectricity[k].UsefulEnergy_kWh_a * nonDomAuxElectricity[k].NonElectricFraction * ((Additional_Reduced_Demand_Dishwashing * MarginalPerformanceRatio_DHW)) * (1 - EstimatedSolarFractionOfDHWProduction);
                    nonDomAuxElectricity[k].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[k].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    nonDomAuxElectricity[k].PrimaryEnergyDemand2_kWh_a = nonDomAuxElectricity[k].NonElectricDemand_kWh_a * EstimatedDHWProductionPEFactor;
                }
            }


            for (int k = 0; k < nonDomAuxElectricity.Count; k++)
            {
                // electricity demand of AppliedPhysics-1(piece) + cloth-dryer
                if (nonDomAuxElectricity[k].ApplicationType == 3)
                {
                    // Types 3 and 4 are fully electric and use the UtilizationDaysPerYear_d_a
                    // already on the entry, not the utilisation pattern.
                    // PrimaryEnergyDemand2_kWh_a is not set for them here.
                    nonDomAuxElectricity[k].ElectricFraction = 1;
                    nonDomAuxElectricity[k].NonElectricFraction = 0;
                    nonDomAuxElectricity[k].UsefulEnergy_kWh_a = nonDomAuxElectricity[k].Check_Used * nonDomAuxElectricity[k].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[k].NormDemand;
                    nonDomAuxElectricity[k].ElectricityDemand_kWh_a = nonDomAuxElectricity[k].UsefulEnergy_kWh_a;
                    nonDomAuxElectricity[k].NonElectricDemand_kWh_a = 0;
                    nonDomAuxElectricity[k].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[k].UsefulEnergy_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
                // electricity demand of utility room
                if (nonDomAuxElectricity[k].ApplicationType == 4)
                {
                    nonDomAuxElectricity[k].ElectricFraction = 1;
                    nonDomAuxElectricity[k].NonElectricFraction = 0;
                    nonDomAuxElectricity[k].UsefulEnergy_kWh_a = nonDomAuxElectricity[k].Check_Used * nonDomAuxElectricity[k].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[k].NormDemand;
                    nonDomAuxElectricity[k].ElectricityDemand_kWh_a = nonDomAuxElectricity[k].UsefulEnergy_kWh_a;
                    nonDomAuxElectricity[k].NonElectricDemand_kWh_a = 0;
                    nonDomAuxElectricity[k].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[k].UsefulEnergy_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }
            }
            // Must run before the totals, because the electricity and primary energy totals start
            // from its aux electricity results.
            calc_auxelectricity();
            // summation of total final energy demand and primary energy demand
            PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_AuxElectricity_kWh_a;

            ElectricityDemand_Total_kWh_a = ElectricityDemand_AuxElectricity_kWh_a;
            NonElectricDemand_Total_kWh_a = 0;
            PrimaryEnergyDemand_Lighting_Total_kWh_a = 0;
            PrimaryEnergyDemand_Equipment_Total_kWh_a = 0;
            PrimaryEnergyDemand_Kitchen_Other_Total_kWh_a = 0;
            FinalEnergyDemand_Lighting_kWh_a = 0;
            // Lighting adds to both the overall and the lighting-only totals.
            for (int i = 0; i < lightingZone.Count; i++)
            {
                ElectricityDemand_Total_kWh_a += lightingZone[i].ElectricityDemand_kWh_a;
                FinalEnergyDemand_Lighting_kWh_a += lightingZone[i].ElectricityDemand_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a += lightingZone[i].PrimaryEnergyDemand_kWh_a;
                PrimaryEnergyDemand_Lighting_Total_kWh_a += lightingZone[i].PrimaryEnergyDemand_kWh_a;
            }
            FinalEnergyDemand_LargeAppliances_kWh_a = 0;
            // Office equipment and appliance entries both feed
            // FinalEnergyDemand_LargeAppliances_kWh_a.
            for (int i = 0; i < officeEquipment.Count; i++)
            {
                ElectricityDemand_Total_kWh_a += officeEquipment[i].UsefulEnergy_kWh_a;
                ElectricityDemand_Total_kWh_a += officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a;
                FinalEnergyDemand_LargeAppliances_kWh_a += officeEquipment[i].UsefulEnergy_kWh_a;
                FinalEnergyDemand_LargeAppliances_kWh_a += officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a += officeEquipment[i].PrimaryEnergyDemand_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a += officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a;
                PrimaryEnergyDemand_Equipment_Total_kWh_a += officeEquipment[i].PrimaryEnergyDemand_kWh_a + officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a;
            }
            // Electricity totals get only the electric share. The primary energy electricity total
            // also adds PrimaryEnergyDemand2_kWh_a, which includes the gas-priced cooking and the
            // hot-water-priced dishwashing heat.
            for (int i = 0; i < nonDomAuxElectricity.Count; i++)
            {
                ElectricityDemand_Total_kWh_a += nonDomAuxElectricity[i].ElectricityDemand_kWh_a;
                FinalEnergyDemand_LargeAppliances_kWh_a += nonDomAuxElectricity[i].ElectricityDemand_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a += nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a += nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;
                NonElectricDemand_Total_kWh_a += nonDomAuxElectricity[i].NonElectricDemand_kWh_a;
                PrimaryEnergyDemand_Kitchen_Other_Total_kWh_a += nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a + nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;
            }

            // Only the large-appliance and lighting values are filled below. The miscellaneous
            // value is only reset.
            SourceEnergyDemand_LargeAppliances_kWh_a = 0;
            SourceEnergyDemand_Lighting_kWh_a = 0;
            SourceEnergyDemand_Miscellaneou_kWh_a = 0;

            for (int i = 0; i < nonDomAuxElectricity.Count; i++)
            {
                SourceEnergyDemand_LargeAppliances_kWh_a += nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a + nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;                
            }

            for (int i = 0; i < officeEquipment.Count; i++)
            {
                SourceEnergyDemand_LargeAppliances_kWh_a += officeEquipment[i].PrimaryEnergyDemand_kWh_a + officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a;
            }
            for (int i = 0; i < lightingZone.Count; i++)
            {
                SourceEnergyDemand_Lighting_kWh_a += lightingZone[i].PrimaryEnergyDemand_kWh_a;
            }
            // electricity and nonelectricity demand

            Specific_ElectricityDemand_Total_kWh_m2a = ElectricityDemand_Total_kWh_a / TreatedFloorArea_m2;
            // Both this value and the electricity value before it divide by TreatedFloorArea_m2,
            // so a zero area gives Infinity or NaN.
            Specific_NonElectricityDemand_Total_kWh_m2a = NonElectricDemand_Total_kWh_a / TreatedFloorArea_m2;
            Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a / TreatedFloorArea_m2;
            // Runs last so that it can use the totals and specific values computed above.
            calc_PE_value_part2();

        }
    }
}
