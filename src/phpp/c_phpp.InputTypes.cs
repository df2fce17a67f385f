/*
 * Holds the input records of the c_phpp model as nested classes: a room-use pattern,
 * ground-contact data, a heat-pump combination, electric demand entries, solar collectors, solar
 * storages, storage links and occupant groups. Most classes copy constructor arguments into public
 * fields and leave their result fields at 0 or NaN for other code to fill. c_UtilizationPattern
 * and c_ElectricDemand also derive values in their constructors. NaN stands for "not given"
 * wherever a constructor checks for it, and such an argument is replaced by a default or a derived
 * value. A c_Solarstorage refers to its collectors only by integer ID, and c_StorageConnection
 * pairs a heat generator ID with a storage ID in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Describes when and how a room category is used. The constructor fills defaults for NaN
        /// inputs and, for each month at the given latitude, works out how many use hours fall
        /// outside a day window.
        /// </summary>
        public class c_UtilizationPattern
        {
            #region input variables

            /// <summary>
            /// The NaN ones among the setpoint, temperature reduction, daily, annual, daytime,
            /// nighttime, heating and ventilation hour arguments are replaced. Latitude_degree is
            /// used only inside this constructor and is not stored. Order matters below: daily
            /// hours are set before annual hours, annual and nighttime hours before daytime hours,
            /// and heating hours before ventilation hours.
            /// </summary>
            public c_UtilizationPattern(int ID_RoomCategory_, double BeginUtilization_h_, double EndUtilization_h_, double AnnualUtilizationDays_day_a_, double IlluminationLevel_lux_, double HeightOfUtilizationLevel_1_m_, double RelativeAbsenteeism_, double PartUseFactorOfBuildingOperatingPeriodForLighting_, double AverageOccupancy_m2_Pers_, double RoomSetpointTemperature_degreeC_, double HeatingTemperatureReduction_K_, double DailyUtilizationHours_h_day_, double AnnualUtilizationHours_h_a_, double AnnualUtilizationHoursDaytime_h_a_, double AnnualUtilizationHoursNighttime_h_a_, double DailyHeatingOperationHours_h_day_, double DailyVentilationOperatingHours_h_day_, double NumberOfMaxTabsPerDay_, double NaN_, double Latitude_degree)
            {
                this.ID_RoomCategory = ID_RoomCategory_;
                this.BeginUtilization_h = BeginUtilization_h_;
                this.EndUtilization_h = EndUtilization_h_;
                this.AnnualUtilizationDays_day_a = AnnualUtilizationDays_day_a_;
                this.IlluminationLevel_lux = IlluminationLevel_lux_;
                this.HeightOfUtilizationLevel_1_m = HeightOfUtilizationLevel_1_m_;
                this.RelativeAbsenteeism = RelativeAbsenteeism_;
                this.PartUseFactorOfBuildingOperatingPeriodForLighting = PartUseFactorOfBuildingOperatingPeriodForLighting_;
                this.AverageOccupancy_m2_Pers = AverageOccupancy_m2_Pers_;

                // A NaN setpoint falls back to 20; any other value, including 0, is kept as
                // passed.
                if (double.IsNaN(RoomSetpointTemperature_degreeC_)) { this.RoomSetpointTemperature_degreeC = 20; }
                else { this.RoomSetpointTemperature_degreeC = RoomSetpointTemperature_degreeC_; }

                // Same rule as the setpoint: NaN becomes 4, anything else is kept.
                if (double.IsNaN(HeatingTemperatureReduction_K_)) { this.HeatingTemperatureReduction_K = 4; }
                else { this.HeatingTemperatureReduction_K = HeatingTemperatureReduction_K_; }

                // Replaced by NaN_ at the end of the constructor, so the stored value is whatever
                // the caller passes.
                this.NaN = System.Double.NaN;
                // One day-of-year value per month, each near the middle of that month; days_month
                // below gives February 28 days, matching the 365 used in the divisions.
                double[] day = new double[] { 15, 46, 74, 105, 135, 166, 196, 227, 258, 288, 319, 349 };
                double[] days_month = new double[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
                // For each month these hold the earlier and later boundary hour of the window; use
                // hours before BeginNight_h or after EndNight_h are what the loop below counts as
                // night hours.
                double[] BeginNight_h = new double[12];
                double[] EndNight_h = new double[12];

                for (int j = 0; j < day.Length; j++)
                {
                    // 0.017453292519943295 is π/180, which turns degrees into radians. bbb is an
                    // angle in degrees built from three cosine terms of the day's position in a
                    // 365-day year.
                    double bbb = 0.3948 - 23.2559 * System.Math.Cos(0.017453292519943295 * ((day[j] * 360d / 365d) + 9.1)) - 0.3915 * System.Math.Cos(0.017453292519943295 * (2 * day[j] * 360d / 365d + 5.4)) - 0.1764 * System.Math.Cos(0.017453292519943295 * (3 * day[j] * 360d / 365d + 26d));
                    double aaa;

                    // The ratio tested here is the argument of Acos below, taken in magnitude;
                    // when it exceeds 1 Acos would return NaN, so aaa is fixed at 12. That makes
                    // BeginNight_h 0 and EndNight_h 24, so the month gets no night hours.
                    if ((System.Math.Abs(-System.Math.Sin(0.017453292519943295 * Latitude_degree) * System.Math.Sin(0.017453292519943295 * bbb)) / (System.Math.Cos(0.017453292519943295 * Latitude_degree) * System.Math.Cos(0.017453292519943295 * bbb))) > 1) { aaa = 12; }
                    else
                    {
                        // acos of -sin(lat)·sin(bbb)/(cos(lat)·cos(bbb)) is an angle in radians,
                        // and multiplying it by 12/π turns it into hours, so a zero argument gives
                        // 6. The trailing two-sine term, call it c, is added here and subtracted
                        // in bbb_2.
                        aaa = 12 * System.Math.Acos(-System.Math.Sin(0.017453292519943295 * Latitude_degree) * System.Math.Sin(0.017453292519943295 * bbb) / (System.Math.Cos(0.017453292519943295 * Latitude_degree) * System.Math.Cos(0.017453292519943295 * bbb))) / 3.141592653589793 + (-0.1752 * System.Math.Sin(0.033430000000000003 * day[j] + 0.5474) - 0.134 * System.Math.Sin(0.018234 * day[j] - 0.1939));
                    }

                    double bbb_2;

                    // Same test and same fallback as for aaa, so aaa and bbb_2 are either both 12
                    // or both computed.
                    if ((System.Math.Abs(-System.Math.Sin(0.017453292519943295 * Latitude_degree) * System.Math.Sin(0.017453292519943295 * bbb)) / (System.Math.Cos(0.017453292519943295 * Latitude_degree) * System.Math.Cos(0.017453292519943295 * bbb))) > 1) { bbb_2 = 12; }
                    else
                    {
                        // Because c is subtracted here but added to aaa, BeginNight_h and
                        // EndNight_h both move by -c. The width of the window therefore stays at
                        // twice the Acos hours.
                        bbb_2 = 12 * System.Math.Acos(-System.Math.Sin(0.017453292519943295 * Latitude_degree) * System.Math.Sin(0.017453292519943295 * bbb) / (System.Math.Cos(0.017453292519943295 * Latitude_degree) * System.Math.Cos(0.017453292519943295 * bbb))) / 3.141592653589793 - (-0.1752 * System.Math.Sin(0.033430000000000003 * day[j] + 0.5474) - 0.134 * System.Math.Sin(0.018234 * day[j] - 0.1939));
                    }

                    // Ignoring c, a zero Acos argument makes aaa and bbb_2 both 6, which gives a
                    // window from 6 to 18.
                    BeginNight_h[j] = 12d - aaa;
                    EndNight_h[j] = 12d + bbb_2;
                }

                // Share of the 365 days on which the zone is used, for example 250 days gives
                // about 0.685. It scales each month's day count below.
                double RelativePresence = this.AnnualUtilizationDays_day_a / 365d;
                // Sums the night hours over all twelve months. It becomes
                // AnnualUtilizationHoursNighttime_h_a unless the caller passed a value.
                double AnnualUtilizationHours_h_a2 = 0d;

                for (int j = 0; j < day.Length; j++)
                {
                    double JFW;

                    // JFW is the part of one day's use period after EndNight_h. When
                    // BeginUtilization_h is greater than EndUtilization_h the period runs over
                    // midnight, and the late part is the shorter of the time to 24 from the start
                    // and from EndNight_h. Use from 7 to 19 with EndNight_h 18 gives
                    // max(19-18-max(7-18,0),0) = 1 hour, and use from 22 to 6 gives min(2,6) = 2
                    // hours.
                    if (this.BeginUtilization_h > this.EndUtilization_h) { JFW = System.Math.Min(24d - this.BeginUtilization_h, 24d - EndNight_h[j]); }
                    else { JFW = System.Math.Max(this.EndUtilization_h - EndNight_h[j] - System.Math.Max(this.BeginUtilization_h - EndNight_h[j], 0d), 0d); }

                    // Turns hours per day into hours per month, e.g. 1 h × 0.685 × 31 days ≈ 21.2
                    // h.
                    JFW *= RelativePresence * days_month[j];

                    double BFW;

                    // BFW is the part of the use period before BeginNight_h. For a period across
                    // midnight it is the shorter of EndUtilization_h and BeginNight_h, so 22 to 6
                    // with BeginNight_h 6 gives 6, and with JFW's 2 the full 8 hours count. A
                    // period starting at or after BeginNight_h gets 0, and one ending before
                    // BeginNight_h is capped at its own length.
                    if (this.BeginUtilization_h > this.EndUtilization_h) { BFW = System.Math.Min(this.EndUtilization_h, BeginNight_h[j]); }
                    else if (this.BeginUtilization_h < BeginNight_h[j]) { BFW = System.Math.Min(BeginNight_h[j] - this.BeginUtilization_h, this.EndUtilization_h - this.BeginUtilization_h); }
                    else { BFW = 0d; }

                    BFW *= RelativePresence * days_month[j];
                    // JFW and BFW cannot overlap, since BeginNight_h is never later than
                    // EndNight_h and one part lies before the first and the other after the
                    // second.
                    AnnualUtilizationHours_h_a2 += JFW + BFW;
                }

                // With no given value the daily hours come from begin and end. Across midnight 24
                // is added back, so 22 to 6 gives 24 - 22 + 6 = 8, while 7 to 19 gives 12 and
                // equal begin and end give 0.
                if (double.IsNaN(DailyUtilizationHours_h_day_))
                {
                    if (this.BeginUtilization_h > this.EndUtilization_h) { this.DailyUtilizationHours_h_day = 24d - this.BeginUtilization_h + this.EndUtilization_h; }
                    else { this.DailyUtilizationHours_h_day = this.EndUtilization_h - this.BeginUtilization_h; }
                }
                else { this.DailyUtilizationHours_h_day = DailyUtilizationHours_h_day_; }

                // Reads the DailyUtilizationHours_h_day field just set, so 12 h × 250 days gives
                // 3000 h.
                if (double.IsNaN(AnnualUtilizationHours_h_a_)) { this.AnnualUtilizationHours_h_a = DailyUtilizationHours_h_day * AnnualUtilizationDays_day_a; }
                else { this.AnnualUtilizationHours_h_a = AnnualUtilizationHours_h_a_; }

                // The summed monthly night hours from the loop are used only when no nighttime
                // value is passed.
                if (double.IsNaN(AnnualUtilizationHoursNighttime_h_a_)) { this.AnnualUtilizationHoursNighttime_h_a = AnnualUtilizationHours_h_a2; }
                else { this.AnnualUtilizationHoursNighttime_h_a = AnnualUtilizationHoursNighttime_h_a_; }

                // Daytime hours are the remainder, so 3000 annual and 250 night hours give 2750. A
                // passed annual or nighttime value feeds into this result as well.
                if (double.IsNaN(AnnualUtilizationHoursDaytime_h_a_)) { this.AnnualUtilizationHoursDaytime_h_a = this.AnnualUtilizationHours_h_a - this.AnnualUtilizationHoursNighttime_h_a; }
                else { this.AnnualUtilizationHoursDaytime_h_a = AnnualUtilizationHoursDaytime_h_a_; }

                // By default heating runs two hours longer than the daily use, so 12 h of use
                // gives 14 h.
                if (double.IsNaN(DailyHeatingOperationHours_h_day_)) { this.DailyHeatingOperationHours_h_day = DailyUtilizationHours_h_day + 2; }
                else { this.DailyHeatingOperationHours_h_day = DailyHeatingOperationHours_h_day_; }

                // Placed after the heating hours, which it copies when no value is passed.
                if (double.IsNaN(DailyVentilationOperatingHours_h_day_)) { this.DailyVentilationOperatingHours_h_day = this.DailyHeatingOperationHours_h_day; }
                else { this.DailyVentilationOperatingHours_h_day = DailyVentilationOperatingHours_h_day_; }

                // Reads the field set from HeightOfUtilizationLevel_1_m_. Only an exact 0 yields
                // 0, while NaN and every other value, negatives included, yield 0.8.
                if (double.IsNaN(HeightOfUtilizationLevel_1_m))
                {
                    this.HeightOfUtilizationLevel_2_m = 0.8;
                }
                else if (HeightOfUtilizationLevel_1_m == 0)
                {
                    this.HeightOfUtilizationLevel_2_m = 0d;
                }
                else
                {
                    this.HeightOfUtilizationLevel_2_m = 0.8;
                }

                // Stored as given, with no NaN replacement.
                this.NumberOfMaxTabsPerDay = NumberOfMaxTabsPerDay_;
                this.NaN = NaN_;
            }

            /// <summary>
            /// The public fields below hold the stored and derived values. Changing one after
            /// construction does not recompute the values derived from it.
            /// </summary>
            public double BeginUtilization_h;
            public double EndUtilization_h;
            public double DailyUtilizationHours_h_day;
            public double AnnualUtilizationDays_day_a;
            public double AnnualUtilizationHours_h_a;
            public double AnnualUtilizationHoursDaytime_h_a;
            public double AnnualUtilizationHoursNighttime_h_a;
            public double DailyHeatingOperationHours_h_day;
            public double DailyVentilationOperatingHours_h_day;
            public double IlluminationLevel_lux;
            public double HeightOfUtilizationLevel_1_m;
            public double HeightOfUtilizationLevel_2_m;
            public double RelativeAbsenteeism;
            public double PartUseFactorOfBuildingOperatingPeriodForLighting;
            public int ID_RoomCategory;
            public double RoomSetpointTemperature_degreeC;
            public double HeatingTemperatureReduction_K;
            public double NumberOfMaxTabsPerDay;
            public double NaN;
            public double AverageOccupancy_m2_Pers;
            #endregion
        }


        /// <summary>
        /// Holds the inputs and the intermediate and final results for heat transfer through a
        /// floor slab, basement or crawl space. The constructor copies inputs only, and every other
        /// double field stays 0 until assigned elsewhere.
        /// </summary>
        public class c_ground
        {
            #region input variables
            /// <summary>
            /// Each argument goes to the field of the same name, with two exceptions.
            /// AverageWindVelocityAt10mHeight_m_s_ is stored in
            /// AverageWindVelocityAt10mHeight_intern_m_s, and WindShieldFactor_ is stored in
            /// WindShieldFactor_thisfloorslab rather than WindShieldFactor_factor.
            /// </summary>
            public c_ground(double FloorSlabArea_m2_, double FloorSlabPerimeter_m_, double U_Value_FloorSlab_BasementCeiling_W_m2K_, int Choice_FloorSlabType_, double BasementDepth_m_, double U_Value_WallBelowGround_W_m2K_, double AirChangeUnheatedBasement_1_h_, double BasementVolume_m3_, double HeightBasementWallAboveGround_m_, double U_Value_WallAboveGround_W_m2K_, double U_Value_Basement_FloorSlab_W_m2K_, double PerimeterInsulationWidthDepth_m_, double PerimeterInsulationThickness_m_, double ConductivityPerimeterInsulation_W_mK_, int Choice_PositionOfThePerimeterInsulation_, double U_Value_CrawlSpace_W_m2_K_, double HeightOfCrawlSpaceWall_m_, double AverageU_Value_CrawlSpaceWall_W_m2_K_, double AreaOfVentilationOpeningsCrawlSpace_m2_, double AverageWindVelocityAt10mHeight_m_s_, double WindShieldFactor_, double PhaseShiftMonths_, double HarmonicFraction_W_K_, double DepthOfTheGroundwaterTable_m_, double GroundwaterFlowRate_m_d_)
            {
                this.FloorSlabArea_m2 = FloorSlabArea_m2_;
                this.FloorSlabPerimeter_m = FloorSlabPerimeter_m_;
                this.U_Value_FloorSlab_BasementCeiling_W_m2K = U_Value_FloorSlab_BasementCeiling_W_m2K_;
                this.Choice_FloorSlabType = Choice_FloorSlabType_;
                this.BasementDepth_m = BasementDepth_m_;

                this.U_Value_WallBelowGround_W_m2K = U_Value_WallBelowGround_W_m2K_;
                this.AirChangeUnheatedBasement_1_h = AirChangeUnheatedBasement_1_h_;
                this.BasementVolume_m3 = BasementVolume_m3_;
                this.HeightBasementWallAboveGround_m = HeightBasementWallAboveGround_m_;
                this.U_Value_WallAboveGround_W_m2K = U_Value_WallAboveGround_W_m2K_;
                this.U_Value_Basement_FloorSlab_W_m2K = U_Value_Basement_FloorSlab_W_m2K_;
                this.PerimeterInsulationWidthDepth_m = PerimeterInsulationWidthDepth_m_;
                this.PerimeterInsulationThickness_m = PerimeterInsulationThickness_m_;
                this.ConductivityPerimeterInsulation_W_mK = ConductivityPerimeterInsulation_W_mK_;
                this.Choice_PositionOfThePerimeterInsulation = Choice_PositionOfThePerimeterInsulation_;

                this.U_Value_CrawlSpace_W_m2_K = U_Value_CrawlSpace_W_m2_K_;
                this.HeightOfCrawlSpaceWall_m = HeightOfCrawlSpaceWall_m_;
                this.AverageU_Value_CrawlSpaceWall_W_m2_K = AverageU_Value_CrawlSpaceWall_W_m2_K_;
                this.AreaOfVentilationOpeningsCrawlSpace_m2 = AreaOfVentilationOpeningsCrawlSpace_m2_;
                this.AverageWindVelocityAt10mHeight_intern_m_s = AverageWindVelocityAt10mHeight_m_s_;
                this.WindShieldFactor_thisfloorslab = WindShieldFactor_;
                this.PhaseShiftMonths = PhaseShiftMonths_;
                this.HarmonicFraction_W_K = HarmonicFraction_W_K_;
                this.DepthOfTheGroundwaterTable_m = DepthOfTheGroundwaterTable_m_;
                this.GroundwaterFlowRate_m_d = GroundwaterFlowRate_m_d_;

            }
            /// <summary>
            /// Field initializers run before the constructor body. Because the only constructor
            /// assigns this field, BasementDepth_m, PhaseShiftMonths, DepthOfTheGroundwaterTable_m
            /// and GroundwaterFlowRate_m_d, their initial values are always replaced by the
            /// arguments.
            /// </summary>
            public int Choice_FloorSlabType = 4;
            public double BasementDepth_m = 0.0001;
            public double PeriodicPenetrationDepth_m;
            /// <summary>
            /// Three fixed text entries. The chosen position is held separately as the integer
            /// Choice_PositionOfThePerimeterInsulation, which the constructor sets.
            /// </summary>
            public string[] Choice_PosiitonOfThePerimeterInsulation_Array = new string[] { "nicht definiert", "waagerecht", "senkrecht" };
            public double PhaseShiftMonths = double.NaN;
            public double DepthOfTheGroundwaterTable_m = double.NaN;
            public double GroundwaterFlowRate_m_d = double.NaN;
            public double FloorSlabArea_m2;
            public double FloorSlabPerimeter_m;
            public double U_Value_FloorSlab_BasementCeiling_W_m2K;
            /// <summary>
            /// This field and the conductances, phase shifts, heat flows and ground temperatures
            /// further down are not touched by the constructor.
            /// </summary>
            public double U_Value_FloorSlab_BasementCeiling_i_W_m2K;
            public double CharactDimensionOfFloorSlab_m;
            public double ThermalBridgeFloorSlab_BasementCeiling_W_K;
            public double AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K;
            public double AverageU_Value_FloorSlab_W_m2K;
            public double EqualThicknessFloor_m;
            public double U_Value_WallBelowGround_W_m2K;
            public double AirChangeUnheatedBasement_1_h;
            public double BasementVolume_m3;
            public double HeightBasementWallAboveGround_m;
            public double U_Value_WallAboveGround_W_m2K;
            public double U_Value_Basement_FloorSlab_i_W_m2K;
            public double U_Value_Basement_FloorSlab_W_m2K;
            public double PerimeterInsulationWidthDepth_m;
            public double PerimeterInsulationThickness_m;
            public double ConductivityPerimeterInsulation_W_mK;
            public int Choice_PositionOfThePerimeterInsulation;
            public double U_Value_CrawlSpace_W_m2_K;
            public double HeightOfCrawlSpaceWall_m;
            public double AverageU_Value_CrawlSpaceWall_W_m2_K;
            public double AreaOfVentilationOpeningsCrawlSpace_m2;
            public double AverageWindVelocityAt10mHeight_intern_m_s;
            public double WindShieldFactor_thisfloorslab;
            public double WindShieldFactor_factor;
            public double HarmonicFraction_W_K;
            public double AverageU_Value_CrawlSpace_W_m2_K;
            public double ConductanceOfComponentsWithGroundContact_W_K;
            public double AdditionalInsulationStandard;
            public double RelativeInsulationStandard;
            public double RelativeGroundwaterDepth;
            public double RelativeGroundwaterVelocity;
            public double GroundwaterCorrectionFactor;
            public double EqualThicknessFloorSlab_m;
            public double AverageU_Value_FloorSlab_Calc_W_m2K;
            public double EqualThicknessBasementWall_m;
            public double AverageU_Value_BasementWall_Calc_W_m2K;
            public double SteadyStateConductance1_W_K;
            public double PhaseShift1_months;
            public double ExteriorPeriodicConductance1_W_K;
            public double SteadyStateConductance2_W_K;
            public double PhaseShift2_months;
            public double ExteriorPeriodicConductance2_W_K;
            public double EqInsulationThicknessPerimeterInsulation_m;
            public double PerimeterInsulationCorrection_W_mK;
            public double SteadyStateConductance3_W_K;
            public double PhaseShift3_months;
            public double HeatTransferCoefficient_W_m2K;
            public double ExteriorPeriodicConductance3_W_K;
            public double EqInsulationThicknessCrawlSpace_m;
            public double AverageU_Value_CrawlSpaceWallAndVentilation_W_m2K;
            public double SteadyStateConductance4_W_K;
            public double PhaseShift4_months;
            public double ExteriorPeriodicConductance4_W_K;
            public double ExteriorPeriodicConductance_W_K;
            public double SteadyStateConductance_W_K;
            public double SteadyStateHeatFlow_W;
            public double PeriodicHeatFlow_W;
            public double HeatLossesDuringHeatingPeriod_kWh;
            public double GroundReductionFactor;
            public double DesignGroundTemperatureForHeatingLoad_degreeC;
            public double DesignGroundTemperatureForCoolingLoad_degreeC;
            /// <summary>
            /// Both monthly arrays have 13 slots and start filled with zeros.
            /// </summary>
            public double[] MonthlyAverageGroundTemperaturesWinter_degreeC = new double[13];
            public double[] MonthlyAverageGroundTemperaturesSummer_degreeC = new double[13];

            #endregion
        }


        /// <summary>
        /// Heat-pump combination data with no constructor. Every value comes from the field
        /// initializers and can be overwritten by the caller.
        /// </summary>
        public class c_HPcombination
        {
            public double VolumeFlowRateOfAddedExhaustAir_m3_h;
            public double EffectiveHeatRecoveryEfficiency = 0.8;
            /// <summary>
            /// The heating arrays have four slots each with the fourth left NaN, while the DHW
            /// arrays below fill all four. The standby arrays are NaN in every slot.
            /// </summary>
            public double[] AmbientAirTemperature_degreeC = new double[] { -7, 2, 7, double.NaN };
            public double[] MeasuredThermalPowerHeatPumpHeating_kW = new double[] { 0.511, 0.928, 1.069, double.NaN };
            public double[] MeasuredCOPHeating = new double[] { 2.20689655172414, 3.07142857142857, 3.18163265306122, double.NaN };
            public double ElectricEfficiency_Wh_m3 = 0.43;
            public double[] AmbientAirTemperatureDHW_degreeC = new double[] { -7, 2, 7, 20 };
            public double[] MeasuredThermalPowerDHWStorageHeatingUp_kW = new double[] { 1.077, 1.268, 1.094, 1.643 };
            public double[] MeasuredThermalPowerDHWStorageReload_kW = new double[] { 0.927, 1.329, 1.022, 1.503 };
            public double[] MeasuredCOPDHWStorageHeatingUp = new double[] { 3.53, 3.58, 3.49, 4.47 };
            public double[] MeasuredCOPDHWStorageReload = new double[] { 2.94, 3.44, 3.05, 3.72 };
            public double[] AmbientAirTemperatureStandby_degreeC = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            public double[] MeasuredThermalPowerHeatPumpStandby_kW = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            public double[] MeasuredCOPStandby = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
            public double SpecificHeatLossStorageInclConnections_kW = 7.5;
            public double AverageStorageTemperatureInStandbyMode_degreeC = 50;
            /// <summary>
            /// Two integer flags, both initialized to 1.
            /// </summary>
            public int Check_HeatPumpPriorityDHW = 1;
            public int Check_FrostProtection_DefrosterHX = 1;
        }


        /// <summary>
        /// One household electricity use. The constructor sets a type-specific Frequency and a
        /// display name and resets the demand results to 0.
        /// </summary>
        public class c_ElectricDemand
        {
            /// <summary>
            /// Only the four arguments come from the caller. UtilizationFactor starts at 1,
            /// ElectricFraction at 1 and NonElectricFraction at 0.
            /// </summary>
            public c_ElectricDemand(int ApplicationType_, int Check_Used_, int Check_InThermalEnvelope_, double NormDemand_)
            {
                this.ApplicationType = ApplicationType_;
                this.Check_Used = Check_Used_;
                this.Check_InThermalEnvelope = Check_InThermalEnvelope_;
                this.NormDemand = NormDemand_;
                this.UtilizationFactor = 1;

                // These checks are separate ifs, not a chain, and an ApplicationType that matches
                // none of them leaves Frequency at its default 0. Dishwasher gets 65, while
                // washer, dryer and No_dryer get 57.
                if (this.ApplicationType == (int)en_ApplicationType.Dish) { this.Frequency = 65; }
                if (this.ApplicationType == (int)en_ApplicationType.Washer) { this.Frequency = 57; }
                if (this.ApplicationType == (int)en_ApplicationType.Dryer) { this.Frequency = 57; }
                if (this.ApplicationType == (int)en_ApplicationType.No_dryer) { this.Frequency = 57; }

                // Refrigeration types get 365, cooking 500, lighting 2.9, plug loads 0.55, and
                // Misc, Aux and OtherAppliances 1.
                if (this.ApplicationType == (int)en_ApplicationType.Fridge) { this.Frequency = 365d; }
                if (this.ApplicationType == (int)en_ApplicationType.Freezer) { this.Frequency = 365d; }
                if (this.ApplicationType == (int)en_ApplicationType.Fridge_freezer_combination) { this.Frequency = 365d; }

                if (this.ApplicationType == (int)en_ApplicationType.Cooking) { this.Frequency = 500d; }

                if (this.ApplicationType == (int)en_ApplicationType.Lights) { this.Frequency = 2.9; }
                if (this.ApplicationType == (int)en_ApplicationType.Plugloads) { this.Frequency = 0.55; }
                if (this.ApplicationType == (int)en_ApplicationType.Misc) { this.Frequency = 1; }
                if (this.ApplicationType == (int)en_ApplicationType.Aux) { this.Frequency = 1; }
                if (this.ApplicationType == (int)en_ApplicationType.OtherAppliances) { this.Frequency = 1; }

                this.ElectricFraction = 1;
                this.NonElectricFraction = 0;

                // Setting NonElectricDemand_kWh_a to 0 here replaces its NaN initializer.
                // SolarFraction, Additional_ReducedDemand and MarginalPerformanceRatio keep NaN.
                this.UsefulEnergy_kWh_a = 0;
                this.ElectricityDemand_kWh_a = 0;
                this.NonElectricDemand_kWh_a = 0;
                this.PrimaryEnergyDemand1_kWh_a = 0;
                this.PrimaryEnergyDemand2_kWh_a = 0;



                // An else-if chain picks the display name. Any ApplicationType outside the listed
                // values gets "not defined" and also keeps Frequency at 0.
                if (this.ApplicationType == (int)en_ApplicationType.Dish)
                {
                    this.TypeName = "Kitchen dishwasher";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Washer)
                {
                    this.TypeName = "Laundry - Washer";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Dryer)
                {
                    this.TypeName = "Laundry - Dryer";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.No_dryer)
                {
                    this.TypeName = "Energy Consumed By Evaporation";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Fridge)
                {
                    this.TypeName = "Kitchen refrigerator";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Freezer)
                {
                    this.TypeName = "Kitchen freezer";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Fridge_freezer_combination)
                {
                    this.TypeName = "Kitchen fridge/freeze combo";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Cooking)
                {
                    this.TypeName = "Kitchen cooktop";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Lights)
                {
                    this.TypeName = "Lighting";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Plugloads)
                {
                    this.TypeName = "Plug Loads";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.OtherAppliances)
                {
                    this.TypeName = "Other appliances";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Misc)
                {
                    this.TypeName = "Misc";


                }
                else if (this.ApplicationType == (int)en_ApplicationType.Aux)
                {
                    this.TypeName = "Auxiliary energy";


                }

                else
                {
                    this.TypeName = "not defined";
                }
            }


            public int ApplicationType;
            public string TypeName;
            public int Check_Used;
            public int Check_InThermalEnvelope;
            public double NormDemand;
            public double UtilizationFactor;
            public double Frequency;
            /// <summary>
            /// The constructor does not set ReferenceQuantity, InternalHeatSource_W or the choice
            /// and parameter fields further down, so they start at 0.
            /// </summary>
            public double ReferenceQuantity;
            public double UsefulEnergy_kWh_a;
            public double ElectricFraction;
            public double NonElectricFraction;
            public double ElectricityDemand_kWh_a;
            public double PrimaryEnergyDemand1_kWh_a;
            public double PrimaryEnergyDemand2_kWh_a;
            public double Additional_ReducedDemand = double.NaN;
            public double MarginalPerformanceRatio = double.NaN;
            public double InternalHeatSource_W;
            public double SolarFraction = double.NaN;
            public double NonElectricDemand_kWh_a = double.NaN;
            public int Choice;
            public double Parameter1;
            public double Parameter2;
            public int Choice_Connection;
            public int Choice_DryingWith;
            public double ResidualDampness;
            public double GasConsumption;
            public int Choice_CookingWith;
            public double PercentageCFLs;
        }


        /// <summary>
        /// Holds solar collector characteristics plus placement and shading inputs, with arrays
        /// that receive monthly results.
        /// </summary>
        public class c_Solarcollector
        {
            /// <summary>
            /// Resets ID to 0 and stores Check_CollectorType_VTC_FPC_ minus 1, so passing 1 stores
            /// 0; the full constructor stores the value unchanged. Area, orientation and shading
            /// fields keep their current values.
            /// </summary>
            public void set_Parameters(double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_)
            {
                this.ID = 0;
                this.h0 = h0_;
                this.k1_W_m2K = k1_W_m2K_;
                this.k2_W_m2K2 = k2_W_m2K2_;
                this.C_kJ_m2K = C_kJ_m2K_;
                this.Kdir = Kdir_;
                this.Kdfu = Kdfu_;
                this.Output_kWh_m2a = Output_kWh_m2a_;
                this.ModuleAreaAperature_m2 = ModuleAreaAperature_m2_;
                this.Check_CollectorType_VTC_FPC = Check_CollectorType_VTC_FPC_ - 1;
            }
            /// <summary>
            /// Copies every argument unchanged, the collector type included.
            /// </summary>
            public c_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_, double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_)
            {
                this.ID = ID_;
                this.h0 = h0_;
                this.k1_W_m2K = k1_W_m2K_;
                this.k2_W_m2K2 = k2_W_m2K2_;
                this.C_kJ_m2K = C_kJ_m2K_;
                this.Kdir = Kdir_;
                this.Kdfu = Kdfu_;
                this.Output_kWh_m2a = Output_kWh_m2a_;
                this.ModuleAreaAperature_m2 = ModuleAreaAperature_m2_;
                this.Check_CollectorType_VTC_FPC = Check_CollectorType_VTC_FPC_;
                this.SolarCollectorArea_m2 = SolarCollectorArea_m2_;
                this.DeviationFromNorth_degrees = DeviationFromNorth_degrees_;
                this.AngleOfInclinationFromTheHorizontal_degrees = AngleOfInclinationFromTheHorizontal_degrees_;
                this.HeightOfTheCollectorField_m = HeightOfTheCollectorField_m_;
                this.HeightOfShadingObject_m = HeightOfShadingObject_m_;
                this.HorizontalDistanceToTheShadingObject_m = HorizontalDistanceToTheShadingObject_m_;
                this.Additional_ShadingReductionFactor = Additional_ShadingReductionFactor_;


            }
            /// <summary>
            /// Leaves all fields at their initializers: area 5.3, orientation 180, tilt 45, shading
            /// factor 0.98, and NaN for the three shading geometry values.
            /// </summary>
            public c_Solarcollector() { }
            public int ID;
            public double h0;
            public double k1_W_m2K;
            public double k2_W_m2K2;
            public double C_kJ_m2K;
            public double Kdir;
            public double Kdfu;
            public double Output_kWh_m2a;
            public double ModuleAreaAperature_m2;
            public int Check_CollectorType_VTC_FPC;

            /// <summary>
            /// These defaults remain only on the parameterless constructor path, including when
            /// set_Parameters is used afterwards; the full constructor overwrites them.
            /// </summary>
            public double SolarCollectorArea_m2 = 5.3;
            public double DeviationFromNorth_degrees = 180;
            public double AngleOfInclinationFromTheHorizontal_degrees = 45;
            public double HeightOfTheCollectorField_m = double.NaN;
            public double HeightOfShadingObject_m = double.NaN;
            public double HorizontalDistanceToTheShadingObject_m = double.NaN;
            public double Additional_ShadingReductionFactor = 0.98;
            /// <summary>
            /// The monthly arrays have twelve slots each, while SolarAlphaOutput and
            /// SolarCos_n_Alpha have 15.
            /// </summary>
            public double[] RadiationOnTitedCollectorSurface_kWh_month = new double[12];
            public double[] MonthlySolarFraction = new double[12];
            public double[] MonthlyHeatingLoadCoveredBySolar_kWh_month = new double[12];
            public double[] MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];
            public double SpecificCollectorArea_m2_Pers;
            public double TotalStorageVolume_litre;
            public double VolumeStandbyPart_Top_litre;
            public double VolumeSolarPart_Bottom_litre;
            public double SpecificHeatLossesSolarStorage_Total_W_K;
            public double TypicalTemperatureDHW_Solar_degreeC;
            public double MonthlyHeatLoadDHWProduction_kWh_month;
            public double EstimatedSolarFractionOfDHWProduction;
            public double SolarContributionToUsefullHeat_kWh_a;
            public double SpecificSolarContributionToUsefullHeat_kWh_m2a;
            public double SolarStorageHeatLosses_StandbyPartOnly_W;
            public double SolarStorageHeatLosses_Total_W;
            public double AnnualSolarFractionOfDHWProduction_WithoutLaundryDish;
            public double SolarContributionToUsefullHeat_WithoutLaundryDish_kWh_a;
            public double BoundarySolarContribution_WithoutLaundryDish_kWh_a;
            public double ReductFactor_Shading_Horizont_Winter;
            public double ReductFactor_Shading_Horizont_Summer;
            public double ReductionFactorShading;
            public double optimal_StorageVolume_Bottom_litre;
            public double actual_StorageVolume_Bottom_litre;
            public double CorrectionForStorage;
            public double SolarVar_eta0;
            public double SolarVar_Fr_k1;
            public double SolarVar_Kdir50;
            public double SolarVar_TW;
            public double SolarVar_Tm;
            public double SolarVar_Tref_DHW;
            public double[] SolarAlphaOutput = new double[15];
            public double[] SolarCos_n_Alpha = new double[15];
            public double[] SolarVar_Xc_1 = new double[12];
            public double[] SolarVar_Y_1 = new double[12];
            public double[] SolarVar_Xc_2 = new double[12];
            public double[] SolarVar_Y_2 = new double[12];
            public double[] RadiationOnInclinedPlane_Solar_kWh_m2_month = new double[12];
        }


        /// <summary>
        /// A solar storage tank holding its volumes, loss rates, flags and the IDs of the
        /// collectors feeding it.
        /// </summary>
        public class c_Solarstorage
        {
            /// <summary>
            /// The integer flags are stored as given, and the daily standby loss is derived from
            /// the W/K figure.
            /// </summary>
            public c_Solarstorage(int ID_, int InThermalEnvelope_, int UsedForDHW_, int UsedForHeating_, int AnnualLossesOnlyFromStandby_, double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_, double AverageHeatReleaseFromStorage_W_, double RoomTemperature_degreeC_, double TypicalStorageWaterTemperature_degreeC_)
            {

                this.ID = ID_;
                this.Check_InThermalEnvelope = InThermalEnvelope_;
                this.UsedForDHW = UsedForDHW_;
                this.UsedForHeating = UsedForHeating_;
                this.Check_AnnualLossesOnlyFromStandby = AnnualLossesOnlyFromStandby_;
                this.TotalStorageVolume_litre = TotalStorageVolume_ltr_;
                // Computed as W/K × 24 × 50 / 1000, so 2 W/K gives 2 × 24 × 50 / 1000 = 2.4 kWh/d.
                this.LossesStandbyPartOnly_kWh_d = LossesStandbyPartOnly_W_K_ * 24d * 50d / 1000d;
                this.LossesStandbyPartOnly_W_K = LossesStandbyPartOnly_W_K_;
                this.TotalLosses_W_K = TotalLosses_W_K_;
                // VolumeStandbyPartTop_ltr has not been assigned at this point, so its value here
                // is 0. With TotalStorageVolume_litre at 0, the result is NaN.
                this.Vsaux_Vtotal = VolumeStandbyPartTop_ltr / TotalStorageVolume_litre;
                this.AverageHeatReleaseFromStorage_W = AverageHeatReleaseFromStorage_W_;
                this.RoomTemperatureSolarStorage_degreeC = RoomTemperature_degreeC_;
                this.TypicalStorageWaterTemperature_degreeC = TypicalStorageWaterTemperature_degreeC_;

            }
            /// <summary>
            /// Leaves ID at 1 and UsedForDHW at 1, with the other numbers at 0 and an empty
            /// collector list.
            /// </summary>
            public c_Solarstorage(){}

            public int ID = 1;
            /// <summary>
            /// Holds only a collector ID; it refers to a collector by that number alone.
            /// </summary>
            public class c_AssignedCollector
            {
                public c_AssignedCollector(int CollectorID_)
                {
                    this.CollectorID = CollectorID_;

                }
                public int CollectorID;

            }
            public string Name;
            public int UsedForDHW = 1;
            public double TotalStorageVolume_litre;
            public double LossesStandbyPartOnly_W_K;
            public double TotalLosses_W_K;
            public double VolumeStandbyPartTop_ltr;
            public double VolumeSolarPartBottom_ltr;
            public double LossesStandbyPartOnly_kWh_d;
            public double Vsaux_Vtotal;
            public double AverageHeatReleaseFromStorage_W;
            public double AverageHeatReleaseFromStorageStandbyPartOnly_W;
            public double AnnualHeatLossStorage_kWh_a;
            public int Check_AnnualLossesOnlyFromStandby;
            public double PossibleUtilizationFactorOfReleasedHeatStorage;
            public double SpecificHeatLossesStorage_Total_W_K;
            public double RoomTemperatureSolarStorage_degreeC;
            public double TypicalStorageWaterTemperature_degreeC;
            public int Check_InThermalEnvelope;
            public int UsedForHeating;
            /// <summary>
            /// Each instance gets its own new list, so storages never share collector entries.
            /// </summary>
            public System.Collections.Generic.List<c_AssignedCollector> AssignedCollectors = new System.Collections.Generic.List<c_AssignedCollector>();
            /// <summary>
            /// Appends a new entry on every call without checking, so the same ID added twice
            /// appears twice.
            /// </summary>
            public void assignCollectorToThisStorage(int CollectorID)
            {
                this.AssignedCollectors.Add(new c_Solarstorage.c_AssignedCollector(CollectorID));
            }
            /// <summary>
            /// Recomputes the loss values and the ratio in the same order as the constructor, so
            /// TotalStorageVolume_litre must be set before the division.
            /// </summary>
            public void set_Parameters(double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_)
            {
                this.TotalStorageVolume_litre = TotalStorageVolume_ltr_;
                this.LossesStandbyPartOnly_kWh_d = LossesStandbyPartOnly_W_K_ * 24d * 50d / 1000d;
                this.LossesStandbyPartOnly_W_K = LossesStandbyPartOnly_W_K_;
                this.TotalLosses_W_K = TotalLosses_W_K_;
                // With VolumeStandbyPartTop_ltr at 100 and a total of 300 the ratio is about
                // 0.333. This method does not change the volume field, so it must already hold the
                // intended value.
                this.Vsaux_Vtotal = VolumeStandbyPartTop_ltr / TotalStorageVolume_litre;
            }
        }


        /// <summary>
        /// Links a heat generator to a storage by their IDs only; nothing here checks that either
        /// ID exists.
        /// </summary>
        public class c_StorageConnection
        {
            public c_StorageConnection(int HeatGeneratorID_, int StorageID_)
            {
                this.HeatGeneratorID = HeatGeneratorID_;
                this.StorageID = StorageID_;
            }
            public int HeatGeneratorID;
            public int StorageID;
        }


        /// <summary>
        /// One group of occupants. The constructor copies four inputs, and the use hours, emitted
        /// heat and relative presence fields start at 0 for later code to fill.
        /// </summary>
        public class c_Persons
        {
            public c_Persons(int ID_RoomCategory_, int Choice_ActivityOfPersons_, double NumberOfOccupants_, double FloorAreaOfUtilisationZone_)
            {
                this.ID_RoomCategory = ID_RoomCategory_;
                this.Choice_ActivityOfPersons = Choice_ActivityOfPersons_;
                this.NumberOfOccupants = NumberOfOccupants_;
                this.FloorAreaOfUtilisationZone = FloorAreaOfUtilisationZone_;
            }
            public int Choice_ActivityOfPersons;
            public int ID_RoomCategory;
            public double NumberOfOccupants;
            public double FloorAreaOfUtilisationZone;
            public double UtilisationHoursPerYear_h_a;
            public double AverageHeatEmittedByPersons_W;
            public double HeatEmittedPerPerson_W;
            public double RelativePresence;
        }
    }


}
