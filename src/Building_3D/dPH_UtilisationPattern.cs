/*
 * Holds one utilization pattern: hours, days, lighting, occupancy, temperatures and operating
 * times that the PH entries reference by number. getObjects gives tagged pairs for import and
 * export, the DataBases view without number and name but with a profile heading, and all fields
 * for any other request. CheckData_PH requires the lighting and schedule fields, accepts the rest
 * as optional, and cross-checks daytime hours against annual hours. SendData_PH first derives the
 * nighttime hours and then passes everything, plus the latitude, to the calculation case.
 */
using System;
using BranoRia;
using RS_Output;


namespace Building_3D
{
    public class dPH_UtilisationPattern : C_Basic
    {
        /// <summary>
        /// -1 is the initial identifier. SendData_PH passes it as the first value to
        /// add_utilisationPattern.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 40);
        public String_NV BeginUtilization_h_ = new String_NV("Begin utilization", UNITid.h, "", 6, 0.0, 24.0);
        public String_NV EndUtilization_h_ = new String_NV("End utilization", UNITid.h, "", 6, 0.0, 24.0);
        public String_NV AnnualUtilizationDays_day_a_ = new String_NV("Annual utilization", UNITid.days_per_year, "", 6, 0.0, 365.0);
        public String_NV IlluminationLevel_lux_ = new String_NV("Illumination level", UNITid.lx, "", 6, 0.0, 1E10);
        public String_NV RelativeAbsenteeism_ = new String_NV("Relative absence", UNITid.Numberunitels, "", 6, 0.0, 1.0);
        public String_NV PartUseFactorOfBuildingOperatingPeriodForLighting_ = new String_NV("Part use factor of building operating period for lighting", UNITid.Numberunitels, "", 6, 0.0, 1.0);        
        public String_NV AverageOccupancy_m2_Pers_ = new String_NV("Average occupancy", UNITid.m2_Pers_, "", 6, 0.0, 999.0);
        public String_NV RoomSetpointTemperature_degreeC_ = new String_NV("Room setpoint temperature", UNITid.C, "", 6, 10.0, 99.0);
        public String_NV HeatingTemperatureReduction_K_ = new String_NV("Heating reduction temperature", UNITid.dC, "", 6, 0.0, 99.0);
        public String_NV DailyUtilizationHours_h_day_ = new String_NV("Daily utilization hours", UNITid.h_day, "", 6, 0.0, 24.0);
        /// <summary>
        /// The lower bound of 0.0001 excludes zero annual utilization hours.
        /// </summary>
        public String_NV AnnualUtilizationHours_h_a_ = new String_NV("Annual utilization hours", UNITid.h_a, "", 6, 0.0001, 8760.0);
        public String_NV AnnualUtilizationHoursDaytime_h_a_ = new String_NV("Annual utilization hours during daytime", UNITid.h_a, "", 6, 0.0, 8760.0);
        /// <summary>
        /// The nighttime hours are derived, not entered. CalcUtilizationHoursNighttime_h_a
        /// overwrites them, and CheckData_PH does not validate them.
        /// </summary>
        public String_NV AnnualUtilizationHoursNighttime_h_a_ = new String_NV("Annual utilization hours during nighttime", UNITid.h_a, "", 6, 0.0, 8760.0);
        public String_NV DailyHeatingOperationHours_h_day_ = new String_NV("Daily heating operation hours", UNITid.h_day, "", 6, 0.0, 24.0);
        public String_NV DailyVentilationOperatingHours_h_day_ = new String_NV("Daily ventilation operation hours", UNITid.h_day, "", 6, 0.0, 24.0);
        public String_NV NumberOfMaxTabsPerDay_ = new String_NV("Number of max water tabs per day", UNITid.Numberunitels, "", 6, 0.0, 1E10);
        /// <summary>
        /// 1 is the initial index into the utilization level height list.
        /// </summary>
        public Int_NV HeightOfUtilizationLevel_1_m_ = new Int_NV("Height of utilization level", 1, SC_ProgData.indexListPH_HeightUtilLevel);

        public dPH_UtilisationPattern() : base()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // The export tags are shorter than the field names, for example
            // PartUseFactorOfBuildingOperatingPeriodForLighting_ is tagged
            // "PartUseFactorPeriodForLighting".
            if (NumGetObjects == Num_GetObjects.ExportDataFlags ||
                NumGetObjects == Num_GetObjects.ImportDataFlags)
                base.getObjects(IdentNr, "IdentNr", Name, "Name", HeightOfUtilizationLevel_1_m_, "HeightUtilizationLevel",
                    BeginUtilization_h_, "BeginUtilization", EndUtilization_h_, "EndUtilization", AnnualUtilizationDays_day_a_, "AnnualUtilizationDays",
                    IlluminationLevel_lux_, "IlluminationLevel", RelativeAbsenteeism_, "RelativeAbsenteeism",
                     PartUseFactorOfBuildingOperatingPeriodForLighting_, "PartUseFactorPeriodForLighting", AverageOccupancy_m2_Pers_, "AverageOccupancy",
                    RoomSetpointTemperature_degreeC_, "RoomSetpointTemperature", HeatingTemperatureReduction_K_, "HeatingTemperatureReduction",
                    DailyUtilizationHours_h_day_, "DailyUtilizationHours", AnnualUtilizationHours_h_a_, "AnnualUtilizationHours",
                    AnnualUtilizationHoursDaytime_h_a_, "AnnualUtilizationHoursDaytime", AnnualUtilizationHoursNighttime_h_a_, "AnnualUtilizationHoursNighttime",
                    DailyHeatingOperationHours_h_day_, "DailyHeatingOperationHours", DailyVentilationOperatingHours_h_day_, "DailyVentilationOperatingHours",
                    NumberOfMaxTabsPerDay_, "NumberOfMaxTabsPerDay");
            else if (NumGetObjects == Num_GetObjects.DataBases)
                base.getObjects(BeginUtilization_h_, EndUtilization_h_, AnnualUtilizationDays_day_a_, IlluminationLevel_lux_, HeightOfUtilizationLevel_1_m_,
                    RelativeAbsenteeism_, PartUseFactorOfBuildingOperatingPeriodForLighting_, SC_D.enText(entext.UTILISATIONProfile),
                    AverageOccupancy_m2_Pers_, RoomSetpointTemperature_degreeC_, HeatingTemperatureReduction_K_, DailyUtilizationHours_h_day_, AnnualUtilizationHours_h_a_,
                    AnnualUtilizationHoursDaytime_h_a_, AnnualUtilizationHoursNighttime_h_a_, DailyHeatingOperationHours_h_day_, DailyVentilationOperatingHours_h_day_,
                    NumberOfMaxTabsPerDay_);
            else
                base.getObjects(IdentNr, Name, HeightOfUtilizationLevel_1_m_, BeginUtilization_h_, EndUtilization_h_, AnnualUtilizationDays_day_a_, IlluminationLevel_lux_, 
                    RelativeAbsenteeism_, PartUseFactorOfBuildingOperatingPeriodForLighting_, AverageOccupancy_m2_Pers_,
                    RoomSetpointTemperature_degreeC_, HeatingTemperatureReduction_K_, DailyUtilizationHours_h_day_, AnnualUtilizationHours_h_a_,
                    AnnualUtilizationHoursDaytime_h_a_, AnnualUtilizationHoursNighttime_h_a_, DailyHeatingOperationHours_h_day_,
                    DailyVentilationOperatingHours_h_day_, NumberOfMaxTabsPerDay_);
        }

        public string To_String(int nr)
        {
            string s = SC_D.tr("Pattern") + " " + nr.ToString();
            if (Name.s != "") s += ": " + Name.s;
            return s;
        }

        public void CheckData_PH(Object CalcObject, int nr)
        {
            // These six schedule and lighting fields must be valid. The label prefix and level 0
            // are the same in both calls.
            SC_ProgData.CheckObject_Calc(new Object[] { BeginUtilization_h_, EndUtilization_h_, AnnualUtilizationDays_day_a_, IlluminationLevel_lux_, RelativeAbsenteeism_, PartUseFactorOfBuildingOperatingPeriodForLighting_}, CalcObject, To_String(nr) + ",", 0);
            // The optional fields are checked only through CheckObjectOptional_Calc. The nighttime
            // hours are not in this list because they are computed.
            SC_ProgData.CheckObjectOptional_Calc(new Object[] { AverageOccupancy_m2_Pers_, RoomSetpointTemperature_degreeC_, HeatingTemperatureReduction_K_, DailyUtilizationHours_h_day_,
                AnnualUtilizationHours_h_a_, AnnualUtilizationHoursDaytime_h_a_, DailyHeatingOperationHours_h_day_, DailyVentilationOperatingHours_h_day_, NumberOfMaxTabsPerDay_ }, CalcObject, To_String(nr) + ",", 0);
            // The cross-check runs only while SC_ProgData.OKcalc is true, and only when both
            // values are valid.
            if (SC_ProgData.OKcalc)
            {
                if (AnnualUtilizationHours_h_a_.OK && AnnualUtilizationHoursDaytime_h_a_.OK)
                {
                    // For example, 2000 annual hours and 2500 daytime hours add an error, while
                    // equal values pass.
                    if (AnnualUtilizationHoursDaytime_h_a_.Val > AnnualUtilizationHours_h_a_.Val)
                    {
                        SC_ProgData.addErrorText(To_String(nr) + "," +
                            SC_D.tr("Annual utilization hours during daytime can not be greater than annual utilization hours"), CalcObject, 0);                          
                    }
                }
            }
        }
        /// <summary>
        /// d starts at -1, so if either input is invalid the nighttime field is cleared. For
        /// example, 3000 annual and 2200 daytime hours give 800.
        /// </summary>
        public void CalcUtilizationHoursNighttime_h_a()
        {
            double d = -1;
            if (AnnualUtilizationHours_h_a_.OK && AnnualUtilizationHoursDaytime_h_a_.OK)
            {
                d = AnnualUtilizationHours_h_a_.Val - AnnualUtilizationHoursDaytime_h_a_.Val;
            }
            // A negative difference, meaning daytime above annual, also clears the field, while
            // equal hours store 0.
            if (d >= 0) AnnualUtilizationHoursNighttime_h_a_.setValue_SI(d); else AnnualUtilizationHoursNighttime_h_a_.s = "";
        }
        public void SendData_PH(passive.c_passive phpp_case, double Latitude_degree_)
        {
            // The derivation must run before the send so that the nighttime value matches the
            // current annual and daytime hours.
            CalcUtilizationHoursNighttime_h_a();
            // The eight required values are passed as raw Val. Every optional value, the derived
            // nighttime hours included, goes through SC_D.NaNifnotOK. The caller supplies the
            // latitude.
            phpp_case.add_utilisationPattern(IdentNr.Val,BeginUtilization_h_.Val,EndUtilization_h_.Val,
                AnnualUtilizationDays_day_a_.Val,IlluminationLevel_lux_.Val,HeightOfUtilizationLevel_1_m_.Val,
                RelativeAbsenteeism_.Val,PartUseFactorOfBuildingOperatingPeriodForLighting_.Val,
                SC_D.NaNifnotOK(AverageOccupancy_m2_Pers_),SC_D.NaNifnotOK(RoomSetpointTemperature_degreeC_),SC_D.NaNifnotOK(HeatingTemperatureReduction_K_),
                SC_D.NaNifnotOK(DailyUtilizationHours_h_day_),SC_D.NaNifnotOK(AnnualUtilizationHours_h_a_),
                SC_D.NaNifnotOK(AnnualUtilizationHoursDaytime_h_a_),SC_D.NaNifnotOK(AnnualUtilizationHoursNighttime_h_a_),
                SC_D.NaNifnotOK(DailyHeatingOperationHours_h_day_),SC_D.NaNifnotOK(DailyVentilationOperatingHours_h_day_),
                SC_D.NaNifnotOK(NumberOfMaxTabsPerDay_),Latitude_degree_);
        }


        public void CreateOutput(int inr, double Col1Width, double Col2Width)
        {
            string s = SC_D.tr("Utilization pattern") + ": " + inr.ToString();
            if (Name.s != "") s += ", " + Name.s;

            Output_SmallTable ost = SC_Output.OP.NewSmallTable(s, this, Num_GetObjects.DataBases, Col1Width, Col2Width);
        }
    }
}
