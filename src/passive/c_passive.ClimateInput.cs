/*
 * Copies one climate quantity, chosen by an integer type code, from a flat array of up to 16
 * values into the matching fields of the partial class. Every case follows the same slot layout:
 * entries 0 to 11 fill a twelve-element monthly array, 12 and 13 fill two heating-load slots, and
 * 14 and 15 fill the cooling-load targets. Inputs longer than 16 are cut to 16 and code 401 is
 * appended to errorCodes. After any call, default_climate is set to false.
 */
namespace passive {
    public partial class c_passive {
        /// <summary>
        /// Type 1 writes ambient temperature, 2 to 6 write north, east, south, west and global
        /// radiation, 7 writes dew point, 8 writes sky temperature and 9 writes ground temperature.
        /// A null MonthlyValue throws on the Length read before any field changes.
        /// </summary>
        public void set_climate_vals(int Type, double[] MonthlyValue) {
            // Only the first Size slots are written, and every later field keeps its earlier
            // value. For example, a 12-element array sets the months and leaves all heating and
            // cooling load values untouched, while a 13-element array also sets the first
            // heating-load slot.
            int Size = MonthlyValue.Length;
            // Excess values are dropped rather than rejected, so processing continues after the
            // error code is recorded. For example, 20 values give Size 16, indices 16 to 19 are
            // ignored, and 401 is added once.
            if (Size > 16) {
                Size = 16;
                errorCodes.Add(401);
            }
            // A Type outside 1 to 9 matches no case, so nothing is written, but default_climate is
            // still cleared below.
            switch (Type) {
                case 1:
                    // Each index is tested against every branch, and exactly one branch matches
                    // it: below 12, or one of 12, 13, 14 or 15. Because Size is at most 16, no
                    // index falls outside these branches.
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            AmbientTemperature_Input_degreeC[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_AmbientTemperature_Input_degreeC[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_AmbientTemperature_Input_degreeC[HeatingLoadCondition2] = MonthlyValue[i];
                        // Slot 14 is stored twice: once in the single cooling-load field and once
                        // in the CoolingLoadCondition1 element of the second cooling array. Slot
                        // 15 reaches only the CoolingLoadCondition2 element.
                        if (i == 14) {
                            CoolingLoad_AmbientTemperature_Input_degreeC = MonthlyValue[i];
                            CoolingLoad2_AmbientTemperature_Input_degreeC[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_AmbientTemperature_Input_degreeC[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 2:
                    // Radiation cases 2 to 6 repeat the temperature layout exactly, each with its
                    // own monthly array and load fields. A change to the slot scheme therefore has
                    // to be made in every case.
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            RadiationNorth[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_RadiationNorth_Input_W_m2[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_RadiationNorth_Input_W_m2[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14) {
                            CoolingLoad_RadiationNorth_Input_W_m2 = MonthlyValue[i];
                            CoolingLoad2_RadiationNorth_Input_W_m2[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_RadiationNorth_Input_W_m2[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 3:
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            RadiationEast[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_RadiationEast_Input_W_m2[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_RadiationEast_Input_W_m2[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14) {
                            CoolingLoad_RadiationEast_Input_W_m2 = MonthlyValue[i];
                            CoolingLoad2_RadiationEast_Input_W_m2[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_RadiationEast_Input_W_m2[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 4:
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            RadiationSouth[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_RadiationSouth_Input_W_m2[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_RadiationSouth_Input_W_m2[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14) {
                            CoolingLoad_RadiationSouth_Input_W_m2 = MonthlyValue[i];
                            CoolingLoad2_RadiationSouth_Input_W_m2[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_RadiationSouth_Input_W_m2[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 5:
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            RadiationWest[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_RadiationWest_Input_W_m2[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_RadiationWest_Input_W_m2[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14) {
                            CoolingLoad_RadiationWest_Input_W_m2 = MonthlyValue[i];
                            CoolingLoad2_RadiationWest_Input_W_m2[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_RadiationWest_Input_W_m2[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 6:
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            RadiationGlobal[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_RadiationGlobal_Input_W_m2[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_RadiationGlobal_Input_W_m2[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14) {
                            CoolingLoad_RadiationGlobal_Input_W_m2 = MonthlyValue[i];
                            CoolingLoad2_RadiationGlobal_Input_W_m2[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_RadiationGlobal_Input_W_m2[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 7:
                    // Records how many dew-point values were actually taken, after the cap. The
                    // count is at most 16, and 12 or fewer means no load slots were supplied.
                    CountDewPointInputs = Size;
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            DewPoint[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_DrewPoint[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_DrewPoint[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14) {
                            CoolingLoad_DrewPoint = MonthlyValue[i];
                            CoolingLoad2_DrewPoint[CoolingLoadCondition1] = MonthlyValue[i];
                        }
                        if (i == 15)
                            CoolingLoad2_DrewPoint[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 8:
                    // Sky temperature has no single cooling field. Slots 14 and 15 both go into
                    // CoolingLoad_SkyTemperature, at CoolingLoadCondition1 and
                    // CoolingLoadCondition2.
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            SkyTemperature[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_SkyTemperature[HeatingLoadCondition1] = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_SkyTemperature[HeatingLoadCondition2] = MonthlyValue[i];
                        if (i == 14)
                            CoolingLoad_SkyTemperature[CoolingLoadCondition1] = MonthlyValue[i];
                        if (i == 15)
                            CoolingLoad_SkyTemperature[CoolingLoadCondition2] = MonthlyValue[i];
                    }
                    break;
                case 9:
                    // Ground temperature stores its twelve monthly values in
                    // GroundTemperature_Input_degreeC. Its load values go to single fields rather
                    // than arrays indexed by condition.
                    for (int i = 0; i < Size; ++i) {
                        if (i < 12)
                            GroundTemperature_Input_degreeC[i] = MonthlyValue[i];
                        if (i == 12)
                            HeatingLoad_GroundTemperature_Input = MonthlyValue[i];
                        if (i == 13)
                            HeatingLoad_GroundTemperature_Input = MonthlyValue[i];
                        if (i == 14)
                            CoolingLoad_GroundTemperature_Input = MonthlyValue[i];
                        if (i == 15)
                            CoolingLoad_GroundTemperature_Input = MonthlyValue[i];
                    }
                    break;
            }
            // This is cleared for every call, whatever the Type or Size, including an empty array.
            default_climate = false;
        }
    }
}
