/*
 * Holds input and result data for solar collectors, solar storage tanks, generator-to-storage
 * links, measurement points, room utilization patterns, exhaust fans, heat recovery units and
 * ventilation rooms, all nested in c_passive. Several types only store constructor arguments in
 * public fields. Four derive values in their constructors: c_Solarstorage turns standby losses
 * into kWh per day, c_UtilizationPattern splits annual usage hours into night and day shares using
 * monthly sunrise and sunset estimates, c_ExhaustVentilation turns a fan type and occupant count
 * into daily exhaust, and c_VentilationUtilisationPattern turns hours per operating level into
 * duration fractions and reduction factors. Types refer to each other only through integer IDs,
 * such as a storage's list of collector IDs or a connection's generator and storage IDs.
 */
using System;
using System.Collections.Generic;

namespace passive {

    public partial class c_passive {

        public partial class c_Solarcollector {
            /// <summary>
            /// These initializers are the values an instance keeps when built with the
            /// parameterless constructor; both full constructors overwrite every one of these
            /// scalar fields.
            /// </summary>
            public double SolarCollectorArea_m2 = 5.3;
            public double DeviationFromNorth_degrees = 180;
            public double AngleOfInclinationFromTheHorizontal_degrees = 45;
            /// <summary>
            /// The three shading geometry fields start as NaN rather than 0, so a collector built
            /// without arguments has no shading geometry set.
            /// </summary>
            public double HeightOfTheCollectorField_m = Double.NaN;
            public double HeightOfShadingObject_m = Double.NaN;
            public double HorizontalDistanceToTheShadingObject_m = Double.NaN;
            public double Additional_ShadingReductionFactor = 0.98;
            /// <summary>
            /// Each of these arrays has 12 entries and starts filled with zeros; the constructors
            /// replace none of them except the two optional gain arrays below.
            /// </summary>
            public double[] MonthlyHeatDemandDHWproduction = new double[12];
            public double[] MonthlyHeatDemandHeating = new double[12];
            public double[] MonthlyHeatDemandSum = new double[12];
            public double[] MonthlyHeatLoadWithoutLaundryDish_kWh_monthArr = new double[12];
            public double[] MonthlyHeatLoadHeatingWithoutLaundryDish_kWh_monthArr = new double[12];
            public double[] MonthlyHeatLoadSumWithoutLaundryDish_kWh_monthArr = new double[12];
            public double[] RadiationOnTitedCollectorSurface_kWh_month = new double[12];
            public double[] MonthlySolarFraction = new double[12];
            public double[] MonthlySolarCoverageDegreeDHW = new double[12];
            public double[] MonthlySolarCoverageDegreeHeating = new double[12];
            public double[] MonthlySolarCoverageDegreeDHWandHeating = new double[12];
            public double[] X_DHW = new double[12];
            public double[] X_Heating = new double[12];
            public double[] X_DHWandHeating = new double[12];
            public double[] Xc_DHW = new double[12];
            public double[] Xc_Heating = new double[12];
            public double[] Xc_DHWandHeating = new double[12];
            public double[] Y_DHW = new double[12];
            public double[] Y_Heating = new double[12];
            public double[] Y_DHWandHeating = new double[12];
            public double[] MonthlyHeatingLoadCoveredBySolar_kWh_month = new double[12];
            public double[] MonthlyHeatingLoadHeatingCoveredBySolar_kWh_month = new double[12];
            public double[] MOnthlyHeatingLoadSumCoveredBySolar_kWh_month = new double[12];
            public double[] MonthlyHeatingLoadCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];
            public double[] MonthlyHeatingLoadHeatingCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];
            public double[] MonthlyHeatingLoadSumCoveredBySolar_WithoutLaundryDish_kWh_month = new double[12];
            /// <summary>
            /// These two arrays have 15 entries, unlike the 12-entry arrays around them.
            /// </summary>
            public double[] SolarAlphaOutput = new double[15];
            public double[] SolarCos_n_Alpha = new double[15];
            public double[] SolarVar_Xc_1 = new double[12];
            public double[] SolarVar_Y_1 = new double[12];
            public double[] SolarVar_Xc_2 = new double[12];
            public double[] SolarVar_Y_2 = new double[12];
            
            /// <summary>
            /// Only the second full constructor replaces these arrays; with the other constructors
            /// they stay as 12 zeros.
            /// </summary>
            public double[] OptionalSolarGainDHW = new double[12];
            public double[] OptionalSolarGainHeating = new double[12];
            public double[] RadiationOnInclinedPlane_Solar_kWh_m2_month = new double[12];
            /// <summary>
            /// Copies every argument into the matching field and leaves all monthly arrays at their
            /// zero-filled defaults; no value is checked or derived here.
            /// </summary>
            public c_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_,
                double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_,
                double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_,
                int Check_SupportHeating_, int Check_DHW_Priority_) {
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
                this.Check_SupportHeating = Check_SupportHeating_;
                this.Check_DHW_Priority = Check_DHW_Priority_;                                
            }
            /// <summary>
            /// Same as the constructor above, but also stores the two gain arrays passed in. The
            /// fields then refer to the caller's arrays, so later changes through either reference
            /// are seen by both, and a null argument leaves the field null.
            /// </summary>
            public c_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_,
                       double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_,
                       double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_,
                       int Check_SupportHeating_, int Check_DHW_Priority_, double[] OptionalSolarGainDHW_, double[] OptionalSolarGainHeating_) {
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
                this.Check_SupportHeating = Check_SupportHeating_;
                this.Check_DHW_Priority = Check_DHW_Priority_;
                this.OptionalSolarGainDHW = OptionalSolarGainDHW_;
                this.OptionalSolarGainHeating = OptionalSolarGainHeating_;
            }
            /// <summary>
            /// Leaves all fields at their initializers, including area 5.3, deviation 180 and
            /// inclination 45.
            /// </summary>
            public c_Solarcollector() { }
        }
        [Serializable]
        public class c_Solarstorage {
            /// <summary>
            /// ID and UsedForDHW default to 1; every other field defaults to 0, null or an empty
            /// list until set.
            /// </summary>
            public int ID = 1;
            public int Quantity;
            public string Name;
            public int UsedForDHW = 1;
            public double TotalStorageVolume_litre;
            public double LossesStandbyPartOnly_W_K;
            public double TotalLosses_W_K;
            public double VolumeStandbyPartTop_ltr;
            public double VolumeSolarPartBottom_ltr;
            public double LossesStandbyPartOnly_kWh_d;
            /// <summary>
            /// Ratio of standby volume to total volume, filled by set_Parameters and the full
            /// constructor from the values the two volume fields hold at that moment.
            /// </summary>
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
            /// Collector links are stored as IDs only; the list starts empty and is never null
            /// unless replaced.
            /// </summary>
            public List<c_AssignedCollector> AssignedCollectors = new List<c_AssignedCollector>();
            /// <summary>
            /// Appends a new link for the given ID without checking for an existing one, so
            /// assigning the same collector twice gives two entries.
            /// </summary>
            public void assignCollectorToThisStorage(int CollectorID) {
                this.AssignedCollectors.Add(
                    new c_AssignedCollector(CollectorID)
                );
            }
            /// <summary>
            /// Updates volume and loss values after construction, recomputing the kWh-per-day loss
            /// and the volume ratio; other fields are untouched.
            /// </summary>
            public void set_Parameters(double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_) {
                this.TotalStorageVolume_litre = TotalStorageVolume_ltr_;
                // W/K times 24 h times 50 K gives Wh per day, and dividing by 1000 gives kWh per
                // day; for 2 W/K this is 2 × 24 × 50 / 1000 = 2.4 kWh/d.
                this.LossesStandbyPartOnly_kWh_d = LossesStandbyPartOnly_W_K_ * 24 * 50 / 1000; //From Source: "Angenommen, es bestehen angemessene Temperaturunterschiede zwischen Speicherinhalt und 
                                                                                                //Umgebung, die im Jahresdurchschnitt bei 50 K liegen, so lassen sich gemessene, standardisierte Bereitschaftswärmeverluste 
                                                                                                //um diesen Betrag in Ruheverlust-Kennwerte in kWh/d umrechnen."
                this.LossesStandbyPartOnly_W_K = LossesStandbyPartOnly_W_K_;
                this.TotalLosses_W_K = TotalLosses_W_K_;
                // Reads VolumeStandbyPartTop_ltr as it stands, so that field must be set before
                // this call for the ratio to reflect it. A TotalStorageVolume_litre of 0 makes the
                // division yield infinity or NaN instead of throwing, since both operands are
                // doubles.
                this.Vsaux_Vtotal = (Double)this.VolumeStandbyPartTop_ltr / (Double)this.TotalStorageVolume_litre;
            }
            /// <summary>
            /// Stores flags and measured values and derives the kWh-per-day loss and volume ratio
            /// in the same way as set_Parameters. Name and the two part volumes are not set here.
            /// </summary>
            public c_Solarstorage(int ID_, int InThermalEnvelope_, int UsedForDHW_, int UsedForHeating_, int AnnualLossesOnlyFromStandby_,
                double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_, double AverageHeatReleaseFromStorage_W_, double RoomTemperature_degreeC_, double TypicalStorageWaterTemperature_degreeC_, int Quantity_) {
                this.ID = ID_;
                this.Check_InThermalEnvelope = InThermalEnvelope_;
                this.UsedForDHW = UsedForDHW_;
                this.UsedForHeating = UsedForHeating_;
                this.Check_AnnualLossesOnlyFromStandby = AnnualLossesOnlyFromStandby_;
                this.TotalStorageVolume_litre = TotalStorageVolume_ltr_;
                this.LossesStandbyPartOnly_kWh_d = LossesStandbyPartOnly_W_K_ * 24 * 50 / 1000; //From Source: "Angenommen, es bestehen angemessene Temperaturunterschiede zwischen Speicherinhalt und 
                                                                                                //Umgebung, die im Jahresdurchschnitt bei 50 K liegen, so lassen sich gemessene, standardisierte Bereitschaftswärmeverluste 
                                                                                                //um diesen Betrag in Ruheverlust-Kennwerte in kWh/d umrechnen."
                this.LossesStandbyPartOnly_W_K = LossesStandbyPartOnly_W_K_;
                this.TotalLosses_W_K = TotalLosses_W_K_;
                // At this point VolumeStandbyPartTop_ltr still holds whatever value the field had
                // before this constructor, because no argument sets it.
                this.Vsaux_Vtotal = (Double)this.VolumeStandbyPartTop_ltr / (Double)this.TotalStorageVolume_litre;
                this.AverageHeatReleaseFromStorage_W = AverageHeatReleaseFromStorage_W_;
                this.RoomTemperatureSolarStorage_degreeC = RoomTemperature_degreeC_;
                this.TypicalStorageWaterTemperature_degreeC = TypicalStorageWaterTemperature_degreeC_;
                this.Quantity = Quantity_;
            }
            /// <summary>
            /// Keeps the field defaults, with ID and UsedForDHW at 1 and an empty collector list.
            /// </summary>
            public c_Solarstorage() { }

            [Serializable]
            public class c_AssignedCollector {
                /// <summary>
                /// Holds only the collector's ID, not the collector object itself.
                /// </summary>
                public int CollectorID;
                public c_AssignedCollector(int CollectorID_) {
                    this.CollectorID = CollectorID_;
                }
            }

        }
        [Serializable]
        public class c_StorageConnection {
            /// <summary>
            /// Pairs one heat generator ID with one storage ID; one generator feeding several
            /// storages needs one instance per pair.
            /// </summary>
            public int HeatGeneratorID;
            public int StorageID;
            public c_StorageConnection(int HeatGeneratorID_, int StorageID_) {
                this.HeatGeneratorID = HeatGeneratorID_;
                this.StorageID = StorageID_;
            }
        }

        [Serializable]
        public class c_MeasurePoint {
            /// <summary>
            /// Stores one measured operating point as four plain numbers; nothing is validated or
            /// derived.
            /// </summary>
            public double Temperature_Source_degree;
            public double Temperature_Sink_degree;
            public double Temperature_Heating_Power_kW;
            public double Measured_HP_COP;
            public c_MeasurePoint() { }
            public c_MeasurePoint(double Temperature_Source_degree_, 
                double Temperature_Sink_degree_, 
                double Temperature_Heating_Power_kW_,
                double Measured_HP_COP_) {
                this.Temperature_Source_degree = Temperature_Source_degree_;
                this.Temperature_Sink_degree = Temperature_Sink_degree_;
                this.Temperature_Heating_Power_kW = Temperature_Heating_Power_kW_;
                this.Measured_HP_COP = Measured_HP_COP_;
            }

        }
        [Serializable]
        public class c_UtilizationPattern {
            //Eingabe: Room category / Raumkategorie
            public int ID_RoomCategory;
            // Eingabe der Grunddaten der Büronutzung / Input of basic data on office utilisation
            public string Utilization_Pattern;
            /// <summary>
            /// No constructor here sets Utilization_Pattern, Utilization_Pattern_Aktiv or
            /// HeightOfUtilizationLevel_2_m from an argument; the last is derived near the end of
            /// the constructor.
            /// </summary>
            public bool Utilization_Pattern_Aktiv;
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
            public double RoomSetpointTemperature_degreeC;
            public double HeatingTemperatureReduction_K;
            public double NumberOfMaxTabsPerDay = 0;
            /// <summary>
            /// Starts at 0, is set to Double.NaN during construction, and finally takes the value
            /// of the NaN_ argument.
            /// </summary>
            public double NaN = 0;
            //Ausgabe
            public double AverageOccupancy_m2_Pers;

            /// <summary>
            /// Stores the basic schedule first, because the daylight and nighttime loops below read
            /// BeginUtilization_h and EndUtilization_h from the fields. For most optional inputs,
            /// passing NaN means the value is derived here instead of taken from the caller.
            /// Latitude_degree is used only for the daylight estimate and is not stored.
            /// </summary>
            public c_UtilizationPattern(int ID_RoomCategory_, 
                double BeginUtilization_h_, double EndUtilization_h_, double AnnualUtilizationDays_day_a_,
                double IlluminationLevel_lux_, double HeightOfUtilizationLevel_1_m_, double RelativeAbsenteeism_,
                double PartUseFactorOfBuildingOperatingPeriodForLighting_, double AverageOccupancy_m2_Pers_,
                double RoomSetpointTemperature_degreeC_, double HeatingTemperatureReduction_K_,
                double DailyUtilizationHours_h_day_, double AnnualUtilizationHours_h_a_,
                double AnnualUtilizationHoursDaytime_h_a_, double AnnualUtilizationHoursNighttime_h_a_,
                double DailyHeatingOperationHours_h_day_, double DailyVentilationOperatingHours_h_day_, double NumberOfMaxTabsPerDay_, double NaN_, double Latitude_degree) {
                this.ID_RoomCategory = ID_RoomCategory_;
                this.BeginUtilization_h = BeginUtilization_h_;
                this.EndUtilization_h = EndUtilization_h_;
                this.AnnualUtilizationDays_day_a = AnnualUtilizationDays_day_a_;
                this.IlluminationLevel_lux = IlluminationLevel_lux_;
                this.HeightOfUtilizationLevel_1_m = HeightOfUtilizationLevel_1_m_;
                this.RelativeAbsenteeism = RelativeAbsenteeism_;
                this.PartUseFactorOfBuildingOperatingPeriodForLighting = PartUseFactorOfBuildingOperatingPeriodForLighting_;
                this.AverageOccupancy_m2_Pers = AverageOccupancy_m2_Pers_;
                // A NaN setpoint is replaced by 20 °C; any other value, including 0, is kept.
                if (Double.IsNaN(RoomSetpointTemperature_degreeC_)) {
                    this.RoomSetpointTemperature_degreeC = 20; // equal to 293.15 Kelvin
                } else {
                    this.RoomSetpointTemperature_degreeC = RoomSetpointTemperature_degreeC_;
                }
                // A NaN setback is replaced by 4 K; any other value is kept as given.
                if (Double.IsNaN(HeatingTemperatureReduction_K_)) {
                    this.HeatingTemperatureReduction_K = 4;
                } else {
                    this.HeatingTemperatureReduction_K = HeatingTemperatureReduction_K_;
                }
                this.NaN = Double.NaN;
                // Each entry is one day of the year standing for its month, and its position must
                // match Days_Month, whose 28-day February and the 365 divisor below assume a
                // non-leap year.
                double[] Dates_Day_doy = new double[] { 15, 46, 74, 105, 135, 166, 196, 227, 258, 288, 319, 349 };//Mittlere Tage eines Monats für Sonnenstandberechnung / Average daily months for solar angle calculation
                double[] Days_Month = new double[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
                double[] BeginDaylightTime_h = new double[12];
                double[] EndDaylightTime_h = new double[12];
                double Ratio_Utilization, Annual_Utilization_h;

                //Sonnenstandberechnung aufgerufen / Solar altitude calculation called
                for (int i = 0; i < Dates_Day_doy.Length; i++) {
                    // Declination in degrees for the month's day, from a three-term cosine series
                    // in the day of the year; 0.01745329251994329576 is π/180, which turns each
                    // degree argument into radians before Math.Cos.
                    double declination = 0.3948 - 23.2559 * Math.Cos(0.01745329251994329576 * (Dates_Day_doy[i] * 360 / 365 + 9.1))
                        - 0.3915 * Math.Cos(0.01745329251994329576 * (2 * Dates_Day_doy[i] * 360 / 365 + 5.4))
                        - 0.1764 * Math.Cos(0.01745329251994329576 * (3 * Dates_Day_doy[i] * 360 / 365 + 26));

                    // Despite their names, these hold half-day spans in hours measured from 12,
                    // not clock times; they become clock times only when combined with 12 below.
                    double SunriseTime_h, SunsetTime_h;
                    // The cosine of the sunset hour angle is
                    // −sin(lat)·sin(decl)/(cos(lat)·cos(decl)). If its size exceeds 1, Math.Acos
                    // would return NaN, so the span is set to a full 12 h instead. Abs applies
                    // only to the numerator, but both cosines in the denominator are positive for
                    // latitudes strictly between −90 and 90.
                    if (Math.Abs(-Math.Sin(0.01745329251994329576 * Latitude_degree) * Math.Sin(0.01745329251994329576 * declination)) 
                        / (Math.Cos(0.01745329251994329576 * Latitude_degree) * Math.Cos(0.01745329251994329576 * declination)) > 1) {
                        SunriseTime_h = (12);
                    } else {
                        // 12·acos(x)/π converts the hour angle into hours. At latitude 0 with
                        // declination 0, x = 0 and acos(0) = π/2, giving 6 h before adding the
                        // day-dependent sine correction. The sunset branch subtracts the same
                        // correction, so morning and afternoon spans differ by twice it.
                        SunriseTime_h = (12
                            * Math.Acos(-Math.Sin(0.01745329251994329576 * Latitude_degree) * Math.Sin(0.01745329251994329576 * declination)
                            / (Math.Cos(0.01745329251994329576 * Latitude_degree) * Math.Cos(0.01745329251994329576 * declination)))
                            / 3.14159265358979323846
                            + (-0.1752 * Math.Sin(0.03343 * Dates_Day_doy[i] + 0.5474) - 0.134 * Math.Sin(0.018234 * Dates_Day_doy[i] - 0.1939)));
                    }
                    if (Math.Abs(-Math.Sin(0.01745329251994329576 * Latitude_degree) * Math.Sin(0.01745329251994329576 * declination)) 
                        / (Math.Cos(0.01745329251994329576 * Latitude_degree) * Math.Cos(0.01745329251994329576 * declination)) > 1) {
                        SunsetTime_h = (12);
                    } else {
                        SunsetTime_h = (12
                            * Math.Acos(-Math.Sin(0.01745329251994329576 * Latitude_degree) * Math.Sin(0.01745329251994329576 * declination)
                            / (Math.Cos(0.01745329251994329576 * Latitude_degree) * Math.Cos(0.01745329251994329576 * declination)))
                            / 3.14159265358979323846
                            - (-0.1752 * Math.Sin(0.03343 * Dates_Day_doy[i] + 0.5474) - 0.134 * Math.Sin(0.018234 * Dates_Day_doy[i] - 0.1939)));
                    }

                    // With 6 h spans and no correction, daylight runs from 6 to 18. When the 12 h
                    // cap applies, it runs from 0 to 24, so no usage hour in that month counts as
                    // night.
                    BeginDaylightTime_h[i] = (12 - (SunriseTime_h));
                    EndDaylightTime_h[i] = (12 + (SunsetTime_h));
                }
                //Annual Utilization Hours Nighttime: Nutzungsstunden während der Nacht-> Januar: 31 Tage; Feburar: 28; März: 31; April: 30; Mai: 31; Juni 30; Juli 31; August 31; September 30; Oktober 31; November 30; Dezember 31;
                Ratio_Utilization = AnnualUtilizationDays_day_a / 365.0; // Relative Nutzung über das komplette Jahr bezogen

                // The field is reset before accumulating because the loop adds monthly totals onto
                // it.
                AnnualUtilizationHoursNighttime_h_a = 0.0;
                for (int Index_Month = 0; Index_Month < Dates_Day_doy.Length; Index_Month++) {
                    double HoursCaseOfDaylightTimeEvening;
                    double HoursCaseOfEveningTime;
                    // Begin later than End means usage runs past midnight, for example 22 to 6.
                    // The evening share is then the shorter of the time from Begin to midnight and
                    // the time from daylight end to midnight.
                    if (BeginUtilization_h > EndUtilization_h) {
                        HoursCaseOfDaylightTimeEvening = Math.Min(24 - BeginUtilization_h, 24 - EndDaylightTime_h[Index_Month])
                         * Ratio_Utilization * Days_Month[Index_Month];
                    } else {
                        // For same-day usage, the evening share is the part of the usage period
                        // after daylight ends, clipped at 0. With usage 7–18 and daylight ending
                        // at 17, this gives 18 − 17 − max(7 − 17, 0) = 1 h per day.
                        HoursCaseOfDaylightTimeEvening = Math.Max(
                            EndUtilization_h - EndDaylightTime_h[Index_Month]
                            - Math.Max(BeginUtilization_h - EndDaylightTime_h[Index_Month], 0),
                             0) * Ratio_Utilization * Days_Month[Index_Month];
                    }

                    // For usage past midnight, the morning share is the time from midnight to the
                    // earlier of usage end and daylight begin.
                    if (BeginUtilization_h > EndUtilization_h) {
                        HoursCaseOfEveningTime = (Math.Min(EndUtilization_h, BeginDaylightTime_h[Index_Month]))
                        * Ratio_Utilization * Days_Month[Index_Month];
                    } else {
                        // For same-day usage that starts before daylight, the morning share is the
                        // dark time before sunrise, capped at the usage length. With usage 7–18
                        // and daylight starting at 8, this gives min(1, 11) = 1 h per day.
                        if (BeginUtilization_h < BeginDaylightTime_h[Index_Month]) {
                            HoursCaseOfEveningTime = ((Math.Min(BeginDaylightTime_h[Index_Month] - BeginUtilization_h, EndUtilization_h - BeginUtilization_h))
                            * Ratio_Utilization * Days_Month[Index_Month]); ;
                        } else {
                            // Usage that starts at or after daylight begin has no morning night
                            // hours.
                            HoursCaseOfEveningTime = (0
                            * Ratio_Utilization * Days_Month[Index_Month]);
                        }
                    }
                    // Both shares are already scaled by days in the month and the usage ratio.
                    // With 250 usage days, January with 1 + 1 h per day adds 2 × 250/365 × 31 ≈
                    // 42.5 h.
                    AnnualUtilizationHoursNighttime_h_a = AnnualUtilizationHoursNighttime_h_a + HoursCaseOfDaylightTimeEvening + HoursCaseOfEveningTime;
                }
                //Berechnung der tatsächlichen Nutzungsstunden auf Basis der Daten aus Tabelle D.15 / Calculation of the actual usage hours based on the data from Table D.15 DIN V 18599
                if (Double.IsNaN(DailyUtilizationHours_h_day_)) {
                    // Derived daily hours wrap past midnight when Begin exceeds End, so usage 22
                    // to 6 gives 24 − 22 + 6 = 8 h.
                    if (BeginUtilization_h > EndUtilization_h) {
                        DailyUtilizationHours_h_day = (24 - (BeginUtilization_h) + (EndUtilization_h));
                    } else {
                        DailyUtilizationHours_h_day = (EndUtilization_h - (BeginUtilization_h));
                    }
                } else {
                    DailyUtilizationHours_h_day = DailyUtilizationHours_h_day_;
                }

                if (Double.IsNaN(AnnualUtilizationHours_h_a_)) {
                    // Uses the daily hours chosen above, whether given or derived, so 11 h over
                    // 250 days gives 2750 h.
                    AnnualUtilizationHours_h_a = DailyUtilizationHours_h_day * AnnualUtilizationDays_day_a;
                } else {
                    AnnualUtilizationHours_h_a = AnnualUtilizationHours_h_a_;
                }

                if (Double.IsNaN(AnnualUtilizationHoursNighttime_h_a_)) {
                    // A NaN argument keeps the value the monthly loop accumulated.
                    AnnualUtilizationHoursNighttime_h_a = AnnualUtilizationHoursNighttime_h_a;
                } else {
                    AnnualUtilizationHoursNighttime_h_a = AnnualUtilizationHoursNighttime_h_a_;
                }

                if (Double.IsNaN(AnnualUtilizationHoursDaytime_h_a_)) {
                    // When not given, daytime hours are whatever remains of the annual hours after
                    // the night share, so this depends on both values above already being final.
                    AnnualUtilizationHoursDaytime_h_a = AnnualUtilizationHours_h_a - AnnualUtilizationHoursNighttime_h_a;
                } else {
                    AnnualUtilizationHoursDaytime_h_a = AnnualUtilizationHoursDaytime_h_a_;
                }

                if (Double.IsNaN(DailyHeatingOperationHours_h_day_)) {
                    // Heating runs 2 h longer than the daily usage period unless a value is given.
                    DailyHeatingOperationHours_h_day = DailyUtilizationHours_h_day + 2;
                } else {
                    DailyHeatingOperationHours_h_day = DailyHeatingOperationHours_h_day_;
                }

                if (Double.IsNaN(DailyVentilationOperatingHours_h_day_)) {
                    // Ventilation defaults to the heating hours, so it inherits the 2 h extension
                    // when both are NaN.
                    DailyVentilationOperatingHours_h_day = DailyHeatingOperationHours_h_day;
                } else {
                    DailyVentilationOperatingHours_h_day = DailyVentilationOperatingHours_h_day_;
                }

                // The second utilization level height is 0.8 m whether the first height is NaN or
                // any nonzero value; it is 0 only when the first height is exactly 0.
                if (Double.IsNaN(HeightOfUtilizationLevel_1_m)) {
                    HeightOfUtilizationLevel_2_m = 0.8;
                } else {
                    if (HeightOfUtilizationLevel_1_m == 0) {
                        HeightOfUtilizationLevel_2_m = 0;
                    } else {
                        HeightOfUtilizationLevel_2_m = 0.8;
                    }
                }

                this.NumberOfMaxTabsPerDay = NumberOfMaxTabsPerDay_;
                this.NaN = NaN_;
            }
        }

        [Serializable]
        public class c_ExhaustVentilation {
            public int Type;
            public double Quantity;
            public double ExhaustVolumeFlowRate_m3_h;
            public double RunTimePerUse_min;
            public double RunTimePerYear_min;
            public double RunTimePerDay_min;
            public double DailyExhaust_m3;
            public double DailyExhaustRate_m3_h;
            /// <summary>
            /// Passed run times are kept only for type 3; types 1 and 2 overwrite them with fixed
            /// per-use times. Any other type leaves RunTimePerDay_min at 0, which makes both daily
            /// exhaust results 0.
            /// </summary>
            public c_ExhaustVentilation(int Type_, double ExhaustVolumeFlowRate_m3_h_, double RunTimePerUse_min_, double RunTimePerYear_min_, double NumberOfOccupants_) {
                this.Type = Type_;
                this.ExhaustVolumeFlowRate_m3_h = ExhaustVolumeFlowRate_m3_h_;
                this.RunTimePerUse_min = RunTimePerUse_min_;
                this.RunTimePerYear_min = RunTimePerYear_min_;
                // Type 1 uses 45 min per use, scaled by the occupant count and the fixed
                // 50.160000000000004 factor to give minutes per year.
                if (Type == 1) {
                    this.RunTimePerUse_min = 45;
                    this.RunTimePerYear_min = RunTimePerUse_min * NumberOfOccupants_ * 50.160000000000004;
                    this.RunTimePerDay_min = RunTimePerYear_min / 365;
                } else if (Type == 2) {
                    this.RunTimePerUse_min = 20;
                    this.RunTimePerYear_min = RunTimePerUse_min * 100 * NumberOfOccupants_;
                    this.RunTimePerDay_min = RunTimePerYear_min / 365;
                } else if (Type == 3) {
                    if (Double.IsNaN(RunTimePerUse_min)) {
                        this.RunTimePerUse_min = 0;
                    }
                    if (Double.IsNaN(RunTimePerYear_min)) {
                        this.RunTimePerYear_min = RunTimePerUse_min * 365;
                    }
                    this.RunTimePerDay_min = RunTimePerYear_min / 365;
                }
                // Minutes per day times m³/h divided by 60 gives m³ per day. At 16.44 min and 60
                // m³/h, this is 16.44 m³, and the rate spread over 24 h below is about 0.685 m³/h.
                this.DailyExhaust_m3 = RunTimePerDay_min * ExhaustVolumeFlowRate_m3_h / 60;
                this.DailyExhaustRate_m3_h = RunTimePerDay_min * ExhaustVolumeFlowRate_m3_h / (60 * 24);
                // A NaN flow rate or run time propagates into both results; these checks turn it
                // into 0 so callers see no exhaust instead of NaN.
                if (Double.IsNaN(DailyExhaust_m3)) {
                    DailyExhaust_m3 = 0;
                }
                if (Double.IsNaN(DailyExhaustRate_m3_h)) {
                    DailyExhaustRate_m3_h = 0;
                }
            }
        }

        [Serializable]
        public class c_HeatRecoveryUnit {
            //Input WohnungslüftungForm
            public double HeatRecoveryEfficiency = 0.93;
            public double ElectricEfficiency_Wh_m3 = 0.24;
            public int Check_FrostProtectionRequired = 1;
            public double SHX_Efficiency_SubsoilHeatExchanger = 0.93;
            /// <summary>
            /// Leaves all four fields at their initializers.
            /// </summary>
            public c_HeatRecoveryUnit() { }
        }
        [Serializable]
        public class c_VentilationUtilisationPattern {
            public int ID;
            public double DailyHoursMaximum;
            public double DailyHoursStandard;
            public double DailyHoursBasic;
            public double DailyHoursMinimum;
            public double ReductionOperationStandard;
            public double ReductionOperationBasic;
            public double ReductionOperationMinimum;
            public double UtilisationWeeksPerYear_Weeks;
            public double UtilisationDaysPerWeek_d;
            public double ReductionOperationDuration1;
            public double ReductionOperationDuration2;
            public double ReductionOperationDuration3;
            public double ReductionFaktor1;
            public double ReductionFaktor2;
            public double ReductionFaktor3;
            public double UtilisationHoursPerDay_h;
            /// <summary>
            /// Stores the inputs, then derives the daily total, the share of the day spent at each
            /// of three levels, and a reduction factor for each level. Standard and basic hours are
            /// merged into the middle level.
            /// </summary>
            public c_VentilationUtilisationPattern(int ID_, double DailyHoursMaximum_, double DailyHoursStandard_, double DailyHoursBasic_,
                double DailyHoursMinimum_, double ReductionOperationStandard_,
                double ReductionOperationBasic_, double ReductionOperationMinimum_,
                double UtilisationWeeksPerYear_Weeks_, double UtilisationDaysPerWeek_d_) {
                this.ID = ID_;
                this.DailyHoursMaximum = DailyHoursMaximum_;
                this.DailyHoursStandard = DailyHoursStandard_;
                this.DailyHoursBasic = DailyHoursBasic_;
                this.DailyHoursMinimum = DailyHoursMinimum_;
                this.ReductionOperationStandard = ReductionOperationStandard_;
                this.ReductionOperationBasic = ReductionOperationBasic_;
                this.ReductionOperationMinimum = ReductionOperationMinimum_;
                this.UtilisationWeeksPerYear_Weeks = UtilisationWeeksPerYear_Weeks_;
                this.UtilisationDaysPerWeek_d = UtilisationDaysPerWeek_d_;
                // The daily total is the sum of the four level hours. A NaN in any of them makes
                // the total NaN and sends the code to the 24 h branch below.
                this.UtilisationHoursPerDay_h = DailyHoursMaximum + DailyHoursStandard + DailyHoursBasic + DailyHoursMinimum;
                // With 4 maximum, 8 standard, 4 basic and 8 minimum hours, the total is 24 and the
                // durations are 4/24, 12/24 and 8/24.
                if (UtilisationHoursPerDay_h > 0 && !Double.IsNaN(UtilisationHoursPerDay_h)) {
                    this.ReductionOperationDuration1 = DailyHoursMaximum / UtilisationHoursPerDay_h;
                    this.ReductionOperationDuration2 = (DailyHoursStandard + DailyHoursBasic) / UtilisationHoursPerDay_h;
                    this.ReductionOperationDuration3 = DailyHoursMinimum / UtilisationHoursPerDay_h;
                } else {
                    // With a zero or NaN total the hours are divided by 24 instead; all-zero
                    // inputs then give durations of 0 rather than NaN from 0/0.
                    this.ReductionOperationDuration1 = DailyHoursMaximum / 24;
                    this.ReductionOperationDuration2 = (DailyHoursStandard + DailyHoursBasic) / 24;
                    this.ReductionOperationDuration3 = DailyHoursMinimum / 24;
                }
                // The maximum level always counts at full rate.
                this.ReductionFaktor1 = 1;
                if ((DailyHoursStandard + DailyHoursBasic) > 0 && !Double.IsNaN(DailyHoursStandard + DailyHoursBasic)) {
                    // Middle-level factor is the hour-weighted mean of the standard and basic
                    // factors. For standard 0.7 over 8 h and basic 0.5 over 4 h, this gives (5.6 +
                    // 2)/12 ≈ 0.633.
                    this.ReductionFaktor2 = (ReductionOperationStandard * DailyHoursStandard + ReductionOperationBasic * DailyHoursBasic) / (DailyHoursStandard + DailyHoursBasic);
                } else {
                    this.ReductionFaktor2 = 0;
                }
                // The minimum level takes its factor directly from the input, with no weighting.
                this.ReductionFaktor3 = ReductionOperationMinimum;
            }
        }
        [Serializable]
        public partial class c_VentilationRoom {
            /// <summary>
            /// Per-room ventilation fields with no initializers or constructor here, so each starts
            /// at 0 until assigned. Rooms point to a unit and a pattern by ID only.
            /// </summary>
            public int Quantity;
            public int Assigned_ID_Ventilation_Unit;
            public int Assigned_ID_VentilationPattern;
            public double RoomArea_m2;
            public double ClearRoomHeight_m;
            public double VolumeFlowRateSupplyAir_m3_h;
            public double VolumeFlowRateExhaustAir_m3_h;
            public double VolumeFLowRateBetweenRooms_m3_h;
            public double UtilisationHoursPerDay_h;
            public double UtilisationDaysPerWeek_d;
            public double UtilisationWeeksPerYear_Weeks;
            /// <summary>
            /// These six fields share names with the factors and durations that
            /// c_VentilationUtilisationPattern derives, but nothing here copies them across.
            /// </summary>
            public double ReductionFaktor1;
            public double ReductionFaktor2;
            public double ReductionFaktor3;
            public double ReductionOperationDuration1;
            public double ReductionOperationDuration2;
            public double ReductionOperationDuration3;
            public int Ok_VentilationUnit;
            public double AirChangeRateRoom_1_h;
            public double RoomVolume_m3;
            public double TotalRoomArea_m2;
            public double TotalRoomVolume_m3;
            public int Ok_UtilisationTime;
            public int Ok_ReductionFaktor;
            public double UtilisationFactor;
            public double AverageVolumeFlowOperatingSupplyAir_m3_h;
            public double AverageVolumeFlowOperatingExhaustAir_m3_h;
            public double AverageVolumeFLowSupplyAir_m3_h;
            public double AverageVolumeFlowExhaustAir_m3_h;
            public double AverageVolumeFlowBetweenRooms_m3_h;
            public double AverageAirFlowRate_m3_h;
            public double DesignVolumeFlowRateSupplyAir_m3_h;
            public double DesignVolumeFlowRateExhaustAir_m3_h;
            public double AverageAirChangeRate_1_h;
        }
    }
}
