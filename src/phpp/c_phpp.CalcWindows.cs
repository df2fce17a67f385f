/*
 * Computes the solar radiation falling on each window and the orientation totals derived from it.
 * Annual and per-slot direction values are turned into trigonometric coefficients, evaluated at
 * each window's inclination and deviation from north, and multiplied by glazing area. The
 * per-window AnnualMethod_Result and MonthlyMethod_Result values are then summed by orientation
 * code and divided by glazing area to give mean radiation per square metre. The window list also
 * yields area-weighted U and g values, glazing fractions, reduction factors, transmission losses
 * and solar gains, all written to class fields. Empty orientations produce 0 / 0 NaN results,
 * which are repeatedly replaced by 0 or a fallback value.
 */
using System;

namespace phpp {
    public partial class c_phpp {
        /// <summary>
        /// Reads the radiation inputs, ground albedo, heating-degree values and window list from
        /// the class and writes every result back to class fields and window entries. The 15-slot
        /// arrays used here (GlobalRadiation_*, alpha, cos_alpha, the Var_* coefficients, the
        /// *Monthly results and each window's MonthlyMethod_Result) must hold at least 15 entries.
        /// The monthly inputs must cover indices 0 to 11 and the heating-load inputs indices 0 to
        /// 1.
        /// </summary>
        private void calc_windows() {
            //! Berechnung der jahreswerte aus den Monatswerten
            if ((double.IsNaN(RadiationNorthTotal))) {
                // A NaN annual total is replaced by a fixed constant for that direction, so the
                // coefficient formulas below always receive a number.
                GlobalRadiationCardPoints_North_Total_kWh_m2a = 140.0;
            }
            else {
                GlobalRadiationCardPoints_North_Total_kWh_m2a = RadiationNorthTotal;
            }
            if ((double.IsNaN(RadiationEastTotal))) {
                GlobalRadiationCardPoints_East_Total_kWh_m2a = 220.0;
            }
            else {
                GlobalRadiationCardPoints_East_Total_kWh_m2a = RadiationEastTotal;
            }
            if ((double.IsNaN(RadiationSouthTotal))) {
                GlobalRadiationCardPoints_South_Total_kWh_m2a = 370.0;
            }
            else {
                GlobalRadiationCardPoints_South_Total_kWh_m2a = RadiationSouthTotal;
            }
            if ((double.IsNaN(RadiationWestTotal))) {
                GlobalRadiationCardPoints_West_Total_kWh_m2a = 230.0;
            }
            else {
                GlobalRadiationCardPoints_West_Total_kWh_m2a = RadiationWestTotal;
            }
            if ((double.IsNaN(RadiationGlobalTotal))) {
                GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a = 360.0;
            }
            else {
                GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a = RadiationGlobalTotal;
            }
            // The bottom value is the horizontal total reflected by the ground; e.g. albedo 0.1
            // with 360 kWh/m2a gives 36. It is what the inclination series returns at 180 degrees.
            GlobalRadiation_Bottom_Total_kWh_m2a = Groundalbedo * GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a;
            // Berechnung der Globalstrahlung in kWh/m2a nach der Jahresmethode
            const double piRad = Math.PI;
            // alpha_year is the angle whose tangent is north minus south over horizontal minus
            // bottom. It is 0 when north equals south; with north 140, south 370, horizontal 360
            // and bottom 36 the ratio is -230 / 324, about -0.71, giving about -0.62 rad.
            var alpha_year = Math.Atan(((GlobalRadiationCardPoints_North_Total_kWh_m2a - GlobalRadiationCardPoints_South_Total_kWh_m2a) / (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a - GlobalRadiation_Bottom_Total_kWh_m2a)));
            // The twentieth power of cos(alpha) is 1 at alpha 0 and falls off steeply as the angle
            // grows; at -0.62 rad cos is about 0.82 and the power about 0.017. It sets the blend
            // between the two terms of A2_ns.
            var cos_alpha_year = Math.Pow(Math.Cos(alpha_year), 20);
            // East-west coefficients of the series A0 + A1 cos b + A2 cos 2b plus or minus B1 sin
            // b in the inclination b. At b = 0 it gives the horizontal value, at 90 degrees the
            // west or east value, and at 180 degrees the bottom value.
            var A0 = (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a) / 4.0 + (GlobalRadiationCardPoints_West_Total_kWh_m2a + GlobalRadiationCardPoints_East_Total_kWh_m2a) / 4.0;
            var A1 = (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a - GlobalRadiation_Bottom_Total_kWh_m2a) / 2.0;
            var A2 = (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a) / 4.0 - (GlobalRadiationCardPoints_West_Total_kWh_m2a + GlobalRadiationCardPoints_East_Total_kWh_m2a) / 4.0;
            var B1 = (GlobalRadiationCardPoints_West_Total_kWh_m2a - GlobalRadiationCardPoints_East_Total_kWh_m2a) / 2.0;
            // North-south coefficients use the same kind of series with the angle shifted by
            // alpha_year. A1_ns is divided by cos(alpha_year), so at zero inclination its shifted
            // cosine term still equals half of horizontal minus bottom.
            var A0_ns = 0.25 * (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a + GlobalRadiationCardPoints_North_Total_kWh_m2a + GlobalRadiationCardPoints_South_Total_kWh_m2a);
            var A1_ns = 0.5 * (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a - GlobalRadiation_Bottom_Total_kWh_m2a) / Math.Cos(alpha_year);
            // A2_ns blends a share of A1_ns, weighted 1 - cos^20, with A0_ns minus the north-south
            // mean, weighted cos^20. At alpha 0 only the second part remains, which is a quarter
            // of (horizontal + bottom - north - south).
            var A2_ns = (1.0 - cos_alpha_year) * 0.295 * A1_ns + cos_alpha_year * (A0_ns - 0.5 * (GlobalRadiationCardPoints_North_Total_kWh_m2a + GlobalRadiationCardPoints_South_Total_kWh_m2a));
            // Evaluates the annual coefficients at each window's inclination and compass deviation
            // and stores the results on the window. This runs before the orientation sums further
            // down read AnnualMethod_Result.
            for (var isa = 0; isa <= window.Count - 1; ++isa) {
                double B2;
                // B2 divides by sin(2 alpha), which is 0 when alpha is 0, so that case is set to 0
                // instead. B2 depends only on annual values and comes out the same for every
                // window.
                if (alpha_year != 0.0) {
                    B2 = (0.25 * (GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a + GlobalRadiation_Bottom_Total_kWh_m2a - GlobalRadiationCardPoints_North_Total_kWh_m2a - GlobalRadiationCardPoints_South_Total_kWh_m2a) - A2_ns * Math.Cos(2 * alpha_year)) / Math.Sin(2 * alpha_year);
                }
                else {
                    B2 = 0.0;
                }
                //! Eneuigung in Kwh/a nach der Jahresmethode
                var Esouth = A0_ns + A1_ns * Math.Cos(window[isa].InclinationFromHorizontal_grad * piRad / 180.0 + alpha_year) + B2 * Math.Sin(2 * (window[isa].InclinationFromHorizontal_grad * piRad / 180.0 + alpha_year)) + A2_ns * Math.Cos(2 * (window[isa].InclinationFromHorizontal_grad * piRad / 180.0 + alpha_year));
                // Inclination is converted from degrees to radians. The south series uses angle b
                // + alpha and the north series b - alpha with the B2 term negated. With alpha 0
                // the south series gives the horizontal total at b = 0 and half of north plus
                // south at 90 degrees.
                var Enorth = A0_ns + A1_ns * Math.Cos(window[isa].InclinationFromHorizontal_grad * piRad / 180.0 - alpha_year) - B2 * Math.Sin(2 * (window[isa].InclinationFromHorizontal_grad * piRad / 180.0 - alpha_year)) + A2_ns * Math.Cos(2 * (window[isa].InclinationFromHorizontal_grad * piRad / 180.0 - alpha_year));
                // East and west share the cosine terms and differ only in the sign of the B1 sine
                // term. Both give the horizontal total at b = 0 and the bottom value at 180
                // degrees.
                var Ewest = A0 + A1 * Math.Cos(window[isa].InclinationFromHorizontal_grad * piRad / 180.0) + A2 * Math.Cos(2 * window[isa].InclinationFromHorizontal_grad * piRad / 180.0) + B1 * Math.Sin(window[isa].InclinationFromHorizontal_grad * piRad / 180.0);
                var Eeast = A0 + A1 * Math.Cos(window[isa].InclinationFromHorizontal_grad * piRad / 180.0) + A2 * Math.Cos(2 * window[isa].InclinationFromHorizontal_grad * piRad / 180.0) - B1 * Math.Sin(window[isa].InclinationFromHorizontal_grad * piRad / 180.0);
                //! zwischenwerte in output tafelschreiben
                window[isa].AnnualMethod_B2 = B2;
                window[isa].AnnualMethod_Esouth = Esouth;
                window[isa].AnnualMethod_Enorth = Enorth;
                window[isa].AnnualMethod_Ewest = Ewest;
                window[isa].AnnualMethod_Eeast = Eeast;
                // Interpolates the four direction values around the compass by the deviation d and
                // multiplies by glazing area, so the result is for the whole glazing rather than
                // per square metre. Traced through the terms, d = 0 leaves Enorth, 90 Eeast, 180
                // Esouth and 270 Ewest. At 90, cos d = 0, cos 2d = -1 and sin d = 1, giving 0.5
                // (Ewest + Eeast) + 0.5 (Eeast - Ewest) = Eeast.
                window[isa].AnnualMethod_Result = (0.25 * (Esouth + Enorth + Ewest + Eeast) + 0.5 * (Enorth - Esouth) * Math.Cos(window[isa].DeviationFromNorth_grad * piRad / 180.0) + 0.25 * (Esouth + Enorth - Ewest - Eeast) * Math.Cos(2 * window[isa].DeviationFromNorth_grad * piRad / 180.0) + 0.5 * (Eeast - Ewest) * Math.Sin(window[isa].DeviationFromNorth_grad * piRad / 180.0)) * window[isa].GlazingArea_m2;
            }

            // Slots 0 to 11 of the 15-slot radiation arrays take the twelve monthly inputs; each
            // bottom value is again the horizontal value times the ground albedo.
            for (var icn = 0; icn <= 11; ++icn) {
                GlobalRadiation_North[icn] = RadiationNorth[icn];
                GlobalRadiation_East[icn] = RadiationEast[icn];
                GlobalRadiation_South[icn] = RadiationSouth[icn];
                GlobalRadiation_West[icn] = RadiationWest[icn];
                GlobalRadiation_Horizontal[icn] = RadiationGlobal[icn];
                GlobalRadiation_Bottom[icn] = Groundalbedo * GlobalRadiation_Horizontal[icn];
            }

            // Slots 12 and 13 take the two heating-load radiation values and slot 14 the single
            // cooling-load value. This lets the same fit formulas run on all 15 slots.
            for (var ico = 0; ico <= 1; ++ico) {
                GlobalRadiation_North[12 + ico] = HeatingLoad_RadiationNorth_W_m2[ico];
                GlobalRadiation_East[12 + ico] = HeatingLoad_RadiationEast_W_m2[ico];
                GlobalRadiation_South[12 + ico] = HeatingLoad_RadiationSouth_W_m2[ico];
                GlobalRadiation_West[12 + ico] = HeatingLoad_RadiationWest_W_m2[ico];
                GlobalRadiation_Horizontal[12 + ico] = HeatingLoad_RadiationGloba_W_m2[ico];
                GlobalRadiation_Bottom[12 + ico] = Groundalbedo * GlobalRadiation_Horizontal[12 + ico];
            }
            GlobalRadiation_North[14] = CoolingLoad_RadiationNorth_W_m2;
            GlobalRadiation_East[14] = CoolingLoad_RadiationEast_W_m2;
            GlobalRadiation_South[14] = CoolingLoad_RadiationSouth_W_m2;
            GlobalRadiation_West[14] = CoolingLoad_RadiationWest_W_m2;
            GlobalRadiation_Horizontal[14] = CoolingLoad_RadiationGlobal_W_m2;
            GlobalRadiation_Bottom[14] = Groundalbedo * GlobalRadiation_Horizontal[14];

            // Builds the same coefficients as the annual block, once per slot, and stores them in
            // class arrays so the per-window loop below reuses them for every window.
            for (var ick = 0; ick <= 14; ++ick) {
                // alpha[ick] is 0 whenever north equals south in that slot, which later forces
                // Var_B2 to 0.
                alpha[ick] = Math.Atan(((GlobalRadiation_North[ick] - GlobalRadiation_South[ick]) / (GlobalRadiation_Horizontal[ick] - GlobalRadiation_Bottom[ick])));
                cos_alpha[ick] = Math.Pow(Math.Cos(alpha[ick]), 20);
                Var_A0_EastWest[ick] = (GlobalRadiation_Horizontal[ick] + GlobalRadiation_Bottom[ick]) / 4.0 + (GlobalRadiation_West[ick] + GlobalRadiation_East[ick]) / 4.0;
                Var_A1_EastWest[ick] = (GlobalRadiation_Horizontal[ick] - GlobalRadiation_Bottom[ick]) / 2.0;
                Var_A2_EastWest[ick] = (GlobalRadiation_Horizontal[ick] + GlobalRadiation_Bottom[ick]) / 4.0 - (GlobalRadiation_West[ick] + GlobalRadiation_East[ick]) / 4.0;
                Var_B1_EastWest[ick] = (GlobalRadiation_West[ick] - GlobalRadiation_East[ick]) / 2.0;
                Var_A0_NorthSouth[ick] = 0.25 * (GlobalRadiation_Horizontal[ick] + GlobalRadiation_Bottom[ick] + GlobalRadiation_North[ick] + GlobalRadiation_South[ick]);
                Var_A1_NorthSouth[ick] = 0.5 * (GlobalRadiation_Horizontal[ick] - GlobalRadiation_Bottom[ick]) / Math.Cos(alpha[ick]);
                Var_A2_NorthSouth[ick] = (1.0 - cos_alpha[ick]) * 0.295 * Var_A1_NorthSouth[ick] + cos_alpha[ick] * (Var_A0_NorthSouth[ick] - 0.5 * (GlobalRadiation_North[ick] + GlobalRadiation_South[ick]));
            }
            // For every window and each of the 15 slots, fills MonthlyMethod_Result with the same
            // inclination and compass interpolation as the annual loop, again multiplied by
            // glazing area.
            for (var igx = 0; igx <= window.Count - 1; ++igx) {
                for (var iha = 0; iha <= 14; ++iha) {
                    double Var_B2;
                    // Same guard as the annual B2: sin(2 alpha) is 0 at alpha 0, so the term is
                    // set to 0 rather than divided.
                    if (alpha[iha] != 0.0) {
                        Var_B2 = (0.25 * (GlobalRadiation_Horizontal[iha] + GlobalRadiation_Bottom[iha] - GlobalRadiation_North[iha] - GlobalRadiation_South[iha]) - Var_A2_NorthSouth[iha] * Math.Cos(2 * alpha[iha])) / Math.Sin(2 * alpha[iha]);
                    }
                    else {
                        Var_B2 = 0.0;
                    }

                    //! Eneuigung in Kwh/a nach der Monatsmethode
                    var Esouth = Var_A0_NorthSouth[iha] + Var_A1_NorthSouth[iha] * Math.Cos(window[igx].InclinationFromHorizontal_grad * piRad / 180.0 + alpha[iha]) + Var_B2 * Math.Sin(2 * (window[igx].InclinationFromHorizontal_grad * piRad / 180.0 + alpha[iha])) + Var_A2_NorthSouth[iha] * Math.Cos(2 * (window[igx].InclinationFromHorizontal_grad * piRad / 180.0 + alpha[iha]));
                    // South and north series for this slot, using alpha[iha] in place of
                    // alpha_year.
                    var Enorth = Var_A0_NorthSouth[iha] + Var_A1_NorthSouth[iha] * Math.Cos(window[igx].InclinationFromHorizontal_grad * piRad / 180.0 - alpha[iha]) - Var_B2 * Math.Sin(2 * (window[igx].InclinationFromHorizontal_grad * piRad / 180.0 - alpha[iha])) + Var_A2_NorthSouth[iha] * Math.Cos(2 * (window[igx].InclinationFromHorizontal_grad * piRad / 180.0 - alpha[iha]));
                    var Ewest = Var_A0_EastWest[iha] + Var_A1_EastWest[iha] * Math.Cos(window[igx].InclinationFromHorizontal_grad * piRad / 180.0) + Var_A2_EastWest[iha] * Math.Cos(2 * window[igx].InclinationFromHorizontal_grad * piRad / 180.0) + Var_B1_EastWest[iha] * Math.Sin(window[igx].InclinationFromHorizontal_grad * piRad / 180.0);
                    // Unlike the annual loop, these intermediate values are not stored on the
                    // window; only the combined per-slot result is kept.
                    var Eeast = Var_A0_EastWest[iha] + Var_A1_EastWest[iha] * Math.Cos(window[igx].InclinationFromHorizontal_grad * piRad / 180.0) + Var_A2_EastWest[iha] * Math.Cos(2 * window[igx].InclinationFromHorizontal_grad * piRad / 180.0) - Var_B1_EastWest[iha] * Math.Sin(window[igx].InclinationFromHorizontal_grad * piRad / 180.0);

                    //! zwischenwerte in output tafelschreiben
                    window[igx].MonthlyMethod_Result[iha] = (0.25 * (Esouth + Enorth + Ewest + Eeast) + 0.5 * (Enorth - Esouth) * Math.Cos(window[igx].DeviationFromNorth_grad * piRad / 180.0) + 0.25 * (Esouth + Enorth - Ewest - Eeast) * Math.Cos(2 * window[igx].DeviationFromNorth_grad * piRad / 180.0) + 0.5 * (Eeast - Ewest) * Math.Sin(window[igx].DeviationFromNorth_grad * piRad / 180.0)) * window[igx].GlazingArea_m2;
                }
            }
            //! Verschattung
            GlazingAreaNorth_m2 = 0.0;
            // Glazing areas are summed per orientation code: 1 feeds north, 2 east, 4 south, 3
            // west and 0 horizontal, and windows with any other code add to none of them. These
            // sums are set when calc_shading and calc_shadingsummer are called below.
            GlazingAreaEast_m2 = 0.0;
            GlazingAreaSouth_m2 = 0.0;
            GlazingAreaWest_m2 = 0.0;
            GlazingAreaHorizontal_m2 = 0.0;

            for (var ici = 0; ici <= window.Count - 1; ++ici) {
                if (window[ici].Orientation == 1) {
                    GlazingAreaNorth_m2 += window[ici].GlazingArea_m2;
                }

                if (window[ici].Orientation == 2) {
                    GlazingAreaEast_m2 += window[ici].GlazingArea_m2;
                }

                if (window[ici].Orientation == 4) {
                    GlazingAreaSouth_m2 += window[ici].GlazingArea_m2;
                }

                if (window[ici].Orientation == 3) {
                    GlazingAreaWest_m2 += window[ici].GlazingArea_m2;
                }

                if (window[ici].Orientation == 0) {
                    GlazingAreaHorizontal_m2 += window[ici].GlazingArea_m2;
                }
            }
            //! Verschattung Verdatung variable setzen
            calc_shading();
            //! Verschattungsfaktoren im Sommer und im Winter fuer Bewertung des sommerlichen waermeschutzes berechnen-wkf
            calc_shadingsummer();
            //! Berechnung der uA-Werte fuer die opaken und die transperanten Bauteile (Fenster))
            WindowAreaNorth_m2 = 0.0;
            // After the shading calls, the window areas, glazing areas and U and g accumulators
            // are all reset and rebuilt in one pass. Their final values therefore do not depend on
            // what the fields held before.
            WindowAreaEast_m2 = 0.0;
            WindowAreaSouth_m2 = 0.0;
            WindowAreaWest_m2 = 0.0;
            WindowAreaHorizontal_m2 = 0.0;
            WindowAreaTotal_m2 = 0.0;

            GlazingAreaNorth_m2 = 0.0;
            GlazingAreaEast_m2 = 0.0;
            GlazingAreaSouth_m2 = 0.0;
            GlazingAreaWest_m2 = 0.0;
            GlazingAreaHorizontal_m2 = 0.0;
            GlazingAreaTotal_m2 = 0.0;

            // During the loop these fields hold sums of U times window area; they become averages
            // only after the divisions below.
            AverageU_Value_WindowNorth_W_m2K = 0.0;//! in W_m2K
            AverageU_Value_WindowEast_W_m2K = 0.0;
            AverageU_Value_WindowSouth_W_m2K = 0.0;
            AverageU_Value_WindowWest_W_m2K = 0.0;
            AverageU_Value_WindowHorizontal_W_m2K = 0.0;
            AverageU_Value_WindowTotal_W_m2K = 0.0;

            // These fields likewise first hold g times glazing area. g is weighted by glazing
            // area, while U is weighted by whole window area.
            G_ValueWindowNorth = 0.0; //! Variablen zurücksetzen
            G_ValueWindowEast = 0.0;
            G_ValueWindowSouth = 0.0;
            G_ValueWindowWest = 0.0;
            G_ValueWindowHorizontal = 0.0;
            AverageG_ValueWindowTotal = 0.0;


            // Each window adds to at most one orientation bucket but always to the totals. A
            // window with an unlisted orientation code therefore still counts in
            // WindowAreaTotal_m2, GlazingAreaTotal_m2 and the total averages.
            for (var iba = 0; iba <= window.Count - 1; ++iba) {
                if (window[iba].Orientation == 1) {
                    WindowAreaNorth_m2 += window[iba].WindowArea_m2;
                    GlazingAreaNorth_m2 += window[iba].GlazingArea_m2;
                    AverageU_Value_WindowNorth_W_m2K += window[iba].AverageU_Value_Window_W_m2K * window[iba].WindowArea_m2;
                    G_ValueWindowNorth += window[iba].G_Value_prependicular * window[iba].GlazingArea_m2;
                }

                if (window[iba].Orientation == 2) {
                    WindowAreaEast_m2 += window[iba].WindowArea_m2;
                    GlazingAreaEast_m2 += window[iba].GlazingArea_m2;
                    AverageU_Value_WindowEast_W_m2K += window[iba].AverageU_Value_Window_W_m2K * window[iba].WindowArea_m2;
                    G_ValueWindowEast += window[iba].G_Value_prependicular * window[iba].GlazingArea_m2;
                }

                if (window[iba].Orientation == 4) {
                    WindowAreaSouth_m2 += window[iba].WindowArea_m2;
                    GlazingAreaSouth_m2 += window[iba].GlazingArea_m2;
                    AverageU_Value_WindowSouth_W_m2K += window[iba].AverageU_Value_Window_W_m2K * window[iba].WindowArea_m2;
                    G_ValueWindowSouth += window[iba].G_Value_prependicular * window[iba].GlazingArea_m2;
                }

                if (window[iba].Orientation == 3) {
                    WindowAreaWest_m2 += window[iba].WindowArea_m2;
                    GlazingAreaWest_m2 += window[iba].GlazingArea_m2;
                    AverageU_Value_WindowWest_W_m2K += window[iba].AverageU_Value_Window_W_m2K * window[iba].WindowArea_m2;
                    G_ValueWindowWest += window[iba].G_Value_prependicular * window[iba].GlazingArea_m2;
                }

                if (window[iba].Orientation == 0) {
                    WindowAreaHorizontal_m2 += window[iba].WindowArea_m2;
                    GlazingAreaHorizontal_m2 += window[iba].GlazingArea_m2;
                    AverageU_Value_WindowHorizontal_W_m2K += window[iba].AverageU_Value_Window_W_m2K * window[iba].WindowArea_m2;
                    G_ValueWindowHorizontal += window[iba].G_Value_prependicular * window[iba].GlazingArea_m2;
                }

                WindowAreaTotal_m2 += window[iba].WindowArea_m2;
                GlazingAreaTotal_m2 += window[iba].GlazingArea_m2;
                AverageU_Value_WindowTotal_W_m2K += window[iba].AverageU_Value_Window_W_m2K * window[iba].WindowArea_m2;
                AverageG_ValueWindowTotal += window[iba].G_Value_prependicular * window[iba].GlazingArea_m2;
            }
            // Turns the weighted sums into averages. For example, north windows of 2 m2 at U 0.8
            // and 1 m2 at U 1.1 give (1.6 + 1.1) / 3 = 0.9 W/m2K. An orientation with no windows
            // gives 0 / 0, which is NaN.
            AverageU_Value_WindowNorth_W_m2K = AverageU_Value_WindowNorth_W_m2K / WindowAreaNorth_m2;
            AverageU_Value_WindowEast_W_m2K = AverageU_Value_WindowEast_W_m2K / WindowAreaEast_m2;
            AverageU_Value_WindowSouth_W_m2K = AverageU_Value_WindowSouth_W_m2K / WindowAreaSouth_m2;
            AverageU_Value_WindowWest_W_m2K = AverageU_Value_WindowWest_W_m2K / WindowAreaWest_m2;
            AverageU_Value_WindowHorizontal_W_m2K = AverageU_Value_WindowHorizontal_W_m2K / WindowAreaHorizontal_m2;
            AverageU_Value_WindowTotal_W_m2K = AverageU_Value_WindowTotal_W_m2K / WindowAreaTotal_m2;

            // g sums are divided by glazing area, not window area, matching how they were
            // accumulated.
            G_ValueWindowNorth = G_ValueWindowNorth / GlazingAreaNorth_m2;
            G_ValueWindowEast = G_ValueWindowEast / GlazingAreaEast_m2;
            G_ValueWindowSouth = G_ValueWindowSouth / GlazingAreaSouth_m2;
            G_ValueWindowWest = G_ValueWindowWest / GlazingAreaWest_m2;
            G_ValueWindowHorizontal = G_ValueWindowHorizontal / GlazingAreaHorizontal_m2;
            AverageG_ValueWindowTotal = AverageG_ValueWindowTotal / GlazingAreaTotal_m2;

            // NaN averages from empty orientations, or from an empty window list for the totals,
            // are set to 0 so they do not spread into the losses and gains below.
            if ((double.IsNaN(AverageU_Value_WindowNorth_W_m2K))) {
                AverageU_Value_WindowNorth_W_m2K = 0.0;
            }
            if ((double.IsNaN(AverageU_Value_WindowEast_W_m2K))) {
                AverageU_Value_WindowEast_W_m2K = 0.0;
            }
            if ((double.IsNaN(AverageU_Value_WindowSouth_W_m2K))) {
                AverageU_Value_WindowSouth_W_m2K = 0.0;
            }
            if ((double.IsNaN(AverageU_Value_WindowWest_W_m2K))) {
                AverageU_Value_WindowWest_W_m2K = 0.0;
            }
            if ((double.IsNaN(AverageU_Value_WindowHorizontal_W_m2K))) {
                AverageU_Value_WindowHorizontal_W_m2K = 0.0;
            }
            if ((double.IsNaN(AverageU_Value_WindowTotal_W_m2K))) {
                AverageU_Value_WindowTotal_W_m2K = 0.0;
            }
            if ((double.IsNaN(G_ValueWindowNorth))) {
                G_ValueWindowNorth = 0.0;
            }
            if ((double.IsNaN(G_ValueWindowEast))) {
                G_ValueWindowEast = 0.0;
            }
            if ((double.IsNaN(G_ValueWindowSouth))) {
                G_ValueWindowSouth = 0.0;
            }
            if ((double.IsNaN(G_ValueWindowWest))) {
                G_ValueWindowWest = 0.0;
            }
            if ((double.IsNaN(G_ValueWindowHorizontal))) {
                G_ValueWindowHorizontal = 0.0;
            }
            if ((double.IsNaN(AverageG_ValueWindowTotal))) {
                AverageG_ValueWindowTotal = 0.0;
            }
            //! Berechnung der Waermegewinne aus solarer Strahlung
            GlazingFractionWindowNorth = GlazingAreaNorth_m2 / WindowAreaNorth_m2;
            // The glazing fraction is each orientation's share of window area that is glazing; an
            // empty orientation gives NaN here.
            GlazingFractionWindowEast = GlazingAreaEast_m2 / WindowAreaEast_m2;
            GlazingFractionWindowSouth = GlazingAreaSouth_m2 / WindowAreaSouth_m2;
            GlazingFractionWindowWest = GlazingAreaWest_m2 / WindowAreaWest_m2;
            GlazingFractionWindowHorizontal = GlazingAreaHorizontal_m2 / WindowAreaHorizontal_m2;

            // Each reduction factor multiplies the orientation's shading factor field by the dirt
            // and non-perpendicular-incidence constants and the glazing fraction. It is computed
            // before the NaN checks below, so an empty orientation yields a NaN factor, which
            // those checks then set to 0 along with the fraction.
            ReductionFactorSolarRadiation_Window_North = ReductionFactorWindowShadingNorth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowNorth;
            ReductionFactorSolarRadiation_Window_East = ReductionFactorWindowShadingEast * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowEast;
            ReductionFactorSolarRadiation_Window_South = ReductionFactorWindowShadingSouth * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowSouth;
            ReductionFactorSolarRadiation_Window_West = ReductionFactorWindowShadingWest * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowWest;
            ReductionFactorSolarRadiation_Window_Horizontal = ReductionFactorWindowShadingHorizontal * DirtWindowKonstant * NonPerpendicularIncidentRadiation * GlazingFractionWindowHorizontal;

            if (double.IsNaN(GlazingFractionWindowNorth)) {
                GlazingFractionWindowNorth = 0.0;
            }
            if (double.IsNaN(GlazingFractionWindowEast)) {
                GlazingFractionWindowEast = 0.0;
            }
            if (double.IsNaN(GlazingFractionWindowSouth)) {
                GlazingFractionWindowSouth = 0.0;
            }
            if (double.IsNaN(GlazingFractionWindowWest)) {
                GlazingFractionWindowWest = 0.0;
            }
            if (double.IsNaN(GlazingFractionWindowHorizontal)) {
                GlazingFractionWindowHorizontal = 0.0;
            }
            if (double.IsNaN(ReductionFactorSolarRadiation_Window_North)) {
                ReductionFactorSolarRadiation_Window_North = 0.0;
            }
            if (double.IsNaN(ReductionFactorSolarRadiation_Window_East)) {
                ReductionFactorSolarRadiation_Window_East = 0.0;
            }
            if (double.IsNaN(ReductionFactorSolarRadiation_Window_South)) {
                ReductionFactorSolarRadiation_Window_South = 0.0;
            }
            if (double.IsNaN(ReductionFactorSolarRadiation_Window_West)) {
                ReductionFactorSolarRadiation_Window_West = 0.0;
            }
            if (double.IsNaN(ReductionFactorSolarRadiation_Window_Horizontal)) {
                ReductionFactorSolarRadiation_Window_Horizontal = 0.0;
            }
            //! Berechnung des Mittelwertes des Korrekturfaktors
            ReductionFactorSolarRadiation_Window_Average = (ReductionFactorSolarRadiation_Window_North * WindowAreaNorth_m2 + ReductionFactorSolarRadiation_Window_East * WindowAreaEast_m2 + ReductionFactorSolarRadiation_Window_South * WindowAreaSouth_m2 + ReductionFactorSolarRadiation_Window_West * WindowAreaWest_m2 + ReductionFactorSolarRadiation_Window_Horizontal * WindowAreaHorizontal_m2) / WindowAreaTotal_m2;
            //! Berechnung der Transmissionsverluste über die Fenster
            TransmissionLossesWindowsNorth_20degree_kWh_a = WindowAreaNorth_m2 * AverageU_Value_WindowNorth_W_m2K * HeatingDegreeHours;
            // Each transmission loss is window area times average U times HeatingDegreeHours.
            // Because the U average was divided by that same area, this equals the sum of each
            // window's U times area times HeatingDegreeHours.
            TransmissionLossesWindowsEast_20degree_kWh_a = WindowAreaEast_m2 * AverageU_Value_WindowEast_W_m2K * HeatingDegreeHours;
            TransmissionLossesWindowsSouth_20degree_kWh_a = WindowAreaSouth_m2 * AverageU_Value_WindowSouth_W_m2K * HeatingDegreeHours;
            TransmissionLossesWindowsWest_20degree_kWh_a = WindowAreaWest_m2 * AverageU_Value_WindowWest_W_m2K * HeatingDegreeHours;
            TransmissionLossesWindowsHorizontal_20degree_kWh_a = WindowAreaHorizontal_m2 * AverageU_Value_WindowHorizontal_W_m2K * HeatingDegreeHours;

            // NaN losses are set to 0, as for the averages above.
            if (double.IsNaN(TransmissionLossesWindowsNorth_20degree_kWh_a)) {
                TransmissionLossesWindowsNorth_20degree_kWh_a = 0.0;
            }
            if (double.IsNaN(TransmissionLossesWindowsEast_20degree_kWh_a)) {
                TransmissionLossesWindowsEast_20degree_kWh_a = 0.0;
            }
            if (double.IsNaN(TransmissionLossesWindowsSouth_20degree_kWh_a)) {
                TransmissionLossesWindowsSouth_20degree_kWh_a = 0.0;
            }
            if (double.IsNaN(TransmissionLossesWindowsWest_20degree_kWh_a)) {
                TransmissionLossesWindowsWest_20degree_kWh_a = 0.0;
            }
            if (double.IsNaN(TransmissionLossesWindowsHorizontal_20degree_kWh_a)) {
                TransmissionLossesWindowsHorizontal_20degree_kWh_a = 0.0;
            }
            //! Transmissionsverluste an Innentemperatur anpassen
            TransmissionLossesWindowsNorth_kWh_a = TransmissionLossesWindowsNorth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            // Each loss is rescaled by HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            // e.g. with 76 and 80 a loss becomes 0.95 of its base value.
            // TransmissionLossesWindowsTotal_kWh_a, computed right after these lines, adds the
            // unadjusted _20degree values.
            TransmissionLossesWindowsEast_kWh_a = TransmissionLossesWindowsEast_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsSouth_kWh_a = TransmissionLossesWindowsSouth_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsWest_kWh_a = TransmissionLossesWindowsWest_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            TransmissionLossesWindowsHorizontal_kWh_a = TransmissionLossesWindowsHorizontal_20degree_kWh_a * HeatingDegreeHoursIndoorTempCorrected / HeatingDegreeHours;
            //! Gesamttransmissionsverluste
            TransmissionLossesWindowsTotal_kWh_a = TransmissionLossesWindowsNorth_20degree_kWh_a + TransmissionLossesWindowsEast_20degree_kWh_a + TransmissionLossesWindowsSouth_20degree_kWh_a + TransmissionLossesWindowsWest_20degree_kWh_a + TransmissionLossesWindowsHorizontal_20degree_kWh_a;

            // Mean yearly radiation per orientation starts as the sum of the windows'
            // AnnualMethod_Result, which already include their glazing area.
            AverageGlobalRadiationWindowNorth_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowEast_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowSouth_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowWest_kWh_m2a = 0.0;
            AverageGlobalRadiationWindowHorizontal_kWh_m2a = 0.0;

            for (var icr = 0; icr <= window.Count - 1; ++icr) {
                if (window[icr].Orientation == 1) {
                    AverageGlobalRadiationWindowNorth_kWh_m2a += window[icr].AnnualMethod_Result;
                }

                if (window[icr].Orientation == 2) {
                    AverageGlobalRadiationWindowEast_kWh_m2a += window[icr].AnnualMethod_Result;
                }

                if (window[icr].Orientation == 4) {
                    AverageGlobalRadiationWindowSouth_kWh_m2a += window[icr].AnnualMethod_Result;
                }

                if (window[icr].Orientation == 3) {
                    AverageGlobalRadiationWindowWest_kWh_m2a += window[icr].AnnualMethod_Result;
                }

                if (window[icr].Orientation == 0) {
                    AverageGlobalRadiationWindowHorizontal_kWh_m2a += window[icr].AnnualMethod_Result;
                }
            }
            // Dividing by the orientation's glazing area gives a glazing-area-weighted mean per
            // square metre. For example, south windows of 2 m2 at 400 and 1 m2 at 340 kWh/m2a sum
            // to 1140, giving 380. An orientation without glazing uses that direction's annual
            // total instead.
            if (GlazingAreaNorth_m2 > 0.0) {
                AverageGlobalRadiationWindowNorth_kWh_m2a = AverageGlobalRadiationWindowNorth_kWh_m2a / GlazingAreaNorth_m2;
            }
            else {
                AverageGlobalRadiationWindowNorth_kWh_m2a = GlobalRadiationCardPoints_North_Total_kWh_m2a;
            }
            if (GlazingAreaEast_m2 > 0.0) {
                AverageGlobalRadiationWindowEast_kWh_m2a = AverageGlobalRadiationWindowEast_kWh_m2a / GlazingAreaEast_m2;
            }
            else {
                AverageGlobalRadiationWindowEast_kWh_m2a = GlobalRadiationCardPoints_East_Total_kWh_m2a;
            }
            if (GlazingAreaSouth_m2 > 0.0) {
                AverageGlobalRadiationWindowSouth_kWh_m2a = AverageGlobalRadiationWindowSouth_kWh_m2a / GlazingAreaSouth_m2;
            }
            else {
                AverageGlobalRadiationWindowSouth_kWh_m2a = GlobalRadiationCardPoints_South_Total_kWh_m2a;
            }
            if (GlazingAreaWest_m2 > 0.0) {
                AverageGlobalRadiationWindowWest_kWh_m2a = AverageGlobalRadiationWindowWest_kWh_m2a / GlazingAreaWest_m2;
            }
            else {
                AverageGlobalRadiationWindowWest_kWh_m2a = GlobalRadiationCardPoints_West_Total_kWh_m2a;
            }
            if (GlazingAreaHorizontal_m2 > 0.0) {
                AverageGlobalRadiationWindowHorizontal_kWh_m2a = AverageGlobalRadiationWindowHorizontal_kWh_m2a / GlazingAreaHorizontal_m2;
            }
            else {
                AverageGlobalRadiationWindowHorizontal_kWh_m2a = GlobalRadiationCardPoints_Horizontal_Total_kWh_m2a;
            }
            //! Wärmegewinne aus solarer Strahlung über die Fenster
            HeatGainsSolarRadiationWindowsNorth_kWh_a = ReductionFactorSolarRadiation_Window_North * WindowAreaNorth_m2 * AverageGlobalRadiationWindowNorth_kWh_m2a * G_ValueWindowNorth;
            // Each solar gain is reduction factor times window area times mean radiation times g.
            // Because the reduction factor contains the glazing fraction, window area times that
            // fraction amounts to the glazing area.
            HeatGainsSolarRadiationWindowsEast_kWh_a = ReductionFactorSolarRadiation_Window_East * WindowAreaEast_m2 * AverageGlobalRadiationWindowEast_kWh_m2a * G_ValueWindowEast;
            HeatGainsSolarRadiationWindowsSouth_kWh_a = ReductionFactorSolarRadiation_Window_South * WindowAreaSouth_m2 * AverageGlobalRadiationWindowSouth_kWh_m2a * G_ValueWindowSouth;
            HeatGainsSolarRadiationWindowsWest_kWh_a = ReductionFactorSolarRadiation_Window_West * WindowAreaWest_m2 * AverageGlobalRadiationWindowWest_kWh_m2a * G_ValueWindowWest;
            HeatGainsSolarRadiationWindowsHorizontal_kWh_a = ReductionFactorSolarRadiation_Window_Horizontal * WindowAreaHorizontal_m2 * AverageGlobalRadiationWindowHorizontal_kWh_m2a * G_ValueWindowHorizontal;
            // NaN gains are set to 0 before the total is added up, so no single NaN term makes the
            // total NaN.
            if (double.IsNaN(HeatGainsSolarRadiationWindowsNorth_kWh_a)) {
                HeatGainsSolarRadiationWindowsNorth_kWh_a = 0.0;
            }
            if (double.IsNaN(HeatGainsSolarRadiationWindowsEast_kWh_a)) {
                HeatGainsSolarRadiationWindowsEast_kWh_a = 0.0;
            }
            if (double.IsNaN(HeatGainsSolarRadiationWindowsSouth_kWh_a)) {
                HeatGainsSolarRadiationWindowsSouth_kWh_a = 0.0;
            }
            if (double.IsNaN(HeatGainsSolarRadiationWindowsWest_kWh_a)) {
                HeatGainsSolarRadiationWindowsWest_kWh_a = 0.0;
            }
            if (double.IsNaN(HeatGainsSolarRadiationWindowsHorizontal_kWh_a)) {
                HeatGainsSolarRadiationWindowsHorizontal_kWh_a = 0.0;
            }
            // The total gain is the plain sum of the five orientation gains.
            HeatGainsSolarRadiationWindowsTotal_kWh_a = HeatGainsSolarRadiationWindowsNorth_kWh_a + HeatGainsSolarRadiationWindowsEast_kWh_a + HeatGainsSolarRadiationWindowsSouth_kWh_a + HeatGainsSolarRadiationWindowsWest_kWh_a + HeatGainsSolarRadiationWindowsHorizontal_kWh_a;

            //! Neue Tafelvariablen im Ausweis
            for (var ibn = 0; ibn <= 14; ++ibn) {
                // All 15 slots are cleared because the loop below adds into them.
                RadiationNorthMonthly[ibn] = 0.0;
                RadiationEastMonthly[ibn] = 0.0;
                RadiationSouthMonthly[ibn] = 0.0;
                RadiationWestMonthly[ibn] = 0.0;
                RadiationHorizontalMonthly[ibn] = 0.0;
            }

            // Adds every window's MonthlyMethod_Result to its orientation's array, slot by slot,
            // using the same orientation codes as above.
            for (var ibo = 0; ibo <= window.Count - 1; ++ibo) {
                for (var ibp = 0; ibp <= 14; ++ibp) {
                    if (window[ibo].Orientation == 1) {
                        RadiationNorthMonthly[ibp] += window[ibo].MonthlyMethod_Result[ibp];
                    }

                    if (window[ibo].Orientation == 2) {
                        RadiationEastMonthly[ibp] += window[ibo].MonthlyMethod_Result[ibp];
                    }

                    if (window[ibo].Orientation == 4) {
                        RadiationSouthMonthly[ibp] += window[ibo].MonthlyMethod_Result[ibp];
                    }

                    if (window[ibo].Orientation == 3) {
                        RadiationWestMonthly[ibp] += window[ibo].MonthlyMethod_Result[ibp];
                    }

                    if (window[ibo].Orientation == 0) {
                        RadiationHorizontalMonthly[ibp] += window[ibo].MonthlyMethod_Result[ibp];
                    }
                }
            }

            for (var ibq = 0; ibq <= 14; ++ibq) {
                // Each slot becomes a glazing-area-weighted mean. For an orientation without
                // glazing the sum is 0, and 0 / 0 is NaN. The slot then falls back to that
                // direction's unweighted radiation input, which for slots 12 to 14 is the heating-
                // or cooling-load value.
                RadiationNorthMonthly[ibq] = RadiationNorthMonthly[ibq] / GlazingAreaNorth_m2;
                if ((double.IsNaN(RadiationNorthMonthly[ibq]))) {
                    RadiationNorthMonthly[ibq] = GlobalRadiation_North[ibq];
                }
                RadiationEastMonthly[ibq] = RadiationEastMonthly[ibq] / GlazingAreaEast_m2;
                if ((double.IsNaN(RadiationEastMonthly[ibq]))) {
                    RadiationEastMonthly[ibq] = GlobalRadiation_East[ibq];
                }
                RadiationSouthMonthly[ibq] = RadiationSouthMonthly[ibq] / GlazingAreaSouth_m2;
                if ((double.IsNaN(RadiationSouthMonthly[ibq]))) {
                    RadiationSouthMonthly[ibq] = GlobalRadiation_South[ibq];
                }
                RadiationWestMonthly[ibq] = RadiationWestMonthly[ibq] / GlazingAreaWest_m2;
                if ((double.IsNaN(RadiationWestMonthly[ibq]))) {
                    RadiationWestMonthly[ibq] = GlobalRadiation_West[ibq];
                }
                RadiationHorizontalMonthly[ibq] = RadiationHorizontalMonthly[ibq] / GlazingAreaHorizontal_m2;
                if ((double.IsNaN(RadiationHorizontalMonthly[ibq]))) {
                    RadiationHorizontalMonthly[ibq] = GlobalRadiation_Horizontal[ibq];
                }
            }
        }
    }
}
