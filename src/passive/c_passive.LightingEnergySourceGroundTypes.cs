/*
 * Holds serializable input and result records, nested in c_passive, for a building energy
 * calculation: lighting zones, office equipment, auxiliary electricity, energy-source factor
 * tables, ground-contact heat transfer, occupants and HVAC results. Each constructor copies its
 * arguments into public fields and then applies a few fixed rules. The lighting zone derives an
 * orientation quadrant from its north deviation, and equipment and auxiliary electricity override
 * hours, days or demand by application type. The ground record sets fields that do not apply to
 * the chosen floor slab type to NaN. c_EnergySource loads a per-source factor table at
 * construction, which set_Values can replace and get_Value reads by enum; result fields stay at
 * their defaults until assigned.
 */
using System;
using Newtonsoft.Json.Linq;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// One lighting zone. The constructor copies all fifteen arguments into fields and derives
        /// the orientation quadrant. It checks no ranges, so zero or negative room dimensions,
        /// fractions above 1 or unknown choice codes are stored as given. Every field under Output,
        /// and the string fields, are left at their defaults (0 or null) by the constructor.
        /// </summary>
        [Serializable]
        public class c_Lighting_Zone
        {
            /// <summary>
            /// This is the default sill height. The constructor replaces it with the
            /// ParapetHeight_m_ argument that is passed in.
            /// </summary>
            public double ParapetHeight_m = 0.8;

            //Input
            public int RoomCategory;
            /// <summary>
            /// Always set to the fixed label "Lighting" by the constructor, whereas the equipment
            /// and auxiliary electricity records take theirs from getoutputstring.
            /// </summary>
            public string TypeName;
            public double FractionOfTreatedFloorArea;       // member of Lightingzone_List
            public double NominalIlluminanceLevel_Lux;      // member of Lightingzone_List_typical_Illumination

            /// <summary>
            /// `new double()` is simply 0.0, and the constructor always overwrites it. Only the
            /// sine and cosine of this angle are used, so values differing by 360 give the same
            /// result; for example, 370 and 10 both yield Orientation 1.
            /// </summary>
            public double DeviationFromNorth_degree = new double();
            /// <summary>
            /// Quadrant code 1 to 4 chosen in the constructor. It stays 0 if the deviation is NaN
            /// or infinite, because Math.Sin and Math.Cos then return NaN and all four comparisons
            /// fail.
            /// </summary>
            public int Orientation;
            /// <summary>
            /// Sine of (deviation + 45°), the same rotated angle used for the quadrant test; for a
            /// deviation of 90 it is about 0.707.
            /// </summary>
            public double Orientation_Sinus;
            /// <summary>
            /// Cosine of the same rotated angle; for a deviation of 90 it is about -0.707, which
            /// together with a positive sine gives Orientation 2.
            /// </summary>
            public double Orientation_Cosinus;
            public double LightTransmissionGlazing;             // member of Lightingzone_List

            public double Windows_Used;                         // member of Lightingzone_List

            public double RoomDepth_m;
            public double RoomWidth_m;
            public double RoomHeight_m;
            public double LintelHeight_m;
            public double WindowWidth_m;

            /// <summary>
            /// The constructor does not touch these strings or DaylightUtilisation_Int, so they
            /// start as null and 0 respectively.
            /// </summary>
            public string Input_Warning;
            public string DaylightUtilisation_DIN_V_18599;
            public string DaylightUtilisation_IBP;
            public int DaylightUtilisation_Int;

            public string DaylightUtilisation;

            /// <summary>
            /// Both choice codes are copied as integers without checking their range; their meaning
            /// depends on how the calculation reads them.
            /// </summary>
            public int LightingControl_Choice;
            public int MonitorDetector_With_Without_Check;
            #region Output

            #region  DIN V 18599

            /// <summary>
            /// Full-load hours for the daylit and non-daylit parts of the zone; they stay 0 on
            /// construction.
            /// </summary>
            public double FullLoadHours_DaylightRange;     //Teilzone am Tageslicht
            public double FullLoadHours_Not_DaylightRange;    //Teilzone nicht am Tageslicht

            #endregion DIN V 18599
            //AP216
            public double InstalledLightningPower_UserInput_W_m2 = double.NaN;
            /// <summary>
            /// The NaN initialiser is always replaced by the constructor argument, so this holds
            /// NaN only if the caller passes double.NaN.
            /// </summary>
            public double LightingFullLoadHours_UserInput_h_a = double.NaN;
            /// <summary>
            /// Result fields from here to the end of the Output region are never assigned in this
            /// record, so each reads 0 until set.
            /// </summary>
            public double InstalledLightningPower_W_m2;
            public double ElectricityDemand_kWh_a;
            public double Specific_ElectricityDemand_kWh_m2a;
            public double FullLoadHoursOfLighting_h_a;
            public double PrimaryEnergyDemand_kWh_a;
            public int Roomgeometrie_Default_or_Input;
            public double LightingGlazingFraction;
            //AP217
            public double EffectiveLightTransmissionLevel;
            public double TransparenceIndex;
            public double RoomDepthIndexDaylightScope;
            public double RoomDepthIndexWholeRoom;
            public double LightingReductionFactorShading;
            public double TQ_Scope;
            public double TQ_Star_Scope;
            public double DaylightSupplyFactor_CTL;
            public double LightingFactor_CTL;
            public double PartOperatingFactor_CTL;
            #endregion

            /// <summary>
            /// Assignment order does not matter for the copied fields. The orientation block must
            /// come after DeviationFromNorth_degree is set, because it reads that field and not the
            /// argument.
            /// </summary>
            public c_Lighting_Zone(
                    int RoomCategory_,
                    double FractionOfTreatedFloorArea_,
                    double DeviationFromNorth_degree_,
                    double LightTransmissionGlazing_,
                    double Windows_Used_,
                    double RoomDepth_m_,
                    double RoomWidth_m_,
                    double RoomHeight_m_,
                    double LintelHeight_m_,
                    double WindowWidth_m_,
                    double ParapetHeight_m_,
                    int LightingControl_Choice_,
                    int MonitorDetector_With_Without_,
                    double InstalledLightningPower_UserInput_W_m2_,
                    double LightingFullLoadHours_UserInput_h_a_)
            {

                FractionOfTreatedFloorArea = FractionOfTreatedFloorArea_;
                RoomCategory = RoomCategory_;
                DeviationFromNorth_degree = DeviationFromNorth_degree_;
                LightTransmissionGlazing = LightTransmissionGlazing_;
                Windows_Used = Windows_Used_;
                RoomDepth_m = RoomDepth_m_;
                RoomWidth_m = RoomWidth_m_;
                RoomHeight_m = RoomHeight_m_;
                LintelHeight_m = LintelHeight_m_;
                WindowWidth_m = WindowWidth_m_;
                ParapetHeight_m = ParapetHeight_m_;
                LightingControl_Choice = LightingControl_Choice_;
                MonitorDetector_With_Without_Check = MonitorDetector_With_Without_;
                InstalledLightningPower_UserInput_W_m2 = InstalledLightningPower_UserInput_W_m2_;
                LightingFullLoadHours_UserInput_h_a = LightingFullLoadHours_UserInput_h_a_;



                // 0.017453292519943295 is π/180 and converts degrees to radians. Adding 45° shifts
                // the quadrant borders so that each case covers a 90° sector centred on a multiple
                // of 90°. Example: deviation 0 gives an angle of 45°, where sine and cosine are
                // both positive, so the result is 1. This covers deviations from -45 up to 45
                // (modulo 360).
                if (Math.Sin(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) >= 0.0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) >= 0.0)
                {
                    Orientation = 1;
                }
                // A non-negative sine with a negative cosine means a rotated angle between 90° and
                // 180°. That is a deviation of roughly 45 to 135; for example, 90 gives code 2.
                if (Math.Sin(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) >= 0.0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) < 0.0)
                {
                    Orientation = 2;
                }
                // A negative sine with a non-negative cosine means a rotated angle between 270°
                // and 360°. That is a deviation of roughly 225 to 315 (or -135 to -45); for
                // example, 270 gives 315°, so code 3.
                if (Math.Sin(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) < 0.0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) >= 0.0)
                {
                    Orientation = 3;
                }
                // Both negative means a rotated angle between 180° and 270°. That is a deviation
                // of roughly 135 to 225; for example, 180 gives 225°, so code 4. The four
                // conditions exclude each other, so for finite input exactly one assignment runs.
                if (Math.Sin(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) < 0.0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_degree + 45.0)) < 0.0)
                {
                    Orientation = 4;
                }
                // Computed again from the field with the same 45° shift, so these values always
                // agree with the quadrant chosen above.
                Orientation_Sinus = Math.Sin(0.017453292519943295 * (DeviationFromNorth_degree + 45.0));
                Orientation_Cosinus = Math.Cos(0.017453292519943295 * (DeviationFromNorth_degree + 45.0));

                TypeName = "Lighting";
            }
        }


        /// <summary>
        /// One office equipment entry. The constructor copies its nine arguments, forces full-year
        /// hours for application types 6 and 5, and takes its label from getoutputstring. The
        /// energy and demand outputs are left at 0.
        /// </summary>
        [Serializable]
        public class c_OfficeEquipment
        {
            //Input
            public int RoomCategory;
            /// <summary>
            /// Drives the special cases in the constructor: type 6 replaces the normal yearly
            /// hours, and type 5 sets the energy-saving-mode hours.
            /// </summary>
            public int ApplicationType;
            public string TypeName;
            public int Check_Used;      //aus Offid_Equipment_List,Zeile 6
            public int Check_InThermalEnvelope; //aus Offid_Equipment_List,Zeile 7

            public double Quantity;                 //Offid_Equipment_List,Zeile 9
            public double PowerRating_W;            //aus Offid_Equipment_List,Zeile 9
            public double PowerRating_EnergySavingMode_W;           //%aus Offid_Equipment_List,Zeile 10
            public double UtilizationHoursPerYear_h_a;              //aus Offid_Equipment_List,Zeile 11
            /// <summary>
            /// The constructor has no argument for this field. It is 0 unless ApplicationType is 5,
            /// in which case it becomes 8760.
            /// </summary>
            public double UtilizationHoursPerYear_EnergySavingMode_h_a;     //aus Offid_Equipment_List,Zeile 12
            /// <summary>
            /// Neither relative-absence field is set by the constructor, so both start at 0.
            /// </summary>
            public double RelativeAbsence;
            public double RelativeAbsence_EnergySavingMode;
            public double DurationOfUtilizationInEnergySavingMode_h_a;      //aus Offid_Equipment_List,Zeile 13

            //Output
            public double UsefulEnergy_kWh_a;
            /// <summary>
            /// Outputs from here down are not assigned on construction and read 0.
            /// </summary>
            public double UsefulEnergy_EnergySavingMode_kWh_a;
            public double ElectricityDemand_kWh_a;

            public double PrimaryEnergyDemand_kWh_a;
            public double PrimaryEnergyDemand_EnergySavingMode_kWh_a;
            /// <summary>
            /// The argument order is Check_Used_ before Check_InThermalEnvelope_.
            /// c_NonDomAuxElectricity takes the same two flags in the opposite order, so call sites
            /// must match each constructor separately.
            /// </summary>
            public c_OfficeEquipment(
                int ApplicationType_,
                int RoomCategory_,
                int Check_Used_,
                int Check_InThermalEnvelope_,
                double Quantity_,
                double PowerRating_,
                double PowerRating_EnergySavingMode_,
                double UtilizationHoursPerYear_h_a_,
                double DurationOfUtilizationInEnergySavingMode_h_a_)
            {
                RoomCategory = RoomCategory_;
                ApplicationType = ApplicationType_;
                Check_InThermalEnvelope = Check_InThermalEnvelope_;
                Check_Used = Check_Used_;
                Quantity = Quantity_;
                PowerRating_W = PowerRating_;
                PowerRating_EnergySavingMode_W = PowerRating_EnergySavingMode_;
                UtilizationHoursPerYear_h_a = UtilizationHoursPerYear_h_a_;
                DurationOfUtilizationInEnergySavingMode_h_a = DurationOfUtilizationInEnergySavingMode_h_a_;

                //ApplicationType = 6 => Kühlaggregat APC => In Gebäudebüchern geht Kühlung immer ein Jahr lang
                if (ApplicationType == 6)
                {
                    // 365 × 24 = 8760 hours. This overwrites whatever UtilizationHoursPerYear_h_a_
                    // the caller passed.
                    UtilizationHoursPerYear_h_a = 365.0 * 24.0;
                }
                // Type 5 leaves the normal yearly hours as passed and only fills the
                // energy-saving-mode hours with 8760. A type can match at most one of the two
                // branches, since they test different values.
                if (ApplicationType == 5)
                {
                    UtilizationHoursPerYear_EnergySavingMode_h_a = 365.0 * 24.0;
                }

                // The label comes from getoutputstring with first argument 1 and the application
                // type. The auxiliary electricity record passes 2 instead.
                TypeName = getoutputstring(1, ApplicationType);
            }
        }

        /// <summary>
        /// One auxiliary electricity entry. The constructor copies its nine arguments, then
        /// replaces NormDemand or the utilisation days for application types 1 to 3 and sets the
        /// label through getoutputstring.
        /// </summary>
        [Serializable]
        public class c_NonDomAuxElectricity
        {
            //Input
            public int RoomCategory;
            public int ApplicationType;
            public string TypeName;
            public int Check_Used;                      //aus NonDom_elec_List, Zeile 5
            public int Check_InThermalEnvelope;         //aus NonDom_elec_List, Zeile 6

            public double NormDemand;                   //in kWh/Ped.d   (ApplicationType =1,2) aus NonDom_elec_List, Zeile 8
            //in kWh/d   (ApplicationType 2 => Cooking 0,1 kwh/(Pers/d))

            public double UtilizationDaysPerYear_d_a;   //aus NonDom_elec_List, Zeile 9


            /// <summary>
            /// The constructor never assigns these three cooking fields, so they remain NaN. Any
            /// arithmetic that uses them yields NaN until they are set.
            /// </summary>
            public double Additional_ReducedDemand = double.NaN;  //(ApplicationType 2 => Cooking)
            public double MarginalPerformanceRatio = double.NaN;    //(ApplicationType 2 => Cooking)
            public double SolarFraction = double.NaN;               //(ApplicationType 2 => Cooking)


            //Output
            public double UsefulEnergy_kWh_a;
            //Outputs immer bezogen auf ApplicationType != 2 (Cooking)!
            public double ElectricFraction;
            /// <summary>
            /// These fractions and the demand outputs below are not assigned by the constructor and
            /// read 0.
            /// </summary>
            public double NonElectricFraction;

            public double ElectricityDemand_kWh_a;
            public double PrimaryEnergyDemand1_kWh_a;
            public double PrimaryEnergyDemand2_kWh_a;

            #region  Application_type 2 => Cooking

            public int Choice_Connection;           //aus NonDom_elec_List, Zeile 7
            public int Choice_CookingWith;           //aus NonDom_elec_List, Zeile 7

            //Input
            public double NumberOfMealsPerUtilisationDay;   //(ApplicationType 2 => Cooking)
            /// <summary>
            /// Stays NaN after construction because the constructor has no argument for it.
            /// </summary>
            public double NonElectricDemand_kWh_a = double.NaN;
            #endregion
            /// <summary>
            /// Note the argument order: Check_InThermalEnvelope_ comes before Check_Used_, the
            /// reverse of c_OfficeEquipment.
            /// </summary>
            public c_NonDomAuxElectricity(
            int ApplicationType_,
            int RoomCategory_,
            int Check_InThermalEnvelope_,
            int Check_Used_,
            double UtilizationDaysPerYear_d_a_,
            double NumberOfMealsPerUtilisationDay_,
            double NormDemand_kWh_d_,
            int Choice_CookingWith_,
            int Choice_Connection_
            )
            {
                RoomCategory = RoomCategory_;
                ApplicationType = ApplicationType_;
                Check_InThermalEnvelope = Check_InThermalEnvelope_;
                Check_Used = Check_Used_;
                UtilizationDaysPerYear_d_a = UtilizationDaysPerYear_d_a_;
                NumberOfMealsPerUtilisationDay = NumberOfMealsPerUtilisationDay_;
                NormDemand = NormDemand_kWh_d_;
                Choice_Connection = Choice_Connection_;
                Choice_CookingWith = Choice_CookingWith_;


                // Type 1 forces NormDemand to 0.25, discarding the NormDemand_kWh_d_ argument.
                if (ApplicationType == 1)
                {
                    NormDemand = 0.25;
                }
                // Type 2 forces NormDemand to 0.1, again ignoring the argument. The three type
                // branches are independent ifs, but only one can match.
                if (ApplicationType == 2)
                {
                    NormDemand = 0.1;
                }
                // Type 3 always uses 365 days, whatever the argument. NormDemand keeps the
                // caller's value unless it is NaN.
                if (ApplicationType == 3)
                {
                    UtilizationDaysPerYear_d_a = 365.0;
                    if (double.IsNaN(NormDemand))
                    {
                        // The fallback is 140 / 365 ≈ 0.3836 per day, so over the 365 days set
                        // above it multiplies back to 140 a year.
                        NormDemand = 140.0 / (365.0 * 1.0);
                    }
                }

                // Same lookup as the office equipment label, but with first argument 2.
                TypeName = getoutputstring(2, ApplicationType);
            }
        }

        /// <summary>
        /// One factor per energy source, filled from a built-in table for region 1 or through
        /// set_Values, and read by enum through get_Value.
        /// </summary>
        [Serializable]
        public class c_EnergySource
        {
            /// <summary>
            /// Every setter sets this to 0.0, and get_Value returns it for e_HeatSourceType.none.
            /// </summary>
            public double none;
            public double Oil;
            public double NaturalGas;
            public double LPG;
            public double HardCoal;
            public double Wood;
            public double Electric_Mix;
            public double Electric_Photovoltaics;
            public double a9_DistrictHeatHardCoalCGS70PHC;
            public double a10_DistrictHeatHardCoalCGS30PHC;
            public double a11_DistrictHeatHardCoalHS0PHC;
            public double a12_GasCGSGasCGS70PHC;
            public double a13_GasCGSGasCGS30PHC;
            public double a14_GasCGSGasHS0PHC;
            public double a15_HeatingOilElCGSOilCGS70PHC;
            public double a16_HeatingOilElCGSOilCGS30PHC;
            public double a17_HeatingOilElCGSOilHS0PHC;
            public double LiquidGas;


            /// <summary>
            /// A CO2 argument of 1 loads the second table of set_Region. Any other value, including
            /// 0 or 2, loads the first.
            /// </summary>
            public c_EnergySource(int CO2)
            {
                if (CO2 == 1)
                {
                    set_Region(1, 1);
                }
                else
                {
                    set_Region(1, 0);   //unused CO2 factors
                }
            }

            /// <summary>
            /// Only Region 1 has values. For any other region neither branch assigns anything, so
            /// the fields keep what they held before, which is 0 on a fresh instance.
            /// </summary>
            public void set_Region(int Region, int Check_CO2)
            {
                // Check_CO2 equal to 0 selects the first table. Every other value, not just 1,
                // falls to the else branch.
                if (Check_CO2 == 0)
                {
                    if (Region == 1)
                    {
                        none = 0.0;
                        Oil = 1.1;
                        NaturalGas = 1.1;
                        LPG = 1.1;
                        HardCoal = 1.1;
                        Wood = 0.2;
                        Electric_Mix = 2.6;
                        Electric_Photovoltaics = 0.7;
                        a9_DistrictHeatHardCoalCGS70PHC = 0.8;
                        a10_DistrictHeatHardCoalCGS30PHC = 1.1;
                        a11_DistrictHeatHardCoalHS0PHC = 1.5;
                        a12_GasCGSGasCGS70PHC = 0.7;
                        a13_GasCGSGasCGS30PHC = 1.1;
                        a14_GasCGSGasHS0PHC = 1.5;
                        a15_HeatingOilElCGSOilCGS70PHC = 0.8;
                        a16_HeatingOilElCGSOilCGS30PHC = 1.1;
                        a17_HeatingOilElCGSOilHS0PHC = 1.6;
                        LiquidGas = 1.1;
                    }
                }
                else
                {
                    // Second table for region 1. Unlike the first, it contains a negative entry
                    // below.
                    if (Region == 1)
                    {
                        none = 0.0;
                        Oil = 0.31;
                        NaturalGas = 0.25;
                        LPG = 0.27;
                        HardCoal = 0.44;
                        Wood = 0.05;
                        Electric_Mix = 0.68;
                        Electric_Photovoltaics = 0.25;
                        a9_DistrictHeatHardCoalCGS70PHC = 0.24;
                        a10_DistrictHeatHardCoalCGS30PHC = 0.32;
                        a11_DistrictHeatHardCoalHS0PHC = 0.41;
                        // This value is negative, so get_Value can return a value below zero, and
                        // totals built from it can decrease.
                        a12_GasCGSGasCGS70PHC = -0.07;
                        a13_GasCGSGasCGS30PHC = 0.13;
                        a14_GasCGSGasHS0PHC = 0.32;
                        a15_HeatingOilElCGSOilCGS70PHC = 0.10;
                        a16_HeatingOilElCGSOilCGS30PHC = 0.25;
                        a17_HeatingOilElCGSOilHS0PHC = 0.41;
                        LiquidGas = 0.27;
                    }
                }
            }

            /// <summary>
            /// Replaces all seventeen factors, including LiquidGas, with caller values and resets
            /// none to 0.0. Nothing is range-checked.
            /// </summary>
            public void set_Values(double Oil_, double NaturalGas_, double LPG_, double HardCoal_,
                double Wood_, double Electric_Mix_, double Electric_Photovoltaics_, double a9_DistrictHeatHardCoalCGS70PHC_,
                double a10_DistrictHeatHardCoalCGS30PHC_, double a11_DistrictHeatHardCoalHS0PHC_, double a12_GasCGSGasCGS70PHC_,
                double a13_GasCGSGasCGS30PHC_, double a14_GasCGSGasHS0PHC_, double a15_HeatingOilElCGSOilCGS70PHC_,
                double a16_HeatingOilElCGSOilCGS30PHC_, double a17_HeatingOilElCGSOilHS0PHC_, double LiquidGas_)
            {
                none = 0.0;
                Oil = Oil_;
                NaturalGas = NaturalGas_;
                LPG = LPG_;
                HardCoal = HardCoal_;
                Wood = Wood_;
                Electric_Mix = Electric_Mix_;
                Electric_Photovoltaics = Electric_Photovoltaics_;
                a9_DistrictHeatHardCoalCGS70PHC = a9_DistrictHeatHardCoalCGS70PHC_;
                a10_DistrictHeatHardCoalCGS30PHC = a10_DistrictHeatHardCoalCGS30PHC_;
                a11_DistrictHeatHardCoalHS0PHC = a11_DistrictHeatHardCoalHS0PHC_;
                a12_GasCGSGasCGS70PHC = a12_GasCGSGasCGS70PHC_;
                a13_GasCGSGasCGS30PHC = a13_GasCGSGasCGS30PHC_;
                a14_GasCGSGasHS0PHC = a14_GasCGSGasHS0PHC_;
                a15_HeatingOilElCGSOilCGS70PHC = a15_HeatingOilElCGSOilCGS70PHC_;
                a16_HeatingOilElCGSOilCGS30PHC = a16_HeatingOilElCGSOilCGS30PHC_;
                a17_HeatingOilElCGSOilHS0PHC = a17_HeatingOilElCGSOilHS0PHC_;
                LiquidGas = LiquidGas_;
            }

            /// <summary>
            /// Sixteen-argument overload without LiquidGas. That field keeps its previous value,
            /// for example the set_Region value of 1.1 or 0.27, so mixing the two overloads can
            /// leave LiquidGas from an older table.
            /// </summary>
            public void set_Values(double Oil_, double NaturalGas_, double LPG_, double HardCoal_,
                double Wood_, double Electric_Mix_, double Electric_Photovoltaics_, double a9_DistrictHeatHardCoalCGS70PHC_,
                double a10_DistrictHeatHardCoalCGS30PHC_, double a11_DistrictHeatHardCoalHS0PHC_, double a12_GasCGSGasCGS70PHC_,
                double a13_GasCGSGasCGS30PHC_, double a14_GasCGSGasHS0PHC_, double a15_HeatingOilElCGSOilCGS70PHC_,
                double a16_HeatingOilElCGSOilCGS30PHC_, double a17_HeatingOilElCGSOilHS0PHC_)
            {
                none = 0.0;
                Oil = Oil_;
                NaturalGas = NaturalGas_;
                LPG = LPG_;
                HardCoal = HardCoal_;
                Wood = Wood_;
                Electric_Mix = Electric_Mix_;
                Electric_Photovoltaics = Electric_Photovoltaics_;
                a9_DistrictHeatHardCoalCGS70PHC = a9_DistrictHeatHardCoalCGS70PHC_;
                a10_DistrictHeatHardCoalCGS30PHC = a10_DistrictHeatHardCoalCGS30PHC_;
                a11_DistrictHeatHardCoalHS0PHC = a11_DistrictHeatHardCoalHS0PHC_;
                a12_GasCGSGasCGS70PHC = a12_GasCGSGasCGS70PHC_;
                a13_GasCGSGasCGS30PHC = a13_GasCGSGasCGS30PHC_;
                a14_GasCGSGasHS0PHC = a14_GasCGSGasHS0PHC_;
                a15_HeatingOilElCGSOilCGS70PHC = a15_HeatingOilElCGSOilCGS70PHC_;
                a16_HeatingOilElCGSOilCGS30PHC = a16_HeatingOilElCGSOilCGS30PHC_;
                a17_HeatingOilElCGSOilHS0PHC = a17_HeatingOilElCGSOilHS0PHC_;
            }

            /// <summary>
            /// Maps the enum value to the matching field. For example, after construction with CO2
            /// = 0, e_HeatSourceType.Oil returns 1.1 and Electric_Mix returns 2.6.
            /// </summary>
            public double get_Value(e_HeatSourceType eNumHeatSource)
            {
                switch (eNumHeatSource)
                {
                    case e_HeatSourceType.none:
                        return none;
                    case e_HeatSourceType.Oil:
                        return Oil;
                    case e_HeatSourceType.NaturalGas:
                        return NaturalGas;
                    case e_HeatSourceType.LPG:
                        return LPG;
                    case e_HeatSourceType.HardCoal:
                        return HardCoal;
                    case e_HeatSourceType.Wood:
                        return Wood;
                    case e_HeatSourceType.Electric_Mix:
                        return Electric_Mix;
                    case e_HeatSourceType.Electric_Photovoltaics:
                        return Electric_Photovoltaics;
                    case e_HeatSourceType.a9_DistrictHeatHardCoalCGS70PHC:
                        return a9_DistrictHeatHardCoalCGS70PHC;
                    case e_HeatSourceType.a10_DistrictHeatHardCoalCGS30PHC:
                        return a10_DistrictHeatHardCoalCGS30PHC;
                    case e_HeatSourceType.a11_DistrictHeatHardCoalHS0PHC:
                        return a11_DistrictHeatHardCoalHS0PHC;
                    case e_HeatSourceType.a12_GasCGSGasCGS70PHC:
                        return a12_GasCGSGasCGS70PHC;
                    case e_HeatSourceType.a13_GasCGSGasCGS30PHC:
                        return a13_GasCGSGasCGS30PHC;
                    case e_HeatSourceType.a14_GasCGSGasHS0PHC:
                        return a14_GasCGSGasHS0PHC;
                    case e_HeatSourceType.a15_HeatingOilElCGSOilCGS70PHC:
                        return a15_HeatingOilElCGSOilCGS70PHC;
                    case e_HeatSourceType.a16_HeatingOilElCGSOilCGS30PHC:
                        return a16_HeatingOilElCGSOilCGS30PHC;
                    case e_HeatSourceType.a17_HeatingOilElCGSOilHS0PHC:
                        return a17_HeatingOilElCGSOilHS0PHC;
                    case e_HeatSourceType.LiquidGas:
                        return LiquidGas;
                    // Any enum value not listed, such as an integer cast to e_HeatSourceType,
                    // yields 0.0 rather than an exception.
                    default:
                        return 0.0;
                }

            }
        }

        /// <summary>
        /// Ground-contact inputs and results for one floor slab. The main constructor keeps only
        /// the inputs that belong to the chosen floor slab type and stores NaN (or 0 for the
        /// position choice) for the rest.
        /// </summary>
        [Serializable]
        public class c_ground
        {
            //Input
            public int Choice_FloorSlabType = 4;
            public double ThermalConductivity_W_mK;
            public double HeatCapacity_MJ_m3K; //("Bodenart: " + nowBin + ". Für die Wärmekapazität und die Wärmeleitfähigkeit von wassergesättigtem Boden wurden Erfahrungswerte des Herstellers zu Grunde gelegt"
            /// <summary>
            /// The main constructor replaces this initial value with the argument for types 1 and
            /// 2, and with NaN for every other type.
            /// </summary>
            public double BasementDepth_m = 0.0001;    //if actived => non-zero number
            public double PeriodicPenetrationDepth_m;//

            public double FloorSlabArea_m2;
            public double FloorSlabPerimeter_m;

            //AP234
            public double U_Value_FloorSlab_BasementCeiling_i_W_m2K; //Floorisolation

            public double U_Value_FloorSlab_BasementCeiling_W_m2K;   //if entered...
            public double CharactDimensionOfFloorSlab_m;
            public double ThermalBridgeFloorSlab_BasementCeiling_W_K;
            public double AverageU_Value_FloorSlapBasementCeiling_inclTB_W_m2K;
            public double AverageU_Value_FloorSlab_W_m2K;
            public double EqualThicknessFloor_m; //->U_Value_FloorSlab_BasementCeiling_W_m2K


            //AP236
            public double U_Value_WallBelowGround_W_m2K;
            public double AirChangeUnheatedBasement_1_h;
            public double BasementVolume_m3;
            public double HeightBasementWallAboveGround_m;
            public double U_Value_WallAboveGround_W_m2K;
            public double U_Value_Basement_FloorSlab_i_W_m2K;  //Floorisolation
            public double U_Value_Basement_FloorSlab_W_m2K;         //if entered...

            //+++++++++++++++++++++++++++
            //AP237
            public double PerimeterInsulationWidthDepth_m;
            /// <summary>
            /// Not set by either constructor, so it stays 0 until assigned.
            /// </summary>
            public double PerimeterInsulationWidthDepth_limited_m;  //Gültigkeitsbereich kT-Werte: max 10
            public double PerimeterInsulationThickness_m;
            public double ConductivityPerimeterInsulation_W_mK;
            public int Choice_PositionOfThePerimeterInsulation;  //Input constant, because enterable options constant

            //AP238
            public double U_Value_CrawlSpace_W_m2_K;
            public double AverageU_Value_CrawlSpace_W_m2_K;
            public double HeightOfCrawlSpaceWall_m;
            public double AverageU_Value_CrawlSpaceWall_W_m2_K;
            public double AreaOfVentilationOpeningsCrawlSpace_m2;
            public double AverageWindVelocityAt10mHeight_intern_m_s;
            public double WindShieldFactor_thisfloorslab;
            public double WindShieldFactor_factor;
            public double HarmonicFraction_W_K;     //reads iterativ for the season

            public double ConductanceOfComponentsWithGroundContact_W_K;

            /// <summary>
            /// Unlike PhaseShiftMonths, which the main constructor overwrites, this field stays NaN
            /// after both constructors.
            /// </summary>
            public double ConductanceBuilding = double.NaN;               //building transmission gap - eg. for ISO 13370 air mass flow calculation
            public double PhaseShiftMonths = double.NaN;                  //weighted phase shift harmonic response to the season

            //AP239
            public double AdditionalInsulationStandard;
            public double RelativeInsulationStandard;
            /// <summary>
            /// The main constructor always copies the groundwater depth and flow rate arguments, so
            /// these are NaN only when the caller passes NaN. They keep the initial NaN only under
            /// the parameterless constructor.
            /// </summary>
            public double DepthOfTheGroundwaterTable_m = double.NaN;            //Input: NaN if undefinded
            public double GroundwaterFlowRate_m_d = double.NaN;             //Input: NaN if undefinded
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

            //AP240
            public double SteadyStateHeatFlow_W;
            public double PeriodicHeatFlow_W;
            public double HeatLossesDuringHeatingPeriod_kWh;

            //AP241
            public double[] MonthlyAverageGroundTemperaturesWinter_degreeC = new double[13];
            public double[] MonthlyAverageGroundTemperaturesSummer_degreeC = new double[13];
            public double GroundReductionFactor;
            public double DesignGroundTemperatureForHeatingLoad_degreeC;
            public double DesignGroundTemperatureForCoolingLoad_degreeC;
            /// <summary>
            /// Sets only the conductivity, to 999.999. Every other field keeps its initialiser:
            /// type 4, basement depth 0.0001, NaN for the groundwater and other NaN-initialised
            /// fields, and 0 elsewhere.
            /// </summary>
            public c_ground()
            {
                ThermalConductivity_W_mK = 999.999;
            }

            /// <summary>
            /// Copies the shared inputs unconditionally. Type-specific inputs are gated on
            /// Choice_FloorSlabType, so a code outside 1 to 4 leaves every gated field NaN and the
            /// perimeter position 0.
            /// </summary>
            public c_ground(
                double ThermalConductivity_W_mK_,
                double HeatCapacity_MJ_m3K_,
                double FloorSlabArea_m2_,
                double FloorSlabPerimeter_m_,
                double U_Value_FloorSlab_BasementCeiling_W_m2K_,
                int Choice_FloorSlabType_,
                double BasementDepth_m_, //if 0 => slap on the ground
                double U_Value_WallBelowGround_W_m2K_,
                double AirChangeUnheatedBasement_1_h_,
                double BasementVolume_m3_,
                double HeightBasementWallAboveGround_m_,
                double U_Value_WallAboveGround_W_m2K_,
                double U_Value_Basement_FloorSlab_W_m2K_,
                double PerimeterInsulationWidthDepth_m_,
                double PerimeterInsulationThickness_m_,
                double ConductivityPerimeterInsulation_W_mK_,
                int Choice_PositionOfThePerimeterInsulation_,
                double U_Value_CrawlSpace_W_m2_K_,
                double HeightOfCrawlSpaceWall_m_,
                double AverageU_Value_CrawlSpaceWall_W_m2_K_,
                double AreaOfVentilationOpeningsCrawlSpace_m2_,
                double AverageWindVelocityAt10mHeight_m_s_,   //both kind of crawl spaces(bottom, top) of the same level but different spaces always have the same mean wind velocity
                double WindShieldFactor_,
                double PhaseShiftMonths_,
                double HarmonicFraction_W_K_,
                double DepthOfTheGroundwaterTable_m_,
                double GroundwaterFlowRate_m_d_
                )
            {
                ThermalConductivity_W_mK = ThermalConductivity_W_mK_;
                HeatCapacity_MJ_m3K = HeatCapacity_MJ_m3K_;
                FloorSlabArea_m2 = FloorSlabArea_m2_;
                FloorSlabPerimeter_m = FloorSlabPerimeter_m_;
                U_Value_FloorSlab_BasementCeiling_W_m2K = U_Value_FloorSlab_BasementCeiling_W_m2K_;
                Choice_FloorSlabType = Choice_FloorSlabType_;
                // Types 1 and 2 store the same argument in both branches. For types 3 and 4 the
                // depth argument is discarded, even though its parameter comment mentions 0 for a
                // slab on the ground.
                if (Choice_FloorSlabType == 1)
                {
                    BasementDepth_m = BasementDepth_m_;
                }
                else if (Choice_FloorSlabType == 2)
                {
                    BasementDepth_m = BasementDepth_m_;
                }
                else
                {
                    BasementDepth_m = double.NaN;
                }

                // The below-ground wall U-value follows the same rule as the basement depth: kept
                // for types 1 and 2, NaN otherwise.
                if (Choice_FloorSlabType == 1)
                {
                    U_Value_WallBelowGround_W_m2K = U_Value_WallBelowGround_W_m2K_;
                }
                else if (Choice_FloorSlabType == 2)
                {
                    U_Value_WallBelowGround_W_m2K = U_Value_WallBelowGround_W_m2K_;
                }
                else
                {
                    U_Value_WallBelowGround_W_m2K = double.NaN;
                }

                // The basement air change is kept only for type 2. A type 1 record gets NaN here
                // even if the caller passed a number.
                if (Choice_FloorSlabType == 2)      //unheatex basement
                {
                    AirChangeUnheatedBasement_1_h = AirChangeUnheatedBasement_1_h_;
                }
                else
                {
                    AirChangeUnheatedBasement_1_h = double.NaN;
                }

                // Volume, wall height above ground and wall U-value above ground are kept for
                // types 1 and 2 and set to NaN for all other types.
                if (Choice_FloorSlabType == 2 || Choice_FloorSlabType == 1)      //unheatex basement  and heated basement
                {
                    BasementVolume_m3 = BasementVolume_m3_;
                }
                else
                {
                    BasementVolume_m3 = double.NaN;
                }

                if (Choice_FloorSlabType == 2 || Choice_FloorSlabType == 1)      //unheatex basement  and heated basement
                {
                    HeightBasementWallAboveGround_m = HeightBasementWallAboveGround_m_;
                }
                else
                {
                    HeightBasementWallAboveGround_m = double.NaN;
                }

                if (Choice_FloorSlabType == 2 || Choice_FloorSlabType == 1)      //unheatex basement  and heated basement
                {
                    U_Value_WallAboveGround_W_m2K = U_Value_WallAboveGround_W_m2K_;
                }
                else
                {
                    U_Value_WallAboveGround_W_m2K = double.NaN;
                }

                // Copied for every type without gating, so a non-basement record can still carry a
                // basement floor U-value.
                U_Value_Basement_FloorSlab_W_m2K = U_Value_Basement_FloorSlab_W_m2K_;

                // The three perimeter insulation inputs are kept only for type 3. For example,
                // with type 4 the width, thickness and conductivity all become NaN.
                if (Choice_FloorSlabType == 3)
                {
                    PerimeterInsulationWidthDepth_m = PerimeterInsulationWidthDepth_m_;
                }
                else
                {
                    PerimeterInsulationWidthDepth_m = double.NaN;
                }

                if (Choice_FloorSlabType == 3)
                {
                    PerimeterInsulationThickness_m = PerimeterInsulationThickness_m_;
                }
                else
                {
                    PerimeterInsulationThickness_m = double.NaN;
                }

                if (Choice_FloorSlabType == 3)
                {
                    ConductivityPerimeterInsulation_W_mK = ConductivityPerimeterInsulation_W_mK_;
                }
                else
                {
                    ConductivityPerimeterInsulation_W_mK = double.NaN;
                }

                if (Choice_FloorSlabType == 3)
                {
                    Choice_PositionOfThePerimeterInsulation = Choice_PositionOfThePerimeterInsulation_;
                }
                else
                {
                    // An int cannot hold NaN, so 0 marks the position choice as not applicable.
                    Choice_PositionOfThePerimeterInsulation = 0;
                }

                // Copied for every type, while the crawl space wall height, wall U-value and vent
                // area below are kept only for type 4.
                U_Value_CrawlSpace_W_m2_K = U_Value_CrawlSpace_W_m2_K_;

                if (Choice_FloorSlabType == 4)
                {
                    HeightOfCrawlSpaceWall_m = HeightOfCrawlSpaceWall_m_;
                }
                else
                {
                    HeightOfCrawlSpaceWall_m = double.NaN;
                }

                if (Choice_FloorSlabType == 4)
                {
                    AverageU_Value_CrawlSpaceWall_W_m2_K = AverageU_Value_CrawlSpaceWall_W_m2_K_;
                }
                else
                {
                    AverageU_Value_CrawlSpaceWall_W_m2_K = double.NaN;
                }

                if (Choice_FloorSlabType == 4)
                {
                    AreaOfVentilationOpeningsCrawlSpace_m2 = AreaOfVentilationOpeningsCrawlSpace_m2_;
                }
                else
                {
                    AreaOfVentilationOpeningsCrawlSpace_m2 = double.NaN;
                }

                // Wind, shielding, phase shift, harmonic fraction and groundwater values are
                // copied for every floor slab type. The wind value goes into the field with the
                // _intern suffix, and the shield factor goes into WindShieldFactor_thisfloorslab,
                // not WindShieldFactor_factor.
                AverageWindVelocityAt10mHeight_intern_m_s = AverageWindVelocityAt10mHeight_m_s_;
                WindShieldFactor_thisfloorslab = WindShieldFactor_;
                PhaseShiftMonths = PhaseShiftMonths_;
                HarmonicFraction_W_K = HarmonicFraction_W_K_;
                DepthOfTheGroundwaterTable_m = DepthOfTheGroundwaterTable_m_;
                GroundwaterFlowRate_m_d = GroundwaterFlowRate_m_d_;
            }
        }

        /// <summary>
        /// Occupant inputs for one utilisation zone. The constructor only copies its four
        /// arguments.
        /// </summary>
        [Serializable]
        public class c_Persons
        {
            public int Choice_ActivityOfPersons;
            public int ID_RoomCategory;
            public double NumberOfOccupants;
            public double FloorAreaOfUtilisationZone;

            //Outputs
            public double UtilisationHoursPerYear_h_a;
            public double AverageHeatEmittedByPersons_W;
            public double HeatEmittedPerPerson_W;
            public double RelativePresence;
            /// <summary>
            /// The four output fields are not assigned here and read 0 after construction.
            /// </summary>
            public c_Persons(
                int ID_RoomCategory_,
                int Choice_ActivityOfPersons_,
                double NumberOfOccupants_,
                double FloorAreaOfUtilisationZone_
                )
            {
                ID_RoomCategory = ID_RoomCategory_;
                Choice_ActivityOfPersons = Choice_ActivityOfPersons_;
                NumberOfOccupants = NumberOfOccupants_;
                FloorAreaOfUtilisationZone = FloorAreaOfUtilisationZone_;
            }
        }

        [Serializable]
        public partial class c_hvac_system
        {
            //Output
            public double CoveredFractionOfDHWDemand;
            /// <summary>
            /// This part of the partial class declares only result fields and no constructor. The
            /// doubles start at 0, the strings at null and ElectricEnergy at false until assigned.
            /// </summary>
            public double EstimatedSolarFractionOfDHWProduction;
            public double FinalEnergyDemandDHW_kWh_a;
            public double PerformanceRatioOfHeatGenerator_DHW_withWashAndDish;
            public double CoveredFractionOfSpaceHeatingDemand;
            public double SolarFractionForSpaceHeating;
            public double FinalEnergyDemandHeatGeneratrion_kWh_a;
            public double PerformanceRatioOfHeatGenerator_Heating;
            public double AnnualCO2EquivalentEmissions_withWashAndDish_kg_a;
            public double AnnualPrimaryEnergyDemand_kWh_a;
            public double SourceEnergyDemandDHW_kWh_a;
            public double SourceEnergyDemandHeating_kWh_a;
            /// <summary>
            /// Holds a single factor. Per its comment, it is to be multiplied with final energy, so
            /// it is not applied to the source energy fields above.
            /// </summary>
            public double SourceEnergyFactor;         //to be used with final energy
            public string SourceEnergyName;
            public bool ElectricEnergy;
            public string TypeName;
            public int TypeNr;
        }
    }
}
