/*
 * Computes ground heat losses and ground temperatures for each floor configuration: calc_ground
 * rebuilds the ground list through add_floorslab and then runs each entry through the same
 * pipeline. Inputs are first checked, then climate-derived values and equivalent thicknesses are
 * set, then conductances are computed by floor type (1 to 4, with 5 carried through as "no
 * calculation"). Those conductances become heating-period losses, a reduction factor, and monthly
 * winter and summer ground temperatures. The climate arrays, heating days, degree hours and soil
 * properties must be set before the call. The loop writes shared class fields as it goes, so the
 * values from the last entry processed are the ones left in place.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace phpp
{
    public partial class c_phpp
    {
        #region ground

        /// <summary>
        /// Works entirely through side effects: it fills fields on each ground entry and overwrites
        /// several class-level climate and phase-shift fields.
        /// </summary>
        void calc_ground()
        {
            // Empties the list before add_floorslab runs, so the loop below only sees entries
            // built from the current inputs.
            ground.Clear();

            add_floorslab(this.FloorSlabArea_m2,
              this.FloorSlabPerimeter_m,
              this.U_Value_FloorSlab_BasementCeiling_W_m2K,
              this.Choice_FloorSlabType,
              this.BasementDepth_m,
              this.U_Value_WallBelowGround_W_m2K,
              this.AirChangeUnheatedBasement_1_h,
              this.BasementVolume_m3,
              this.HeightBasementWallAboveGround_m,
              this.AverageU_Value_CrawlSpaceWall_W_m2_K,
              this.U_Value_Basement_FloorSlab_W_m2K,
              this.PerimeterInsulationWidthDepth_m,
              this.PerimeterInsulationThickness_m,
              this.ConductivityPerimeterInsulation_W_mK,
              this.Choice_PositionOfThePerimeterInsulation,
              this.U_Value_CrawlSpace_W_m2_K,
              this.HeightOfCrawlSpaceWall_m,
              this.AverageU_Value_CrawlSpaceWall_W_m2_K,
              this.AreaOfVentilationOpeningsCrawlSpace_m2,
              this.PhaseShiftMonths,
              this.HarmonicFraction_W_K,
              this.DepthOfTheGroundwaterTable_m,
              this.GroundwaterFlowRate_m_d);

            // Each entry is computed on its own, but entries also write shared fields such as
            // PhaseShiftMonths and SteadyStateFraction_W_K, so a later entry overwrites what an
            // earlier one left.
            for (int id = 0; id < ground.Count; id++)
            {
                // eqThickness holds either the wall or the floor equivalent thickness used in the
                // phase-shift formula, and w holds the extra below-grade wall conductance that
                // only type 1 adds to the reference conductance.
                double eqThickness, w;

                #region Ground floor configuration input warnings

                // An out-of-range type is forced to 5 only when ErrorHandlingActive is 1.
                // Otherwise the bad value stays, no type branch below matches, and the per-type
                // results keep whatever they held before.
                if ((ground[id].Choice_FloorSlabType < 1) || (ground[id].Choice_FloorSlabType > 5))
                {
                    if (ErrorHandlingActive == 1)
                    {
                        ground[id].Choice_FloorSlabType = 5;
                        errorCodes.Add(1103);
                    }
                }
                // A zero area would make the thermal-bridge quotient and 2A/P divide badly, so it
                // becomes 0.001 m² and error 1104 is always recorded, whatever the
                // ErrorHandlingActive setting.
                if (ground[id].FloorSlabArea_m2 == 0)
                {
                    ground[id].FloorSlabArea_m2 = 0.001;
                    errorCodes.Add(1104);
                }

                // Types 1 and 3 use the basement floor-slab U-value as the slab value and zero the
                // basement-floor slot, type 2 keeps both inputs, and type 4 uses the ceiling
                // value. Type 5 leaves both slots untouched.
                if (ground[id].Choice_FloorSlabType == 1)
                {
                    ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[id].U_Value_Basement_FloorSlab_W_m2K;
                    ground[id].U_Value_Basement_FloorSlab_i_W_m2K = 0;
                }

                if (ground[id].Choice_FloorSlabType == 2)
                {
                    ground[id].U_Value_Basement_FloorSlab_i_W_m2K = ground[id].U_Value_Basement_FloorSlab_W_m2K;
                    ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[id].U_Value_FloorSlab_BasementCeiling_W_m2K;
                }

                if (ground[id].Choice_FloorSlabType == 3)
                {
                    ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[id].U_Value_Basement_FloorSlab_W_m2K;
                    ground[id].U_Value_Basement_FloorSlab_i_W_m2K = 0;
                }

                if (ground[id].Choice_FloorSlabType == 4)
                {
                    ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K = ground[id].U_Value_FloorSlab_BasementCeiling_W_m2K;
                    ground[id].U_Value_Basement_FloorSlab_i_W_m2K = 0;
                }

                #endregion
                #region Ground floor quasi-steady-state calculation initialization

                // If no wind shield factor is given, 0.05 is used. It only enters the crawl-space
                // ventilation term of type 4.
                if (double.IsNaN(WindShieldFactor_Input) == true)
                    ground[id].WindShieldFactor_factor = 0.05;
                else
                    ground[id].WindShieldFactor_factor = WindShieldFactor_Input;

                // Periodic penetration depth is sqrt(P·λ/(π·ρc)), where P is one year in seconds
                // (31,536,000) and ρc is converted from MJ to J. For example, λ = 2.0 and ρc = 2.0
                // give sqrt(63,072,000/6,283,185) ≈ 3.17 m.
                ground[id].PeriodicPenetrationDepth_m = Math.Sqrt(365 * 24 * 60 * 60 * ThermalConductivity_W_mK / (Math.PI * (HeatCapacity_MJ_m3K * 1000000)));

                AverageIndoorTemperatureWinter_degreeC = InteriorTemperature_degreeC; // In (PHPP-report '07) average yearly temperature is used.

                // Day-weighted annual mean of the monthly ambient temperatures, divided by 365.
                // The ground surface is then taken as 1 K warmer than that mean.
                double temp_ambient_SUM = 0, temp_ambient_max, temp_ambient_min;
                for (int i = 0; i < 12; i++) temp_ambient_SUM += DaysInMonths[i] * AmbientTemperature_degreeC[i];
                temp_ambient_SUM /= 365;
                AverageGroundSurfaceTemperature_degreeC = temp_ambient_SUM + 1;

                // Both extremes start from the first month so the scan works for any sign of
                // temperature. The amplitude is half the spread; for example, 18 °C and -2 °C give
                // 10 K.
                temp_ambient_max = AmbientTemperature_degreeC[0];
                temp_ambient_min = AmbientTemperature_degreeC[0];
                for (int i = 0; i < 12; i++)
                {
                    if (AmbientTemperature_degreeC[i] > temp_ambient_max) temp_ambient_max = AmbientTemperature_degreeC[i];
                    if (AmbientTemperature_degreeC[i] < temp_ambient_min) temp_ambient_min = AmbientTemperature_degreeC[i];
                }

                AmplitudeOfGroundSurfaceTemperature_degreesC = 0.5 * (temp_ambient_max - temp_ambient_min);
                // Converts heating days to months at 12/365; for example, 182.5 days give 6.0
                // months.
                LengthOfTheHeatingPeriod_months = HeatingDays * (12.0 / 365.0);
                HeatingDegreeHours_Exterior_kKh_a = HeatingDegreeHours;

                // Characteristic dimension B' = 2A/P; for example, 100 m² and 40 m give 5 m. A
                // zero perimeter makes this infinite, and that flows into every later ratio.
                ground[id].CharactDimensionOfFloorSlab_m = 2.0 * ground[id].FloorSlabArea_m2 / ground[id].FloorSlabPerimeter_m;
                // The floor thermal-bridge H-value is spread over the slab area; for example, U
                // 0.15 plus 5 W/K over 100 m² gives 0.20 W/m²K. A NaN slab U is first replaced by
                // the building-wide average.
                ground[id].ThermalBridgeFloorSlab_BasementCeiling_W_K = H_Value_ThermalBridgeFloorSlap_W_K;
                if (double.IsNaN(ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K))
                    ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K = AverageU_Value_FloorSlapBasementCeiling_W_m2K;
                ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K = ground[id].U_Value_FloorSlab_BasementCeiling_i_W_m2K +
                    ground[id].ThermalBridgeFloorSlab_BasementCeiling_W_K / ground[id].FloorSlabArea_m2;
                // Equivalent ground thickness d = λ/U; for example, λ 2.0 and U 0.20 give 10 m. It
                // feeds every floor formula below, and for type 1 it is also the slab thickness.
                ground[id].EqualThicknessFloor_m = ThermalConductivity_W_mK / ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K;
                // The perimeter thermal-bridge value is added to every reference conductance and
                // total conductance below. HarmonicFraction falls back to it when no value was
                // supplied.
                SteadyStateFraction_W_K = H_Value_ThermalBridgePerimeter_W_K;
                if (double.IsNaN(ground[id].HarmonicFraction_W_K))
                    ground[id].HarmonicFraction_W_K = SteadyStateFraction_W_K;

                #endregion
                #region Ground floor quasi-steady-state calculation

                // Conductance of the slab including all the layers in contact with ground via ISO 13370 -> no heat loss to ambient, no ventilation
                if (ground[id].Choice_FloorSlabType == 1)   // Unheated basement
                    ground[id].ConductanceOfComponentsWithGroundContact_W_K = ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * ground[id].FloorSlabArea_m2 +
                        ground[id].FloorSlabPerimeter_m * ground[id].BasementDepth_m * ground[id].U_Value_WallBelowGround_W_m2K + SteadyStateFraction_W_K;

                if (ground[id].Choice_FloorSlabType == 2)   // Heated basement
                    ground[id].ConductanceOfComponentsWithGroundContact_W_K = ground[id].U_Value_Basement_FloorSlab_i_W_m2K * ground[id].FloorSlabArea_m2 +
                        ground[id].FloorSlabPerimeter_m * ground[id].BasementDepth_m * ground[id].U_Value_WallBelowGround_W_m2K + SteadyStateFraction_W_K;

                if (ground[id].Choice_FloorSlabType == 3)   // Floor slab
                    ground[id].ConductanceOfComponentsWithGroundContact_W_K = ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K *
                        ground[id].FloorSlabArea_m2 + SteadyStateFraction_W_K;

                if (ground[id].Choice_FloorSlabType == 4)   // Vented crawl space
                    ground[id].ConductanceOfComponentsWithGroundContact_W_K = ground[id].U_Value_CrawlSpace_W_m2_K * ground[id].FloorSlabArea_m2 +
                        SteadyStateFraction_W_K;

                // Additional insulation of foundation walls for the unheated basement
                if (ground[id].Choice_FloorSlabType == 1)   //only for unheated basement situations
                {
                    //adding also the additional surface of the foundation wall
                    ground[id].AdditionalInsulationStandard = ground[id].BasementDepth_m * ground[id].FloorSlabPerimeter_m;
                }
                else
                {
                    //all other cases to not add any contribution
                    ground[id].AdditionalInsulationStandard = 0;
                }

                // Relative insulation standard λ·(A + extra wall area)/(L_s·B'). Only type 1 adds
                // the basement wall area. The result is used solely in the groundwater correction.
                ground[id].RelativeInsulationStandard = ThermalConductivity_W_mK * (ground[id].FloorSlabArea_m2 + ground[id].AdditionalInsulationStandard) /
                    ground[id].ConductanceOfComponentsWithGroundContact_W_K / ground[id].CharactDimensionOfFloorSlab_m;

                // Groundwater correction based on equation 31 of ISO 13370
                ground[id].RelativeGroundwaterDepth = ground[id].DepthOfTheGroundwaterTable_m / ground[id].CharactDimensionOfFloorSlab_m;
                // The flow is converted from m/d to m/s with 86400 and scaled by 4.19e6. A zero
                // flow gives an infinite relative velocity; atan then returns π/2, the bracketed
                // term becomes 0, and the correction factor is exactly 1.
                ground[id].RelativeGroundwaterVelocity = ThermalConductivity_W_mK / (4.19e+06 * ground[id].GroundwaterFlowRate_m_d / 86400.0) / ground[id].CharactDimensionOfFloorSlab_m;
                // A deep water table drives the exponential toward 0 and the factor toward 1. For
                // example, a depth of one B' gives exp(-3.75) ≈ 0.0235, so the correction stays
                // small.
                ground[id].GroundwaterCorrectionFactor = 1 + 0.583 * (1 - 2 / Math.PI * Math.Atan(23 * ground[id].RelativeGroundwaterVelocity)) *
                    Math.Exp(-3.75 * ground[id].RelativeGroundwaterDepth) / (ground[id].RelativeInsulationStandard + 0.35);
                // Missing depth or flow inputs produce NaN somewhere in the chain. The factor then
                // falls back to 1, meaning no groundwater correction.
                if (double.IsNaN(ground[id].GroundwaterCorrectionFactor) || double.IsNaN(ground[id].DepthOfTheGroundwaterTable_m) ||
                    double.IsNaN(ground[id].GroundwaterFlowRate_m_d)) ground[id].GroundwaterCorrectionFactor = 1;

                #region Ground floor type 1 (Unheated basement)

                // Type 1 uses the same floor thickness as the slab. The 0.5·z term adds half the
                // basement depth, so a deeper basement lowers the floor U-value.
                if (ground[id].Choice_FloorSlabType == 1)
                {
                    ground[id].EqualThicknessFloorSlab_m = ground[id].EqualThicknessFloor_m;
                    // Picks the well-insulated form when d + 0.5z ≥ B', otherwise the logarithmic
                    // form. For example, B' 5, d 10 and z 2 give 11 ≥ 5, so U = 2/(2.285 + 11) ≈
                    // 0.151.
                    if (ground[id].EqualThicknessFloorSlab_m + 0.5 * ground[id].BasementDepth_m >= ground[id].CharactDimensionOfFloorSlab_m)
                    {
                        ground[id].AverageU_Value_FloorSlab_Calc_W_m2K = ThermalConductivity_W_mK / (0.457 * ground[id].CharactDimensionOfFloorSlab_m +
                            ground[id].EqualThicknessFloorSlab_m + 0.5 * ground[id].BasementDepth_m);
                    }
                    else
                    {
                        ground[id].AverageU_Value_FloorSlab_Calc_W_m2K = 2.0 * ThermalConductivity_W_mK / (Math.PI * ground[id].CharactDimensionOfFloorSlab_m +
                            ground[id].EqualThicknessFloorSlab_m + 0.5 * ground[id].BasementDepth_m) *
                            Math.Log(Math.PI * ground[id].CharactDimensionOfFloorSlab_m / (ground[id].EqualThicknessFloorSlab_m +
                            0.5 * ground[id].BasementDepth_m) + 1);
                    }

                    // Wall equivalent thickness from the below-ground wall U-value. A zero U-value
                    // makes it infinite and the wall logarithm below zero.
                    ground[id].EqualThicknessBasementWall_m = ThermalConductivity_W_mK / ground[id].U_Value_WallBelowGround_W_m2K;
                    // A zero depth would divide by zero in the wall formula, so it becomes 0.0001
                    // m. The change is stored on the entry, so the phase shift, the conductance
                    // and the later w term all see 0.0001, not 0.
                    if (ground[id].BasementDepth_m == 0) ground[id].BasementDepth_m = 0.0001;
                    ground[id].AverageU_Value_BasementWall_Calc_W_m2K = 2.0 * ThermalConductivity_W_mK / (Math.PI * ground[id].BasementDepth_m) *
                        (1.0 + 0.5 * Math.Min(ground[id].EqualThicknessFloor_m, ground[id].EqualThicknessBasementWall_m) /
                        (Math.Min(ground[id].EqualThicknessFloor_m, ground[id].EqualThicknessBasementWall_m) + ground[id].BasementDepth_m)) *
                        Math.Log(ground[id].BasementDepth_m / ground[id].EqualThicknessBasementWall_m + 1);
                    // Includes the groundwater correction factor
                    ground[id].SteadyStateConductance1_W_K = (ground[id].FloorSlabArea_m2 * ground[id].AverageU_Value_FloorSlab_Calc_W_m2K +
                        ground[id].BasementDepth_m * ground[id].FloorSlabPerimeter_m * ground[id].AverageU_Value_BasementWall_Calc_W_m2K) *
                        ground[id].GroundwaterCorrectionFactor;
                    // When the basement reaches the penetration depth, the wall governs the phase
                    // lag; otherwise the floor does.
                    if (ground[id].BasementDepth_m >= ground[id].PeriodicPenetrationDepth_m)
                        eqThickness = ground[id].EqualThicknessBasementWall_m;
                    else
                        eqThickness = ground[id].EqualThicknessFloorSlab_m;

                    // Phase shift in months is 1.5 - 0.42·ln(δ/d + 1). For example, δ 3.17 and d
                    // 10 give 1.5 - 0.42·0.275 ≈ 1.38 months.
                    ground[id].PhaseShift1_months = 1.5 - 0.42 * Math.Log(ground[id].PeriodicPenetrationDepth_m / eqThickness + 1);
                    // f_d with the 0.37 constant
                    ground[id].ExteriorPeriodicConductance1_W_K = 0.37 * ground[id].FloorSlabPerimeter_m * ThermalConductivity_W_mK *
                        (2 * (1 - Math.Exp(-1.0 * ground[id].BasementDepth_m / ground[id].PeriodicPenetrationDepth_m)) *
                        Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessBasementWall_m + 1) +
                        Math.Exp(-1.0 * ground[id].BasementDepth_m / ground[id].PeriodicPenetrationDepth_m) *
                        Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloorSlab_m + 1));
                }

                #endregion
                #region Ground floor type 2 (Heated basement)

                // Type 2 takes its floor thickness from the basement floor-slab U-value rather
                // than from the slab/ceiling value.
                if (ground[id].Choice_FloorSlabType == 2)
                {
                    // A zero basement floor U makes this thickness infinite, which turns the floor
                    // U below to zero.
                    ground[id].EqualThicknessFloorSlab_m = ThermalConductivity_W_mK / ground[id].U_Value_Basement_FloorSlab_i_W_m2K;
                    // Same well-insulated versus logarithmic choice as in type 1, using this
                    // type's floor thickness.
                    if (ground[id].EqualThicknessFloorSlab_m + 0.5 * ground[id].BasementDepth_m >= ground[id].CharactDimensionOfFloorSlab_m)
                    {
                        ground[id].AverageU_Value_FloorSlab_Calc_W_m2K = ThermalConductivity_W_mK / (0.457 * ground[id].CharactDimensionOfFloorSlab_m +
                            ground[id].EqualThicknessFloorSlab_m + 0.5 * ground[id].BasementDepth_m);
                    }
                    else
                    {
                        ground[id].AverageU_Value_FloorSlab_Calc_W_m2K = 2.0 * ThermalConductivity_W_mK / (Math.PI * ground[id].CharactDimensionOfFloorSlab_m +
                            ground[id].EqualThicknessFloorSlab_m + 0.5 * ground[id].BasementDepth_m) *
                            Math.Log(Math.PI * ground[id].CharactDimensionOfFloorSlab_m / (ground[id].EqualThicknessFloorSlab_m +
                            0.5 * ground[id].BasementDepth_m) + 1);
                    }
                    // There is no zero-depth guard here, so the wall formula divides by the
                    // basement depth exactly as given.
                    ground[id].EqualThicknessBasementWall_m = ThermalConductivity_W_mK / ground[id].U_Value_WallBelowGround_W_m2K;
                    // The factor (1 + 0.5·dmin/(dmin + z)) uses the smaller of the floor and wall
                    // thicknesses. A thinner of the two therefore gives a smaller increase.
                    ground[id].AverageU_Value_BasementWall_Calc_W_m2K = 2.0 * ThermalConductivity_W_mK / (Math.PI * ground[id].BasementDepth_m) *
                        (1.0 + 0.5 * Math.Min(ground[id].EqualThicknessFloor_m, ground[id].EqualThicknessBasementWall_m) /
                        (Math.Min(ground[id].EqualThicknessFloor_m, ground[id].EqualThicknessBasementWall_m) + ground[id].BasementDepth_m)) *
                        Math.Log(ground[id].BasementDepth_m / ground[id].EqualThicknessBasementWall_m + 1);
                    // Includes the groundwater correction factor
                    ground[id].SteadyStateConductance1_W_K = (ground[id].FloorSlabArea_m2 * ground[id].AverageU_Value_FloorSlab_Calc_W_m2K +
                        ground[id].BasementDepth_m * ground[id].FloorSlabPerimeter_m * ground[id].AverageU_Value_BasementWall_Calc_W_m2K) *
                        ground[id].GroundwaterCorrectionFactor;
                    // f_d with the 0.37 constant
                    ground[id].ExteriorPeriodicConductance1_W_K = 0.37 * ground[id].FloorSlabPerimeter_m * ThermalConductivity_W_mK *
                        (2 * (1 - Math.Exp(-1.0 * ground[id].BasementDepth_m / ground[id].PeriodicPenetrationDepth_m)) *
                        Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessBasementWall_m + 1) +
                        Math.Exp(-1.0 * ground[id].BasementDepth_m / ground[id].PeriodicPenetrationDepth_m) *
                        Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloorSlab_m + 1));

                    // Two nodes model (floor + basement)
                    ground[id].SteadyStateConductance2_W_K = ground[id].FloorSlabArea_m2 / (1 / ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K +
                        ground[id].FloorSlabArea_m2 / (ground[id].SteadyStateConductance1_W_K + ground[id].HeightBasementWallAboveGround_m *
                        ground[id].FloorSlabPerimeter_m * ground[id].U_Value_WallAboveGround_W_m2K + 0.33 * ground[id].AirChangeUnheatedBasement_1_h *
                        ground[id].BasementVolume_m3));
                    // Same wall-or-floor choice as type 1, but the result goes into
                    // PhaseShift2_months.
                    if (ground[id].BasementDepth_m >= ground[id].PeriodicPenetrationDepth_m)
                        eqThickness = ground[id].EqualThicknessBasementWall_m;
                    else
                        eqThickness = ground[id].EqualThicknessFloorSlab_m;

                    // PhaseShift2_months is the only phase result for type 2. It is picked later
                    // only if no phase shift was supplied.
                    ground[id].PhaseShift2_months = 1.5 - 0.42 * Math.Log(ground[id].PeriodicPenetrationDepth_m / eqThickness + 1);

                    // Two nodes model (floor + basement)
                    ground[id].ExteriorPeriodicConductance2_W_K = ground[id].FloorSlabArea_m2 * ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K *
                        (ground[id].ExteriorPeriodicConductance1_W_K + ground[id].HeightBasementWallAboveGround_m * ground[id].FloorSlabPerimeter_m *
                        ground[id].U_Value_WallAboveGround_W_m2K + 0.33 * ground[id].AirChangeUnheatedBasement_1_h * ground[id].BasementVolume_m3) /
                        ((ground[id].FloorSlabArea_m2 + ground[id].BasementDepth_m * ground[id].FloorSlabPerimeter_m) * ThermalConductivity_W_mK /
                        ground[id].PeriodicPenetrationDepth_m + ground[id].HeightBasementWallAboveGround_m * ground[id].FloorSlabPerimeter_m *
                        ground[id].U_Value_WallAboveGround_W_m2K + 0.33 * ground[id].AirChangeUnheatedBasement_1_h * ground[id].BasementVolume_m3 +
                        ground[id].FloorSlabArea_m2 * ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K);
                }

                #endregion
                #region Ground floor type 3 (Floor slab)

                // Type 3 applies no basement depth, and its slab U comes from the
                // thermal-bridge-inclusive floor thickness.
                if (ground[id].Choice_FloorSlabType == 3)
                {
                    // The threshold is d ≥ B' for the well-insulated form. For example, d 10 and
                    // B' 5 give U = 2/(2.285 + 10) ≈ 0.163.
                    if (ground[id].EqualThicknessFloor_m >= ground[id].CharactDimensionOfFloorSlab_m)
                    {
                        ground[id].HeatTransferCoefficient_W_m2K = ThermalConductivity_W_mK / (0.457 *
                            ground[id].CharactDimensionOfFloorSlab_m + ground[id].EqualThicknessFloor_m);
                    }
                    else
                    {
                        ground[id].HeatTransferCoefficient_W_m2K = 2.0 * ThermalConductivity_W_mK / (Math.PI * ground[id].CharactDimensionOfFloorSlab_m +
                           ground[id].EqualThicknessFloor_m) * Math.Log(Math.PI * ground[id].CharactDimensionOfFloorSlab_m / ground[id].EqualThicknessFloor_m + 1);
                    }
                    // Extra equivalent thickness d' = dn·(λ/λn - 1); for example, 0.1 m at 0.04
                    // W/mK in soil of 2.0 gives 4.9 m. Missing insulation inputs yield NaN, which
                    // is reset to 0.
                    ground[id].EqInsulationThicknessPerimeterInsulation_m = ground[id].PerimeterInsulationThickness_m * (ThermalConductivity_W_mK /
                        ground[id].ConductivityPerimeterInsulation_W_mK - 1);
                    if (double.IsNaN(ground[id].EqInsulationThicknessPerimeterInsulation_m))
                        ground[id].EqInsulationThicknessPerimeterInsulation_m = 0;
                    // Position 2 uses the insulation width/depth D directly, and position 3 uses
                    // 2D in the same log difference. Any other position leaves the correction
                    // unassigned here.
                    if (ground[id].Choice_PositionOfThePerimeterInsulation == 2)
                    {
                        // Because d + d' ≥ d, the second log is smaller and the correction is
                        // negative, lowering the conductance. For example, D 1, d 10 and d' 4.9
                        // give -(2/π)·(0.0953 - 0.0649) ≈ -0.019 W/mK.
                        ground[id].PerimeterInsulationCorrection_W_mK = -1.0 * ThermalConductivity_W_mK / Math.PI * (Math.Log(ground[id].PerimeterInsulationWidthDepth_m /
                            ground[id].EqualThicknessFloor_m + 1) - Math.Log(ground[id].PerimeterInsulationWidthDepth_m / (ground[id].EqualThicknessFloor_m +
                            ground[id].EqInsulationThicknessPerimeterInsulation_m) + 1));
                    }
                    if (ground[id].Choice_PositionOfThePerimeterInsulation == 3)
                    {
                        ground[id].PerimeterInsulationCorrection_W_mK = -1.0 * ThermalConductivity_W_mK/Math.PI * (Math.Log(2 * ground[id].PerimeterInsulationWidthDepth_m /
                            ground[id].EqualThicknessFloor_m + 1) - Math.Log(2 * ground[id].PerimeterInsulationWidthDepth_m / (ground[id].EqualThicknessFloor_m +
                            ground[id].EqInsulationThicknessPerimeterInsulation_m) + 1));
                    }
                    // A NaN correction (for example, from a NaN width) is reset to 0, so it adds
                    // nothing to the steady conductance.
                    if (double.IsNaN(ground[id].PerimeterInsulationCorrection_W_mK))
                        ground[id].PerimeterInsulationCorrection_W_mK = 0;

                    // Includes the groundwater correction factor
                    ground[id].SteadyStateConductance3_W_K = (ground[id].HeatTransferCoefficient_W_m2K * ground[id].FloorSlabArea_m2 +
                        ground[id].FloorSlabPerimeter_m * ground[id].PerimeterInsulationCorrection_W_mK)*
                        ground[id].GroundwaterCorrectionFactor;
                    // The phase shift always uses the floor equivalent thickness, whatever the
                    // insulation position.
                    ground[id].PhaseShift3_months = 1.5 - 0.42 * Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloor_m + 1);

                    // f_d depending on the extension of the perimeter insulation
                    if (ground[id].Choice_PositionOfThePerimeterInsulation == 2)
                    {
                        // The periodic term blends the insulated and uninsulated logarithms,
                        // weighted by exp(-D/δ). A wider insulation shifts the weight toward the
                        // insulated term.
                        ground[id].ExteriorPeriodicConductance3_W_K = 0.37 * ground[id].FloorSlabPerimeter_m * ThermalConductivity_W_mK *
                            ((1 - Math.Exp(-1.0 * ground[id].PerimeterInsulationWidthDepth_m / ground[id].PeriodicPenetrationDepth_m)) *
                            Math.Log(ground[id].PeriodicPenetrationDepth_m / ( ground[id].EqualThicknessFloor_m + ground[id].EqInsulationThicknessPerimeterInsulation_m) + 1) +
                            Math.Exp(-1.0 * ground[id].PerimeterInsulationWidthDepth_m / ground[id].PeriodicPenetrationDepth_m) *
                            Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloor_m + 1));
                    }

                    if (ground[id].Choice_PositionOfThePerimeterInsulation == 3)
                    {
                        // Position 3 uses 2D in the exponentials, matching the doubled width in
                        // its steady correction.
                        ground[id].ExteriorPeriodicConductance3_W_K = 0.37 * ground[id].FloorSlabPerimeter_m * ThermalConductivity_W_mK *
                            ((1 - Math.Exp(-2.0 * ground[id].PerimeterInsulationWidthDepth_m / ground[id].PeriodicPenetrationDepth_m)) *
                            Math.Log(ground[id].PeriodicPenetrationDepth_m / (ground[id].EqualThicknessFloor_m + ground[id].EqInsulationThicknessPerimeterInsulation_m) + 1) +
                            Math.Exp(-2.0 * ground[id].PerimeterInsulationWidthDepth_m / ground[id].PeriodicPenetrationDepth_m) *
                            Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloor_m + 1));
                    }
                    // Position 1 has no insulation term, so only the bare-floor logarithm is used.
                    if (ground[id].Choice_PositionOfThePerimeterInsulation == 1)
                    {
                        ground[id].ExteriorPeriodicConductance3_W_K = 0.37 * ground[id].FloorSlabPerimeter_m * ThermalConductivity_W_mK * 
                            Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloor_m + 1);
                    }
                }

                #endregion
                #region Ground floor type 4 (Vented crawl space)

                // Type 4 treats the crawl-space floor as the ground element and the slab/ceiling
                // above as a series layer.
                if (ground[id].Choice_FloorSlabType == 4)
                {
                    // Equivalent thickness of the crawl-space floor from its own U-value. The
                    // ceiling thickness is not used here.
                    ground[id].EqInsulationThicknessCrawlSpace_m = ThermalConductivity_W_mK / ground[id].U_Value_CrawlSpace_W_m2_K;
                    // Only the logarithmic form is used, with no well-insulated branch, and the
                    // groundwater factor is applied to this U-value directly.
                    ground[id].AverageU_Value_CrawlSpace_W_m2_K = 2.0 * ThermalConductivity_W_mK / (Math.PI * ground[id].CharactDimensionOfFloorSlab_m +
                        ground[id].EqInsulationThicknessCrawlSpace_m) * Math.Log(Math.PI * ground[id].CharactDimensionOfFloorSlab_m /
                        ground[id].EqInsulationThicknessCrawlSpace_m + 1)*
                        ground[id].GroundwaterCorrectionFactor;

                    // With no wind speed, the ventilation part of the next term is zero and only
                    // the crawl-space walls count.
                    if (double.IsNaN(ground[id].AverageWindVelocityAt10mHeight_intern_m_s)) ground[id].AverageWindVelocityAt10mHeight_intern_m_s = 0;
                    // Wall part is 2h·Uw/B'; ventilation part is 1450·ε·v·fw/(B'·P). Both are per
                    // square metre of floor.
                    ground[id].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K = 2 * ground[id].HeightOfCrawlSpaceWall_m *
                        ground[id].AverageU_Value_CrawlSpaceWall_W_m2_K / ground[id].CharactDimensionOfFloorSlab_m + 1450 *
                        ground[id].AreaOfVentilationOpeningsCrawlSpace_m2 * ground[id].AverageWindVelocityAt10mHeight_intern_m_s *
                        ground[id].WindShieldFactor_factor /
                        (ground[id].CharactDimensionOfFloorSlab_m * ground[id].FloorSlabPerimeter_m);
                    // Floor area divided by the sum of two resistances in series: the ceiling, and
                    // the parallel ground path plus wall-and-ventilation path.
                    ground[id].SteadyStateConductance4_W_K = ground[id].FloorSlabArea_m2 / (1 / ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K +
                        1 / (ground[id].AverageU_Value_CrawlSpace_W_m2_K + ground[id].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K));

                    // The phase shift uses the ceiling thickness, while the periodic conductance
                    // below uses the crawl-space floor thickness.
                    ground[id].PhaseShift4_months = 1.5 - 0.42 * Math.Log(ground[id].PeriodicPenetrationDepth_m / ground[id].EqualThicknessFloor_m + 1);

                    // f_d with the 0.37 constant
                    ground[id].ExteriorPeriodicConductance4_W_K = ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K * (0.37 *
                        ground[id].FloorSlabPerimeter_m * ThermalConductivity_W_mK * Math.Log(ground[id].PeriodicPenetrationDepth_m /
                        ground[id].EqInsulationThicknessCrawlSpace_m + 1) + ground[id].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K *
                        ground[id].FloorSlabArea_m2) /
                        (ThermalConductivity_W_mK / ground[id].PeriodicPenetrationDepth_m + ground[id].AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K +
                        ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K);
                }

                #endregion

                // A supplied phase shift is kept; only a NaN input is replaced by the type's
                // computed value.
                if (double.IsNaN(ground[id].PhaseShiftMonths))
                {
                    if (ground[id].Choice_FloorSlabType == 1) ground[id].PhaseShiftMonths = ground[id].PhaseShift1_months;
                    if (ground[id].Choice_FloorSlabType == 2) ground[id].PhaseShiftMonths = ground[id].PhaseShift2_months;
                    if (ground[id].Choice_FloorSlabType == 3) ground[id].PhaseShiftMonths = ground[id].PhaseShift3_months;
                    if (ground[id].Choice_FloorSlabType == 4) ground[id].PhaseShiftMonths = ground[id].PhaseShift4_months;
                }
                // The class-level phase shift is overwritten by every entry except type 5, so the
                // last such entry in the list decides it.
                if(ground[id].Choice_FloorSlabType != 5) PhaseShiftMonths = ground[id].PhaseShiftMonths;

                // The type-specific conductances do not include the perimeter thermal-bridge part,
                // so it is added here once for each type.
                if (ground[id].Choice_FloorSlabType == 1) ground[id].SteadyStateConductance_W_K = ground[id].SteadyStateConductance1_W_K + SteadyStateFraction_W_K;
                if (ground[id].Choice_FloorSlabType == 2) ground[id].SteadyStateConductance_W_K = ground[id].SteadyStateConductance2_W_K + SteadyStateFraction_W_K;
                if (ground[id].Choice_FloorSlabType == 3) ground[id].SteadyStateConductance_W_K = ground[id].SteadyStateConductance3_W_K + SteadyStateFraction_W_K;
                if (ground[id].Choice_FloorSlabType == 4) ground[id].SteadyStateConductance_W_K = ground[id].SteadyStateConductance4_W_K + SteadyStateFraction_W_K;

                if (ground[id].Choice_FloorSlabType == 1) ground[id].ExteriorPeriodicConductance_W_K = ground[id].ExteriorPeriodicConductance1_W_K;
                if (ground[id].Choice_FloorSlabType == 2) ground[id].ExteriorPeriodicConductance_W_K = ground[id].ExteriorPeriodicConductance2_W_K;
                if (ground[id].Choice_FloorSlabType == 3) ground[id].ExteriorPeriodicConductance_W_K = ground[id].ExteriorPeriodicConductance3_W_K;
                if (ground[id].Choice_FloorSlabType == 4) ground[id].ExteriorPeriodicConductance_W_K = ground[id].ExteriorPeriodicConductance4_W_K;


                // The harmonic part is added before capping, so the periodic conductance never
                // exceeds the steady conductance.
                if (double.IsNaN(ground[id].HarmonicFraction_W_K)) ground[id].HarmonicFraction_W_K = 0;
                ground[id].ExteriorPeriodicConductance_W_K = Math.Min(ground[id].SteadyStateConductance_W_K, (ground[id].ExteriorPeriodicConductance_W_K +
                   ground[id].HarmonicFraction_W_K));
                // Steady heat flow is the conductance times the gap between the winter indoor
                // temperature and the ground surface mean.
                ground[id].SteadyStateHeatFlow_W = ground[id].SteadyStateConductance_W_K * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC);
                // The factor 6/(tπ)·2·sin(πt/12) averages the cosine over the heating period. For
                // example, t = 6 gives 0.637; multiplied by cos(π·1.38/6) ≈ 0.749, that is about
                // 0.477 of amplitude times conductance.
                ground[id].PeriodicHeatFlow_W = ground[id].ExteriorPeriodicConductance_W_K * (6 / (LengthOfTheHeatingPeriod_months * Math.PI)) * 2 *
                    Math.Sin((Math.PI / 12) * LengthOfTheHeatingPeriod_months) * Math.Cos((Math.PI / 6) * ground[id].PhaseShiftMonths) *
                    AmplitudeOfGroundSurfaceTemperature_degreesC;
                // Watts times months times 8.76/12 gives kWh, since a year is 8760 h. For example,
                // 100 W over 6 months gives 438 kWh.
                ground[id].HeatLossesDuringHeatingPeriod_kWh = (ground[id].SteadyStateHeatFlow_W + ground[id].PeriodicHeatFlow_W) * LengthOfTheHeatingPeriod_months * 8.76 / 12.0;

                // Only type 1 adds the below-grade wall conductance to the reference conductance.
                // All other types use 0.
                if (ground[id].Choice_FloorSlabType == 1) w = ground[id].U_Value_WallBelowGround_W_m2K * ground[id].BasementDepth_m * ground[id].FloorSlabPerimeter_m;
                else w = 0;

                // The ratio of heating-period losses to the reference conductance times the
                // exterior degree hours in kKh is dimensionless. Type 5 gets NaN.
                if (ground[id].Choice_FloorSlabType == 5)
                    ground[id].GroundReductionFactor = double.NaN;
                else
                    ground[id].GroundReductionFactor = ground[id].HeatLossesDuringHeatingPeriod_kWh / ((ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K *
                        ground[id].FloorSlabArea_m2 + SteadyStateFraction_W_K + w) * HeatingDegreeHours_Exterior_kKh_a);

                #region Winter and summer design temperatures

                // w is recomputed with the same rule as above for the monthly temperature
                // denominators.
                if (ground[id].Choice_FloorSlabType == 1) w = ground[id].U_Value_WallBelowGround_W_m2K * ground[id].BasementDepth_m * ground[id].FloorSlabPerimeter_m;
                if (ground[id].Choice_FloorSlabType == 2) w = 0;
                if (ground[id].Choice_FloorSlabType == 3) w = 0;
                if (ground[id].Choice_FloorSlabType == 4) w = 0;
                if (ground[id].Choice_FloorSlabType == 5) w = 0;


                // The heating design value starts high, so the first month always replaces it. The
                // cooling design value starts at 0, so it stays 0 unless some summer month is
                // warmer than 0.
                ground[id].DesignGroundTemperatureForHeatingLoad_degreeC = 100; // Setting initial value high for calculation in loop
                ground[id].DesignGroundTemperatureForCoolingLoad_degreeC = (0);

                // Only indices 1 to 12 are written, so the monthly arrays need at least 13 slots,
                // and slot 0 is left untouched.
                if (ground[id].Choice_FloorSlabType == 5)
                {
                    for (int j = 1; j <= 12; j++)
                    {
                        ground[id].MonthlyAverageGroundTemperaturesWinter_degreeC[j] = double.NaN;
                    }
                    for (int j = 1; j <= 12; j++)
                    {
                        ground[id].MonthlyAverageGroundTemperaturesSummer_degreeC[j] = double.NaN;
                    }
                    ground[id].DesignGroundTemperatureForHeatingLoad_degreeC = double.NaN;
                    ground[id].DesignGroundTemperatureForCoolingLoad_degreeC = double.NaN;
                }
                else
                {
                    //Winter
                    for (int j = 1; j <= 12; j++)
                    {
                        // The ground temperature is the indoor temperature minus the month's heat
                        // flow divided by the reference conductance. The (j - 1 - φ) term places
                        // January at phase zero, shifted by the phase lag in months.
                        ground[id].MonthlyAverageGroundTemperaturesWinter_degreeC[j] = (AverageIndoorTemperatureWinter_degreeC) -
                            (ground[id].SteadyStateConductance_W_K * (AverageIndoorTemperatureWinter_degreeC - AverageGroundSurfaceTemperature_degreeC) +
                            ground[id].ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC *
                            Math.Cos((Math.PI * 2) * (j - 1 - ground[id].PhaseShiftMonths) / 12)) / (ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K *
                            ground[id].FloorSlabArea_m2 + SteadyStateFraction_W_K + w);
                        // Keeps the coldest winter month as the design ground temperature for the
                        // heating load.
                        if (ground[id].MonthlyAverageGroundTemperaturesWinter_degreeC[j] < ground[id].DesignGroundTemperatureForHeatingLoad_degreeC )
                            ground[id].DesignGroundTemperatureForHeatingLoad_degreeC = ground[id].MonthlyAverageGroundTemperaturesWinter_degreeC[j];
                    }

                    //Summer
                    for (int j = 1; j <= 12; j++)
                    {
                        // Same relation, but against the summer overheating limit instead of the
                        // winter indoor temperature.
                        ground[id].MonthlyAverageGroundTemperaturesSummer_degreeC[j] = OverheatingLimitIndoorTemperature_Summer_degreeC -
                            (ground[id].SteadyStateConductance_W_K * (OverheatingLimitIndoorTemperature_Summer_degreeC - AverageGroundSurfaceTemperature_degreeC) +
                            ground[id].ExteriorPeriodicConductance_W_K * AmplitudeOfGroundSurfaceTemperature_degreesC * Math.Cos((Math.PI * 2) * (j - 1 -
                            ground[id].PhaseShiftMonths) / 12)) / (ground[id].AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K *
                            ground[id].FloorSlabArea_m2 + SteadyStateFraction_W_K + w);
                        // Keeps the warmest summer month as the design ground temperature for the
                        // cooling load.
                        if (ground[id].MonthlyAverageGroundTemperaturesSummer_degreeC[j] > ground[id].DesignGroundTemperatureForCoolingLoad_degreeC)
                            ground[id].DesignGroundTemperatureForCoolingLoad_degreeC  = ground[id].MonthlyAverageGroundTemperaturesSummer_degreeC[j];
                    }
                }

                #endregion
            }

                #endregion
        }

        #endregion
    }
}
