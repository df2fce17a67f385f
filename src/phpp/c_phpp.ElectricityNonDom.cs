/*
 * Computes the annual electricity demand of a non-residential building and its primary energy, in
 * three groups: lighting zones, office equipment, and kitchen and ventilation appliances. Each
 * lighting zone, equipment item and appliance entry looks up its utilisation pattern by room
 * category, then writes its intermediate factors and energy results back onto its own object.
 * Dishwashers are handled in two passes: the first sets their electric and non-electric shares,
 * and the second prices the non-electric share once the hot-water routines
 * (`calc_DHWdistribution`, `calc_solarDHW`, `calc_PE_value`) have run. Finally
 * `calc_auxelectricity` runs, the per-item results are added onto its totals, divided by the
 * treated floor area, and handed to `calc_PE_value_part2`.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace phpp
{
    /// <summary> partial class, electricity demand of non-residential buildings </summary>
    public partial class c_phpp
    {
        private void calc_electricity_nondom()
        {
            //////////////
            // Form
            /////////////
            // ArchitecturalForm
            // Lighting
            double Lightreflectance_floor = 0.7;       //Reflection
            double Lightreflectance_walls = 0.5;
            double Lightreflectance_ceiling = 0.2;
            // Only entries [1] and [2] (500 and 750 lux) serve as band limits below. They pick an
            // index 0, 1 or 2 into `LightingOfs` and `LightingOf1`, which are read in parallel.
            double[] ls_blindheight_lux = new double[] { 300.0, 500.0, 750.0 };  //blind illumination level, lux
            double[] LightingOfs = new double[] { 0.89, 0.58, 0.26 }; //luminosity level 
            double[] LightingOf1 = new double[] { 0.1, 0.4, 0.7 };
            // Indexed by `Orientation - 1`, so a zone's Orientation must be 1 to 4. Any other
            // value throws `IndexOutOfRangeException` at the lookup further down.
            double[] column_daylight_supply = new double[] { 0.75, 0.85, 0.85, 1.0 };// for occupancy, public lighting (0.75) 
            double[] column_daylight_supply2 = new double[] { 0, 0.2, 0.2, 0.33 };   // only for checking Light

            // Absence factors used in `Faktor_A1`: `LightingKs` when the presence-detector check
            // is 1, `LightingMc` otherwise.
            double LightingMc = 0.33;
            double LightingKs = 0.95;
            // Each of these four nine-entry tables is indexed by `Gruppe + Spalte`. `Gruppe` (0 to
            // 2) is the illuminance band and `Spalte` (0, 3 or 6) is the daylight class, so for
            // example 500 lux with class "medium" reads index 1 + 3 = 4.
            double[] LightingOfb = new double[] {
                0.33, 0.30, 0.27, 0.38, 0.35, 0.32, 0.43, 0.40, 0.37
            };
            double[] LightingOpd = new double[] {
                0.65, 0.70, 0.73, 0.70, 0.73, 0.75, 0.73, 0.75, 0.76
            };
            double[] LightingOpc = new double[] {
                0.71, 0.74, 0.76, 0.77, 0.78, 0.79, 0.81, 0.81, 0.81
            };
            double[] LightingOpe = new double[] {
                0.76, 0.81, 0.83, 0.83, 0.85, 0.86, 0.87, 0.87, 0.87
            };

            // The sun angle is fixed at π/6 (30°). Its projected angle is atan(2·tan 30°) ≈ 0.857
            // rad, which gives daylightWeight1 ≈ 0.3188 − 0.0911 + 0.0387 ≈ 0.266 and
            // daylightWeight2 ≈ 0.0215 − 0.0312 + 0.0180 + 0.0671 ≈ 0.075.
            double sunAngle = Math.PI / 6.0;
            double sunAngleProjected = Math.Atan(2 * Math.Tan(sunAngle));
            double daylightWeight1 = 0.3188 - 0.1822 * Math.Sin(sunAngle) + 0.0773 * Math.Cos(2 * sunAngle);
            double daylightWeight2 = 0.03286 * Math.Cos(sunAngleProjected) - 0.03638 * sunAngleProjected + 0.01819 * Math.Sin(2 * sunAngleProjected) + 0.06714;

            // Each pass fills the daylight factors, full-load hours, installed power, electricity
            // demand and primary energy of one lighting zone.
            for (int i = 0; i < this.lightingZone.Count; ++i)
            {
                // Takes the first utilisation pattern whose ID_RoomCategory matches the zone. With
                // no match it silently falls back to pattern 0, and with an empty pattern list the
                // first access below throws.
                int DefaltKey = 0;
                for (int k = 0; k < utilisationPattern.Count; ++k)
                {
                    if (lightingZone[i].RoomCategory == utilisationPattern[k].ID_RoomCategory)
                    {
                        DefaltKey = k;
                        break;
                    }
                }
                // Area-weighted mean reflectance of the whole room: walls (0.5), floor (0.7) and
                // ceiling (0.2) over the total surface. Example with D=6, W=4, H=3: (60·0.5 +
                // 24·0.7 + 24·0.2) / (60 + 48) = 51.6 / 108 ≈ 0.478.
                double calchelp2 = ((lightingZone[i].RoomDepth_m * lightingZone[i].RoomHeight_m + lightingZone[i].RoomWidth_m * lightingZone[i].RoomHeight_m) * 2.0 * Lightreflectance_walls + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_floor + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_ceiling) / ((lightingZone[i].RoomDepth_m * lightingZone[i].RoomHeight_m + lightingZone[i].RoomWidth_m * lightingZone[i].RoomHeight_m) * 2.0 + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m));
                // Mean reflectance of the ceiling plus a wall band of height (lintel − parapet)/2
                // + parapet, weighted by the areas of each.
                double calchelp1 = ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * ((lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) * Lightreflectance_walls + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_ceiling) / ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * ((lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m));
                // Mean reflectance of the floor plus a wall band of height RoomHeight − (lintel −
                // parapet)/2 + parapet, as written here, weighted by the areas of each.
                double calchelp3 = ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * (lightingZone[i].RoomHeight_m - (lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) * Lightreflectance_walls + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_floor) / ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * (lightingZone[i].RoomHeight_m - (lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m));

                double calchelp5 = ((lightingZone[i].RoomDepth_m * lightingZone[i].RoomHeight_m + lightingZone[i].RoomWidth_m * lightingZone[i].RoomHeight_m) * 2.0 * Lightreflectance_walls + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_floor + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_ceiling) / ((lightingZone[i].RoomDepth_m * lightingZone[i].RoomHeight_m + lightingZone[i].RoomWidth_m * lightingZone[i].RoomHeight_m) * 2.0 + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m));
                double calchelp4 = ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * ((lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) * Lightreflectance_walls + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_ceiling) / ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * ((lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m));
                double calchelp6 = ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * (lightingZone[i].RoomHeight_m - (lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) * Lightreflectance_walls + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) * Lightreflectance_floor) / ((lightingZone[i].RoomDepth_m + lightingZone[i].RoomWidth_m) * (lightingZone[i].RoomHeight_m - (lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / 2 + lightingZone[i].ParapetHeight_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m));

                // Total room surface: four walls, floor and ceiling. It is zero, and the division
                // below becomes infinite or NaN, if depth and width are both zero.
                double roomSurfaceArea = (lightingZone[i].RoomDepth_m * lightingZone[i].RoomHeight_m + lightingZone[i].RoomWidth_m * lightingZone[i].RoomHeight_m) * 2.0 + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m) + (lightingZone[i].RoomDepth_m * lightingZone[i].RoomWidth_m);
                // Window area over room surface, divided by (1 − mean reflectance) and scaled by
                // the two sun-angle weights and the glazing losses. It takes the north-facing
                // shading and glazing factors whatever the zone's Orientation.
                double reflectedDaylight1 = lightingZone[i].WindowWidth_m * (lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / roomSurfaceArea / (1 - calchelp2) * (daylightWeight1 * calchelp3 + daylightWeight2 * calchelp1) * 100 * ReductionFactorWindowShadingNorth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowNorth * lightingZone[i].LightTransmissionGlazing;
                double reflectedDaylight2 = lightingZone[i].WindowWidth_m * (lightingZone[i].LintelHeight_m - lightingZone[i].ParapetHeight_m) / roomSurfaceArea / (1 - calchelp5) * (daylightWeight1 * calchelp6 + daylightWeight2 * calchelp4) * 100 * ReductionFactorWindowShadingNorth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowNorth * lightingZone[i].LightTransmissionGlazing;
                double reflectedDaylightDiff = reflectedDaylight2 - reflectedDaylight1;

                //Set daylight supply
                double Lightregelfakt = 0.7;

                // Copies the pattern's required illuminance onto the zone. All the lux band
                // selections below read this stored value.
                lightingZone[i].NominalIlluminanceLevel_Lux = utilisationPattern[DefaltKey].IlluminationLevel_lux;

                double Faktor_A;//Faktor A
                double Faktor_A1;//Faktor A for check Light
                double Faktor_B;//Faktor B
                double Faktor_C;//Faktor C

                // Share of the room depth lit by daylight: (lintel − 0.8) · 2.5 / depth, capped at
                // 1. Example: lintel 2.8 m and depth 6 m give 5/6 ≈ 0.83; depth 8 m gives 0.625.
                double daylightAreaFraction = Math.Min(((lightingZone[i].LintelHeight_m - 0.8) * 2.5 / lightingZone[i].RoomDepth_m), 1);

                double hoursDaytime = utilisationPattern[DefaltKey].AnnualUtilizationHoursDaytime_h_a;
                double hoursNighttime = utilisationPattern[DefaltKey].AnnualUtilizationHoursNighttime_h_a;

                double workplaceHeight = utilisationPattern[DefaltKey].HeightOfUtilizationLevel_1_m;//Workplace height

                double relativeAbsenteeism = utilisationPattern[DefaltKey].RelativeAbsenteeism;

                // Orientation 1 to 4 selects the north, east, west or south glazing fraction. Any
                // other value keeps 1.0 here, but throws at the `column_daylight_supply` lookup
                // later.
                double glazingFraction = 1.0;
                if (lightingZone[i].Orientation == 1)
                {
                    glazingFraction = GlazingFractionWindowNorth;
                }
                if (lightingZone[i].Orientation == 2)
                {
                    glazingFraction = GlazingFractionWindowEast;
                }
                if (lightingZone[i].Orientation == 3)
                {
                    glazingFraction = GlazingFractionWindowWest;
                }
                if (lightingZone[i].Orientation == 4)
                {
                    glazingFraction = GlazingFractionWindowSouth;
                }

                // Effective light transmission: glazing transmission times dirt, non-perpendicular
                // incidence and the orientation's glazing fraction.
                double Lightning_T = lightingZone[i].LightTransmissionGlazing * DirtWindowKonstant * NonPerpendicularIncidentRadiation * glazingFraction;

                // Window area above the higher of workplace height and parapet, divided by room
                // width and by the daylit depth. A daylit fraction of zero or less (lintel at or
                // below 0.8 m) makes this infinite or negative.
                double transparencyIndex = ((lightingZone[i].LintelHeight_m - Math.Max(workplaceHeight, lightingZone[i].ParapetHeight_m)) * lightingZone[i].WindowWidth_m) / lightingZone[i].RoomWidth_m / (lightingZone[i].RoomDepth_m * daylightAreaFraction);

                // Daylit depth at workplace level, capped at 2.5 × (lintel − workplace height),
                // divided by that height difference, so the result never exceeds 2.5. Example:
                // lintel 2.8 m, workplace 0.8 m, depth 6 m gives min(5, 6)/2 = 2.5, while the
                // whole-room index below gives 6/2 = 3.
                double roomDepthIndexScope = Math.Min((lightingZone[i].LintelHeight_m - workplaceHeight) * 2.5, lightingZone[i].RoomDepth_m) / (lightingZone[i].LintelHeight_m - workplaceHeight);//Surface hemispherical outer depth in daylight measurement level / (lintel height - daylight measurement level)
                double roomDepthIndexWholeRoom = lightingZone[i].RoomDepth_m / (lightingZone[i].LintelHeight_m - workplaceHeight); //Surface hemispherical outer depth in daylight measurement level / (lintel height - daylight measurement level)

                // Orientation 1 to 4 selects the matching shading reduction factor; other values
                // keep 1.0.
                double AbminderungsfakVerschattRA = 1.0;
                if (lightingZone[i].Orientation == 1)
                {
                    AbminderungsfakVerschattRA = ReductionFactorWindowShadingNorth;
                }
                if (lightingZone[i].Orientation == 2)
                {
                    AbminderungsfakVerschattRA = ReductionFactorWindowShadingEast;
                }
                if (lightingZone[i].Orientation == 3)
                {
                    AbminderungsfakVerschattRA = ReductionFactorWindowShadingWest;
                }
                if (lightingZone[i].Orientation == 4)
                {
                    AbminderungsfakVerschattRA = ReductionFactorWindowShadingSouth;
                }

                // TQ* 
                double T_my = (4.13 + 20 * transparencyIndex - 1.36 * roomDepthIndexWholeRoom) * AbminderungsfakVerschattRA * Lightning_T + reflectedDaylightDiff;

                // TQ* for partial operating factor
                double Tq2 = (4.13 + 20 * transparencyIndex - 1.36 * roomDepthIndexScope) * AbminderungsfakVerschattRA;

                // With no usable windows both indices become 0. The zone then classifies as
                // "none", `Faktor_A` becomes 0, `Spalte` becomes −1 and `Faktor_B` becomes 0, so
                // `Faktor_C` = 1 and the full daytime hours are kept.
                if (lightingZone[i].Windows_Used == 0.0)
                {
                    Tq2 = 0.0;
                    T_my = 0.0;
                }

                // Intermediate daylight values are stored on the zone so they can be read after
                // the calculation.
                lightingZone[i].LightingGlazingFraction = glazingFraction;
                lightingZone[i].EffectiveLightTransmissionLevel = Lightning_T;
                lightingZone[i].TransparenceIndex = transparencyIndex;
                lightingZone[i].RoomDepthIndexDaylightScope = roomDepthIndexScope;
                lightingZone[i].RoomDepthIndexWholeRoom = roomDepthIndexWholeRoom;
                lightingZone[i].LightingReductionFactorShading = AbminderungsfakVerschattRA;
                lightingZone[i].TQ_Scope = Tq2;
                lightingZone[i].TQ_Star_Scope = T_my;

                // Bands on `Tq2`: below 2 is none (1), below 4 low (2), below 6 medium (3),
                // otherwise good (4). A NaN `Tq2` fails every test and leaves both fields at their
                // previous values.
                if (Tq2 < 2.0)
                {
                    lightingZone[i].DaylightUtilisation_DIN_V_18599 = "none";
                    lightingZone[i].DaylightUtilisation_Int = 1;
                }
                else if (Tq2 < 4.0)
                {
                    lightingZone[i].DaylightUtilisation_DIN_V_18599 = "low";
                    lightingZone[i].DaylightUtilisation_Int = 2;
                }
                else if (Tq2 < 6.0)
                {
                    lightingZone[i].DaylightUtilisation_DIN_V_18599 = "medium";
                    lightingZone[i].DaylightUtilisation_Int = 3;
                }
                else if (Tq2 >= 6.0)
                {
                    lightingZone[i].DaylightUtilisation_DIN_V_18599 = "good";
                    lightingZone[i].DaylightUtilisation_Int = 4;
                }

                // Bands on `T_my` with inclusive upper limits 1, 2 and 3. Only a NaN value reaches
                // "not in range".
                if (T_my <= 1.0)
                {
                    lightingZone[i].DaylightUtilisation_IBP = "none";
                }
                else if (T_my <= 2.0)
                {
                    lightingZone[i].DaylightUtilisation_IBP = "low";
                }
                else if (T_my <= 3.0)
                {
                    lightingZone[i].DaylightUtilisation_IBP = "medium";
                }
                else if (T_my > 3.0)
                {
                    lightingZone[i].DaylightUtilisation_IBP = "good";
                }
                else
                {
                    lightingZone[i].DaylightUtilisation_IBP = "not in range";
                }

                // The generic classification takes the `T_my`-based result, not the `Tq2`-based
                // one that drives `Faktor_B`.
                lightingZone[i].DaylightUtilisation = lightingZone[i].DaylightUtilisation_IBP;

                //C-factor
                double LightningOfs_Sel = 0.0;
                // Below 500 lux index 0 is used, 500 to 750 lux index 1, and above 750 lux index
                // 2. Exactly 750 lux already matches the second test.
                if (lightingZone[i].NominalIlluminanceLevel_Lux < ls_blindheight_lux[1])
                {
                    LightningOfs_Sel = LightingOfs[0];
                }
                else if (lightingZone[i].NominalIlluminanceLevel_Lux <= ls_blindheight_lux[2])
                {
                    LightningOfs_Sel = LightingOfs[1];
                }
                else if (lightingZone[i].NominalIlluminanceLevel_Lux >= ls_blindheight_lux[2])
                {
                    LightningOfs_Sel = LightingOfs[2];
                }

                // Uses the same lux bands as the selection above, so both coefficients always come
                // from the same index.
                double LightningOf1_Sel = 0.0;
                if (lightingZone[i].NominalIlluminanceLevel_Lux < ls_blindheight_lux[1])
                {
                    LightningOf1_Sel = LightingOf1[0];
                }
                else if (lightingZone[i].NominalIlluminanceLevel_Lux <= ls_blindheight_lux[2])
                {
                    LightningOf1_Sel = LightingOf1[1];
                }
                else if (lightingZone[i].NominalIlluminanceLevel_Lux >= ls_blindheight_lux[2])
                {
                    LightningOf1_Sel = LightingOf1[2];
                }

                // Orientation weight that scales the daylight term in `Faktor_A` (0.75 for
                // Orientation 1, 1.0 for 4).
                double LightningOfz = (column_daylight_supply[lightingZone[i].Orientation - 1]);
                //Faktor A *
                Faktor_A = LightningOfs_Sel * ((2.0 / (1.0 + Math.Exp(-1.5 * Tq2 * Lightning_T * LightningOfz))) - 1.0) + LightningOf1_Sel * ((2.0 / (1.0 + Math.Exp(-0.5 * Tq2 * Lightning_T * LightningOfz))) - 1.0);

                // `Faktor_A` sums two terms of the form 2/(1+e^−x) − 1, which equals tanh(x/2) and
                // lies between 0 and 1 for x ≥ 0. With x = 1.5 and x = 0.5 times Tq2·T·z, Tq2 = 0
                // gives 0, and large values approach Ofs + Of1 (for example 0.58 + 0.4 at 500
                // lux).
                lightingZone[i].DaylightSupplyFactor_CTL = Faktor_A;

                // Illuminance group for the `Faktor_B` tables. It uses inclusive limits at 300 and
                // 500 lux, unlike the Ofs/Of1 bands, so 500 lux falls in group 1 here and in band
                // 1 there.
                int Gruppe;
                if (lightingZone[i].NominalIlluminanceLevel_Lux <= 300.0)
                {
                    Gruppe = 0;
                }
                else if (lightingZone[i].NominalIlluminanceLevel_Lux <= 500.0)
                {
                    Gruppe = 1;
                }
                else
                {
                    Gruppe = 2;
                }

                // Column offset per daylight class: low 0, medium 3, good 6. Class "none" (1), or
                // any other value, gives −1 and so no table lookup.
                int Spalte;
                if (lightingZone[i].DaylightUtilisation_Int == 2)
                {
                    Spalte = 0;
                }
                else if (lightingZone[i].DaylightUtilisation_Int == 3)
                {
                    Spalte = 3;
                }
                else if (lightingZone[i].DaylightUtilisation_Int == 4)
                {
                    Spalte = 6;
                }
                else
                {
                    Spalte = -1;
                }

                // `LightingControl_Choice` 1, 2 or 3 picks `LightingOfb`, `Opd` or `Opc`, and any
                // other value picks `Ope`. Example: 500 lux, "medium", choice 2 reads
                // `LightingOpd[4]` = 0.73.
                if (Spalte >= 0)
                {
                    if (lightingZone[i].LightingControl_Choice == 1)
                    {
                        Faktor_B = LightingOfb[Gruppe + Spalte];
                    }
                    else if (lightingZone[i].LightingControl_Choice == 2)
                    {
                        Faktor_B = LightingOpd[Gruppe + Spalte];
                    }
                    else if (lightingZone[i].LightingControl_Choice == 3)
                    {
                        Faktor_B = LightingOpc[Gruppe + Spalte];
                    }
                    else
                    {
                        Faktor_B = LightingOpe[Gruppe + Spalte];
                    }
                }
                else
                {
                    Faktor_B = 0.0;
                }
                lightingZone[i].LightingFactor_CTL = Faktor_B;

                // For `Faktor_C`, the orientation weight (0, 0.2 or 0.33) blends `Faktor_A` with
                // the fixed 0.7 control factor, and the blend is scaled by `Faktor_B`. Example:
                // Orientation 1 has weight 0, so `Faktor_C` = 1 − A·B; with A = 0.5 and B = 0.73
                // that is 0.635.
                double LightingOfz_Check = column_daylight_supply2[lightingZone[i].Orientation - 1];
                Faktor_C = (1 - ((1 - LightingOfz_Check) * Faktor_A + LightingOfz_Check * Lightregelfakt) * Faktor_B);

                // Presence factor: 1 − absenteeism × 0.95 with the detector check set, else ×
                // 0.33. Example: absenteeism 0.3 gives 0.715 or 0.901.
                if (lightingZone[i].MonitorDetector_With_Without_Check == 1)
                {
                    Faktor_A1 = (1.0 - relativeAbsenteeism * LightingKs);
                }
                else
                {
                    Faktor_A1 = (1.0 - relativeAbsenteeism * LightingMc);
                }

                //Prozentuale anteilige Benutsungsstundenaend
                lightingZone[i].PartOperatingFactor_CTL = Faktor_C;

                // Daylit-area hours: daytime hours reduced by `Faktor_C` and presence, plus all
                // night hours, rounded to tens with `Math.Round`'s banker's rounding. Example:
                // 0.8·2500·0.901 + 500 = 2302 → 2300.
                lightingZone[i].FullLoadHours_DaylightRange = Math.Round((Faktor_C * hoursDaytime * Faktor_A1 + hoursNighttime) / 10) * 10;

                // The same hours without the daylight reduction, used for the part of the floor
                // beyond the daylit depth.
                lightingZone[i].FullLoadHours_Not_DaylightRange = Math.Round((hoursDaytime * Faktor_A1 + hoursNighttime) / 10) * 10;

                // NaN in the user input means "not given". The default power is (lux/100 · 2.62 +
                // 1.9) rounded to a 0.2 W/m² step, so 500 lux gives 15.0 and 300 lux gives 9.76 →
                // 9.8.
                if (double.IsNaN(lightingZone[i].InstalledLightningPower_UserInput_W_m2))
                {
                    lightingZone[i].InstalledLightningPower_W_m2 = Math.Round(((lightingZone[i].NominalIlluminanceLevel_Lux / 100) * 2.62 + 1.9) / 0.2) * 0.2;
                }
                else
                {
                    lightingZone[i].InstalledLightningPower_W_m2 = lightingZone[i].InstalledLightningPower_UserInput_W_m2;
                }

                double electricityDemand;
                // A user-given full-load hour value overrides the whole daylight model and the
                // pattern's part-use factor. W/m² × m² × h / 1000 yields kWh/a.
                if (!double.IsNaN(lightingZone[i].LightingFullLoadHours_UserInput_h_a))
                {
                    electricityDemand = lightingZone[i].FractionOfTreatedFloorArea * lightingZone[i].LightingFullLoadHours_UserInput_h_a * lightingZone[i].InstalledLightningPower_W_m2 * TreatedFloorArea_m2 / 1000;
                }
                else if (daylightAreaFraction > 0.8)
                {
                    // When more than 80 % of the depth is daylit, the whole zone area takes the
                    // daylit-area hours.
                    electricityDemand = lightingZone[i].FractionOfTreatedFloorArea * utilisationPattern[DefaltKey].PartUseFactorOfBuildingOperatingPeriodForLighting * lightingZone[i].InstalledLightningPower_W_m2 * TreatedFloorArea_m2 * (1 * lightingZone[i].FullLoadHours_DaylightRange) / 1000;//floor
                }
                else
                {
                    // Otherwise the hours are area-weighted. Example: fraction 0.625 with 2300 and
                    // 2700 h gives 0.625·2300 + 0.375·2700 = 2450 h.
                    electricityDemand = lightingZone[i].FractionOfTreatedFloorArea * utilisationPattern[DefaltKey].PartUseFactorOfBuildingOperatingPeriodForLighting * lightingZone[i].InstalledLightningPower_W_m2 * TreatedFloorArea_m2 * (daylightAreaFraction * lightingZone[i].FullLoadHours_DaylightRange + (1 - daylightAreaFraction) * lightingZone[i].FullLoadHours_Not_DaylightRange) / 1000;//floor          
                }
                lightingZone[i].ElectricityDemand_kWh_a = electricityDemand;

                // Per m² of the zone's own share of the treated floor area. A zero share or zero
                // area makes this NaN or infinite.
                lightingZone[i].Specific_ElectricityDemand_kWh_m2a = (lightingZone[i].ElectricityDemand_kWh_a) / (lightingZone[i].FractionOfTreatedFloorArea * TreatedFloorArea_m2);

                // Without user hours, the effective full-load hours are derived back from the
                // specific demand: kWh/m²a · 1000 / (W/m²).
                if (double.IsNaN(lightingZone[i].LightingFullLoadHours_UserInput_h_a))
                {
                    lightingZone[i].FullLoadHoursOfLighting_h_a = lightingZone[i].Specific_ElectricityDemand_kWh_m2a * 1000 / lightingZone[i].InstalledLightningPower_W_m2;
                }
                else
                {
                    lightingZone[i].FullLoadHoursOfLighting_h_a = lightingZone[i].LightingFullLoadHours_UserInput_h_a;
                }

                // Lighting is always priced with the electricity-mix primary energy factor.
                lightingZone[i].PrimaryEnergyDemand_kWh_a = lightingZone[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            }

            // Each equipment item gets an active and a standby energy, chosen by its
            // ApplicationType. A type that matches no branch keeps the zeros set at the start of
            // the loop.
            for (int i = 0; i < this.officeEquipment.Count; ++i)
            {
                officeEquipment[i].UsefulEnergy_kWh_a = 0.0;
                officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a = 0.0;

                // Same first-match room-category lookup as for lighting, falling back to pattern
                // 0.
                int ck = 0;
                for (int k = 0; k < this.utilisationPattern.Count; ++k)
                {
                    if (officeEquipment[i].RoomCategory == utilisationPattern[k].ID_RoomCategory)
                    {
                        ck = k;
                        break;
                    }
                }
                // Computers and servers run for the pattern's annual hours times its lighting
                // part-use factor. The absence ratio then splits those hours between active and
                // energy-saving power.
                if ((officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_COMPUTERS) || (officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_IT_SERVERS))
                {

                    officeEquipment[i].UtilizationHoursPerYear_h_a = utilisationPattern[ck].AnnualUtilizationHours_h_a * utilisationPattern[ck].PartUseFactorOfBuildingOperatingPeriodForLighting;
                    officeEquipment[i].RelativeAbsence = utilisationPattern[ck].RelativeAbsenteeism;

                    // Example: 10 units of 100 W over 2000 h with absence 0.3 give
                    // 10·100·2000·0.7/1000 = 1400 kWh/a active. `Check_Used` multiplies every
                    // result, so 0 excludes the item.
                    officeEquipment[i].UsefulEnergy_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_W * officeEquipment[i].UtilizationHoursPerYear_h_a * (1 - officeEquipment[i].RelativeAbsence) / 1000; // kWh/a
                    officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_EnergySavingMode_W * officeEquipment[i].UtilizationHoursPerYear_h_a * officeEquipment[i].RelativeAbsence / 1000;  //kWh/a


                }
                // Printers take the full annual hours. Their energy-saving hours come from user
                // input or default to 90 %, and active power covers only the remainder.
                if ((officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_PRINTERS_LASER) || (officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_PRINTERS_INKJET))
                {
                    officeEquipment[i].UtilizationHoursPerYear_h_a = utilisationPattern[ck].AnnualUtilizationHours_h_a;

                    // Default energy-saving hours: 90 % of the annual hours, rounded (2000 h gives
                    // 1800 h), leaving 200 active hours.
                    if (double.IsNaN(officeEquipment[i].DurationOfUtilizationInEnergySavingMode_h_a))
                    {
                        officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a = Math.Round(0.9 * officeEquipment[i].UtilizationHoursPerYear_h_a);
                    }
                    else
                    {
                        officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a = officeEquipment[i].DurationOfUtilizationInEnergySavingMode_h_a;
                    }

                    officeEquipment[i].UsefulEnergy_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_W * (officeEquipment[i].UtilizationHoursPerYear_h_a - officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a) / 1000;
                    officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_EnergySavingMode_W * officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a / 1000;
                }
                // Copiers and scanners are active for the pattern hours and in energy-saving mode
                // for the rest of an 8760-hour year.
                if (officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_COPIERS_SCANNERS)
                {
                    officeEquipment[i].UtilizationHoursPerYear_h_a = utilisationPattern[ck].AnnualUtilizationHours_h_a;
                    officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a = 8760 - officeEquipment[i].UtilizationHoursPerYear_h_a;
                    officeEquipment[i].UsefulEnergy_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_W * officeEquipment[i].UtilizationHoursPerYear_h_a / 1000;
                    officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_EnergySavingMode_W * officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a / 1000;
                }
                // Fax and telephone use the `UtilizationHoursPerYear_h_a` already stored on the
                // item, which this method does not set for them, and they get no energy-saving
                // share.
                if (officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_FACSIMILE)
                {
                    officeEquipment[i].UsefulEnergy_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_W * officeEquipment[i].UtilizationHoursPerYear_h_a / 1000;
                }
                if (officeEquipment[i].ApplicationType == (int)c_utilis_office_equip.EQUIPMENT.EQUIP_TELEPHONE)
                {
                    officeEquipment[i].UsefulEnergy_kWh_a = officeEquipment[i].Check_Used * officeEquipment[i].Quantity * officeEquipment[i].PowerRating_W * officeEquipment[i].UtilizationHoursPerYear_h_a / 1000;
                }

            }

            // Primary energy for both operating modes uses the electricity-mix factor. This runs
            // after all items are filled.
            for (int i = 0; i < this.officeEquipment.Count; ++i)
            {
                officeEquipment[i].PrimaryEnergyDemand_kWh_a = officeEquipment[i].UsefulEnergy_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a = officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;

            }

            // Reset before the cooking loop adds to it, so repeated runs do not accumulate.
            CO2_Equivalent_Cooking_kg_kWh = 0.0;
            CO2_Equivalent_ClothesDrying_kg_kWh = 0.0;

            // The first pass over kitchen and ventilation entries handles cooking completely and
            // sets the dishwasher shares. The dishwasher's non-electric demand is priced in the
            // later pass.
            for (int i = 0; i < this.nonDomAuxElectricity.Count; ++i)
            {
                int DefaltKey = 0;
                for (int k = 0; k < utilisationPattern.Count; ++k)
                {
                    if (nonDomAuxElectricity[i].RoomCategory == utilisationPattern[k].ID_RoomCategory)
                    {
                        DefaltKey = k;
                        break;
                    }
                }
                // Cooking energy is use flag × utilisation days × meals per day × demand per meal.
                if (nonDomAuxElectricity[i].ApplicationType == (int)c_utilis_application.APPLICATION.APP_Cooking)
                {
                    nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a = utilisationPattern[DefaltKey].AnnualUtilizationDays_day_a;

                    nonDomAuxElectricity[i].UsefulEnergy_kWh_a = nonDomAuxElectricity[i].Check_Used * nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[i].NumberOfMealsPerUtilisationDay * nonDomAuxElectricity[i].NormDemand;

                    // Cooking is all-electric or all-non-electric. The non-electric share is
                    // priced as natural gas below.
                    if (nonDomAuxElectricity[i].Choice_CookingWith == (int)c_nonDomAuxElectricity.COOKING.COOK_ELECTRIC)//Electric
                    {
                        nonDomAuxElectricity[i].ElectricFraction = 1.0;
                    }
                    else//Other
                    {
                        nonDomAuxElectricity[i].ElectricFraction = 0.0;
                    }
                    nonDomAuxElectricity[i].NonElectricFraction = 1 - nonDomAuxElectricity[i].ElectricFraction;

                    nonDomAuxElectricity[i].ElectricityDemand_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a * nonDomAuxElectricity[i].ElectricFraction;
                    nonDomAuxElectricity[i].NonElectricDemand_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a * nonDomAuxElectricity[i].NonElectricFraction;

                    nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a = nonDomAuxElectricity[i].NonElectricDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.NaturalGas;

                    // Adds the non-electric cooking energy of every cooking entry weighted by the
                    // natural-gas emissions factor.
                    CO2_Equivalent_Cooking_kg_kWh = CO2_Equivalent_Cooking_kg_kWh + nonDomAuxElectricity[i].NonElectricDemand_kWh_a * CO2EmissionsFactor_g_kWh.NaturalGas;


                }
                // Dishwashing uses the same days × meals × demand formula as cooking.
                if (nonDomAuxElectricity[i].ApplicationType == (int)c_utilis_application.APPLICATION.APP_Dishwashing)
                {
                    nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a = utilisationPattern[DefaltKey].AnnualUtilizationDays_day_a;
                    nonDomAuxElectricity[i].UsefulEnergy_kWh_a = nonDomAuxElectricity[i].Check_Used * nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[i].NumberOfMealsPerUtilisationDay * nonDomAuxElectricity[i].NormDemand;

                    if (nonDomAuxElectricity[i].Choice_Connection == (int)c_nonDomAuxElectricity.CONNECTION.CONNECT_COLD_WATER)//Cold water connection
                    {
                        // A cold-water dishwasher is counted as fully electric here. A hot-water
                        // connection heats 55 % of its energy electrically. Its non-electric
                        // share is priced later, after the DHW calculation.
                        nonDomAuxElectricity[i].ElectricFraction = 1.0;
                    }
                    else//Hot Water connection
                    {
                        nonDomAuxElectricity[i].ElectricFraction = 0.55;//Hot Water
                    }

                    nonDomAuxElectricity[i].NonElectricFraction = 1 - nonDomAuxElectricity[i].ElectricFraction;

                    // Only the electric share is fixed here. `NonElectricDemand_kWh_a` for
                    // dishwashers is set in the later pass.
                    nonDomAuxElectricity[i].ElectricityDemand_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a * nonDomAuxElectricity[i].ElectricFraction;//Assign the electricity demand to the non-electric dishwasher for primary energy calculation

                }
            }

            // Reset before summing the non-electric dishwasher energy that is passed on to the
            // hot-water calculation.
            DHW_NonElectric_LaundryAndDish = 0.0;

            for (int i = 0; i < this.nonDomAuxElectricity.Count; ++i)
            {
                if (nonDomAuxElectricity[i].ApplicationType == (int)c_utilis_application.APPLICATION.APP_Dishwashing)
                {
                    // Adds each dishwasher's non-electric share scaled by
                    // `Additional_Reduced_Demand_Dishwashing`. A cold-water machine adds nothing,
                    // because its share is 0.
                    DHW_NonElectric_LaundryAndDish = DHW_NonElectric_LaundryAndDish + nonDomAuxElectricity[i].UsefulEnergy_kWh_a * Additional_Reduced_Demand_Dishwashing * nonDomAuxElectricity[i].NonElectricFraction;

                }
            }

            // Runs after `DHW_NonElectric_LaundryAndDish` is summed; the solar contribution is
            // read right after `calc_solarDHW`.
            calc_DHWdistribution();

            calc_solarDHW();

            // Removes the solar fraction from the dishwasher hot-water energy and expresses it per
            // m² of treated floor area.
            NonRenewableNonElectricDHW_LaundryAndDish = DHW_NonElectric_LaundryAndDish * (1 - BoundarySolarContribution_WithoutLaundryDish_kWh_a) / TreatedFloorArea_m2;


            //Backup on PPE Calculation if PPE calculated after dhw calculation is not ready
            calc_PE_value();

            // --> EstimatedDHWProductionPEFactor

            //Weighted Average PE-Factor for DHW

            EstimatedDHWProductionPEFactor = 0.0;

            // Weighted primary energy factor for hot water: each positive coverage fraction times
            // its generator's factor. Example: boiler 0.6 × 1.1 plus heat pump 0.4 × 2.0 gives
            // 1.46. A NaN fraction fails its > 0 test and is skipped.
            if (CoveredFractionOfDHWDemand_Boiler > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_Boiler * PrimaryEnergyFactor_boiler_kWh_kWh;
            if (CoveredFractionOfDHWDemand_Combination > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_Combination * PrimaryEnergyFactor_HPcombination_kWh_kWh;
            if (CoveredFractionOfDHWDemand_CompactHeatPumpUnit > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_CompactHeatPumpUnit * PrimaryEnergyFactor_CompactUnit_kWh_kWh;
            if (CoveredFractionOfDHWDemand_DistrictHeat > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_DistrictHeat * PrimaryEnergyFactor_DistrictHeat_kWh_kWh;
            if (CoveredFractionOfDHWDemand_Electricity > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_Electricity * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            if (CoveredFractionOfDHWDemand_HeatPump > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_HeatPump * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            if (CoveredFractionOfDHWDemand_Other > 0.0)
                EstimatedDHWProductionPEFactor = EstimatedDHWProductionPEFactor + CoveredFractionOfDHWDemand_Other * PrimaryEnergyFactor_Other_kWh_kWh;

            // If the sum became NaN, the electricity-mix factor is used instead.
            if (double.IsNaN(EstimatedDHWProductionPEFactor))
            {
                EstimatedDHWProductionPEFactor = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            }


            //Note: MarginalPR_DHW not initialized so regular approach not possible!

            if (double.IsNaN(MarginalPerformanceRatioDHW_Input))
            {
                // NaN input means "not given" and selects 1.2.
                MarginalPerformanceRatio_DHW = 1.2;
            }
            else
            {
                MarginalPerformanceRatio_DHW = MarginalPerformanceRatioDHW_Input;
            }


            // Second pass over the same entries. Types 2, 3 and 4 are filled here, and other types
            // keep the values they already hold.
            for (int i = 0; i < this.nonDomAuxElectricity.Count; ++i)
            {

                if (nonDomAuxElectricity[i].ApplicationType == 2)
                {
                    // Non-electric energy is the useful energy times the non-electric share, the
                    // dishwashing factor, the performance ratio and the non-solar part. Example
                    // with factor 1: 1000 · 0.45 · 1.2 · 0.5 = 270 kWh/a.
                    nonDomAuxElectricity[i].NonElectricDemand_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a * nonDomAuxElectricity[i].NonElectricFraction * Additional_Reduced_Demand_Dishwashing * MarginalPerformanceRatio_DHW * (1 - EstimatedSolarFractionOfDHWProduction);

                    //ElectricityDemand_kWh_a assigned in another loop
                    nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[i].ElectricityDemand_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    // The non-electric part is priced with the weighted hot-water factor computed
                    // above, not with a fuel factor.
                    nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a = nonDomAuxElectricity[i].NonElectricDemand_kWh_a * EstimatedDHWProductionPEFactor;

                }

                // Fully electric fan: use flag × the entry's stored `UtilizationDaysPerYear_d_a` ×
                // `NormDemand`. This method sets the days only for cooking and dishwashing.
                if (nonDomAuxElectricity[i].ApplicationType == 3)// Ventilation--Electricity Supply fan constant pressure
                {
                    nonDomAuxElectricity[i].ElectricFraction = 1.0;
                    nonDomAuxElectricity[i].NonElectricFraction = 0.0;
                    nonDomAuxElectricity[i].UsefulEnergy_kWh_a = nonDomAuxElectricity[i].Check_Used * nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[i].NormDemand;
                    nonDomAuxElectricity[i].ElectricityDemand_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a;

                    nonDomAuxElectricity[i].NonElectricDemand_kWh_a = 0.0;
                    nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;

                }
                if (nonDomAuxElectricity[i].ApplicationType == 4)// Ventilation--Electricity Exhaust fan constant pressure
                {
                    nonDomAuxElectricity[i].ElectricFraction = 1.0;
                    nonDomAuxElectricity[i].NonElectricFraction = 0.0;
                    nonDomAuxElectricity[i].UsefulEnergy_kWh_a = nonDomAuxElectricity[i].Check_Used * nonDomAuxElectricity[i].UtilizationDaysPerYear_d_a * nonDomAuxElectricity[i].NormDemand;
                    nonDomAuxElectricity[i].ElectricityDemand_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a;


                    nonDomAuxElectricity[i].NonElectricDemand_kWh_a = 0.0;
                    nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a = nonDomAuxElectricity[i].UsefulEnergy_kWh_a * PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                }

                // if variable pressure was selected, it can not be calculated
                // application should not have more than 4 items in common list
                // so the if else counter is okay
            }

            // Must run before the totals below, because they start from its auxiliary electricity
            // and primary energy results.
            calc_auxelectricity();

            // The totals start from the auxiliary electricity values and then have lighting,
            // equipment and kitchen/ventilation added. The three category primary-energy totals
            // start at zero.
            PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_AuxElectricity_kWh_a;
            ElectricityDemand_Total_kWh_a = ElectricityDemand_AuxElectricity_kWh_a;
            NonElectricDemand_Total_kWh_a = 0;

            PrimaryEnergyDemand_Lighting_Total_kWh_a = 0;
            PrimaryEnergyDemand_Equipment_Total_kWh_a = 0;
            PrimaryEnergyDemand_Kitchen_Other_Total_kWh_a = 0;

            #region Lightning in Zone

            // Lighting adds its electricity and its primary energy both to the overall totals and
            // to the lighting subtotal.
            for (int i = 0; i < this.lightingZone.Count; ++i)
            {
                ElectricityDemand_Total_kWh_a = ElectricityDemand_Total_kWh_a + lightingZone[i].ElectricityDemand_kWh_a;

                PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a + lightingZone[i].PrimaryEnergyDemand_kWh_a;

                PrimaryEnergyDemand_Lighting_Total_kWh_a = PrimaryEnergyDemand_Lighting_Total_kWh_a + lightingZone[i].PrimaryEnergyDemand_kWh_a;

            }
            #endregion

            #region officeEquipment

            // Both the active and the energy-saving energy of each item are counted.
            for (int i = 0; i < this.officeEquipment.Count; ++i)
            {
                ElectricityDemand_Total_kWh_a += officeEquipment[i].UsefulEnergy_kWh_a;
                ElectricityDemand_Total_kWh_a += officeEquipment[i].UsefulEnergy_EnergySavingMode_kWh_a;

                PrimaryEnergyDemand_Electricity_Total_kWh_a += officeEquipment[i].PrimaryEnergyDemand_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a += officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a;

                PrimaryEnergyDemand_Equipment_Total_kWh_a = PrimaryEnergyDemand_Equipment_Total_kWh_a + officeEquipment[i].PrimaryEnergyDemand_kWh_a + officeEquipment[i].PrimaryEnergyDemand_EnergySavingMode_kWh_a;
            }
            #endregion

            #region nonDomAuxElectricity
            for (int i = 0; i < this.nonDomAuxElectricity.Count; ++i)
            {
                ElectricityDemand_Total_kWh_a = ElectricityDemand_Total_kWh_a + nonDomAuxElectricity[i].ElectricityDemand_kWh_a;

                // The electricity primary-energy total also takes `PrimaryEnergyDemand2_kWh_a`,
                // the primary energy of the non-electric share (gas or hot water).
                PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a + nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a;
                PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a + nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;

                NonElectricDemand_Total_kWh_a = NonElectricDemand_Total_kWh_a + nonDomAuxElectricity[i].NonElectricDemand_kWh_a;

                PrimaryEnergyDemand_Kitchen_Other_Total_kWh_a = PrimaryEnergyDemand_Kitchen_Other_Total_kWh_a + nonDomAuxElectricity[i].PrimaryEnergyDemand1_kWh_a + nonDomAuxElectricity[i].PrimaryEnergyDemand2_kWh_a;

            }

            #endregion

            // Per m² of treated floor area. A zero area gives infinity or NaN.
            Specific_ElectricityDemand_Total_kWh_m2a = ElectricityDemand_Total_kWh_a / TreatedFloorArea_m2;
            Specific_NonElectricityDemand_Total_kWh_m2a = NonElectricDemand_Total_kWh_a / TreatedFloorArea_m2;
            Specific_PrimaryEnergyDemand_Electricity_Total_kWh_a = PrimaryEnergyDemand_Electricity_Total_kWh_a / TreatedFloorArea_m2;
            // Runs last, after all totals and specific values are set.
            calc_PE_value_part2();
        }
    }
}
