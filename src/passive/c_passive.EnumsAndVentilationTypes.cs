/*
 * Declares the choice codes of the passive building model as enums with fixed numbers, and a
 * serializable holder of twelve-entry monthly site energy arrays. It also declares the ventilation
 * inputs: rooms, units and duct sections. A room's constructor replaces NaN inputs with defaults
 * and derives volume, air change rate, a utilisation factor and totals. It then calls
 * calc_DesignAndAverageFlow, which turns those values into design and yearly average flows. A
 * ventilation unit stores its parameters plus a derived not-in-envelope flag. A duct section
 * derives its used diameter from its shape, flags its air direction from its type, and collects
 * connected units through connect_VentilationUnit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Codes start at 1, so a field of this type left at its default 0 matches no named member;
        /// the same holds for the other choice enums here.
        /// </summary>
        public enum e_Choice_BuidlingType
        {
            Residential = 1,
            NonResidential = 2
        }

        public enum e_Choice_Verification
        {
            MonthlyMethod = 1,
            AnnualMethod = 2
        }

        /// <summary>
        /// Undefined has its own code 7 rather than 0, so an unset value is still distinct from it.
        /// </summary>
        public enum e_Choice_UtilisationPattern
        {
            Residential = 1,
            NursingHome = 2,
            ResidentialOther = 3,
            OfficeAdministrativBuidlign = 4,
            School = 5,
            NonResidentialOther = 6,
            Undefined = 7
        }

        public enum e_Choice_TypeOfValuesUsed
        {
            Standard = 1,
            LoadCalculation = 2
        }

        public enum e_Choice_PlanedNumberOfOccupants
        {
            Verification = 1,
            Design = 2
        }
        /// <summary>
        /// Each certification criteria set has a fixed code from 1 to 8; an int cast to this enum
        /// is matched by these numbers, not by declaration order.
        /// </summary>
        public enum e_Choice_CertificationCriteria
        {
            Standard = 1,
            PHIUS2015 = 2,
            PHIUS2018 = 3,
            PHIITA2019 = 4,
            PHIUS2018core = 5,
            PHIUS2018zero = 6,
            PHIUS2021core = 7,
            PHIUS2021zero = 8
        }
        public enum e_Choice_RequirementData
        {
            Calculated = 1,
            UserDefined = 2
        }

        /// <summary>
        /// UserDefined takes the last code, 6, after the named countries.
        /// </summary>
        public enum e_Choice_LocationCountry
        {
            USA = 1,
            Germany = 2,
            Italy = 3,
            Canada = 4,
            Japan = 5,
            UserDefined = 6
        }

        /// <summary>
        /// The four slab cases are coded 1 to 4.
        /// </summary>
        public enum e_Choice_FloorSlabType
        {
            heatedBasemendUndergroundFloorSlab = 1,
            unheatedbasement = 2,
            slabOnGrade = 3,
            suspendedFloor = 4
        }

        /// <summary>
        /// The orientation codes of the windows and lighting zones: 0 horizontal, 1 north, 2 east,
        /// 3 west, 4 south.
        /// </summary>
        public enum e_Orientation
        {
            horizontal = 0,
            north = 1,
            east = 2,
            west = 3,
            south = 4
        }

        /// <summary>
        /// Codes are not contiguous (2 to 7, then 10, 11 and 20), so an int outside these values
        /// casts to an unnamed enum value.
        /// </summary>
        public enum e_hvac_system_Type
        {
            Electric_DHW = 2,
            Boiler = 3,
            District_Heating = 4,
            Heat_Pump = 5,
            Solar_System = 6,
            User_defined = 7,
            Compact_Heat_Pump = 10,
            Combined_Heat_Pump = 11,
            Electric_Heating = 20
        }

        /// <summary>
        /// Codes do not follow declaration order: LiquidGas is 18 though listed second. Members 9
        /// to 17 carry their own code as a name prefix.
        /// </summary>
        public enum e_HeatSourceType
        {
            none = 1,
            Oil = 2,
            LiquidGas = 18,
            NaturalGas = 3,
            LPG = 4,
            HardCoal = 5,
            Wood = 6,
            Electric_Mix = 7,
            Electric_Photovoltaics = 8,
            a9_DistrictHeatHardCoalCGS70PHC = 9,
            a10_DistrictHeatHardCoalCGS30PHC = 10,
            a11_DistrictHeatHardCoalHS0PHC = 11,
            a12_GasCGSGasCGS70PHC = 12,
            a13_GasCGSGasCGS30PHC = 13,
            a14_GasCGSGasHS0PHC = 14,
            a15_HeatingOilElCGSOilCGS70PHC = 15,
            a16_HeatingOilElCGSOilCGS30PHC = 16,
            a17_HeatingOilElCGSOilHS0PHC = 17
        }

        [Serializable]
        public class report_monthlysiteenergy
        {
            /// <summary>
            /// The two coverage shares start at 0.5 each.
            /// </summary>
            public double PercentageOfCoverageHeating = 0.5;
            public double PercentageOfCoverageDHW = 0.5;
            double[] HeatingDemandMonthly_ = new double[12];
            public double[] PerformanceRatioOfHeatGenerator_kWh_kWh = new double[12];
            double[] SpaceHeatOutputRequired_kWh = new double[12];
            double[] SiteEnergyRequired_kWh = new double[12];
            public double[] SpaceHeating_kWh = new double[12];
            public double[] SpaceCooling_kWh = new double[12];
            public double[] HotWater_kWh = new double[12];
            public double[] AuxiliaryEnergyFan_kWh = new double[12];
            public double[] LargeAppliances_kWh = new double[12];
            public double[] KitchenDishwahser_kWh = new double[12];
            public double[] LaundryWasher_kWh = new double[12];
            public double[] LaundryDryer_kWh = new double[12];
            public double[] EnergyConsumptionByEvaporation = new double[12];
            public double[] KitchenFridgeFreezeCombo = new double[12];
            public double[] KitchenCooktop = new double[12];
            public double[] Lighting_kWh = new double[12];
            public double[] MiscellaneousLoads_kWh = new double[12];
            public double[] RenewableElectricityProduction_kWh = new double[12];
            /// <summary>
            /// Each public monthly array gets a fresh twelve-element array of zeros, so a new
            /// report starts with zero in every month.
            /// </summary>
            public report_monthlysiteenergy()
            {
                SpaceHeating_kWh = new double[12];
                SpaceCooling_kWh = new double[12];
                HotWater_kWh = new double[12];
                AuxiliaryEnergyFan_kWh = new double[12];
                LargeAppliances_kWh = new double[12];
                KitchenDishwahser_kWh = new double[12];
                LaundryWasher_kWh = new double[12];
                LaundryDryer_kWh = new double[12];
                EnergyConsumptionByEvaporation = new double[12];
                KitchenFridgeFreezeCombo = new double[12];
                KitchenCooktop = new double[12];
                Lighting_kWh = new double[12];
                MiscellaneousLoads_kWh = new double[12];
                RenewableElectricityProduction_kWh = new double[12];

            }
        }


        public partial class c_VentilationRoom
        {
            //Constructor
            public c_VentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_,
                double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_,
                double UtilisationHoursPerDay_h_, double UtilisationDaysPerWeek_d_, double UtilisationWeeksPerYear_Weeks_,

                double ReductionFaktor1_, double ReductionOperationDuration1_,
                double ReductionFaktor2_, double ReductionOperationDuration2_,
                double ReductionFaktor3_, double ReductionOperationDuration3_,
                int Assigned_ID_VentilationPattern_)
            {
                // Quantity and the assigned ids are copied unchecked. Quantity later multiplies
                // every total and flow of the room.
                Quantity = Quantity_;
                Assigned_ID_Ventilation_Unit = Assigned_ID_Ventilation_Unit_;
                Assigned_ID_VentilationPattern = Assigned_ID_VentilationPattern_;
                // NaN area, height and between-rooms flow become 0. Math.Max and the products
                // below would otherwise turn NaN as well.
                if (double.IsNaN(RoomArea_m2_))
                {
                    RoomArea_m2 = 0;
                }
                else
                {
                    RoomArea_m2 = RoomArea_m2_;
                }

                if (double.IsNaN(ClearRoomHeight_m_))
                {
                    ClearRoomHeight_m = 0;
                }
                else
                {
                    ClearRoomHeight_m = ClearRoomHeight_m_;
                }
                // Supply and exhaust flows and the utilisation values are copied without a NaN
                // check, so a NaN there carries into the air change rate and the utilisation
                // factor.
                VolumeFlowRateSupplyAir_m3_h = VolumeFlowRateSupplyAir_m3_h_;
                VolumeFlowRateExhaustAir_m3_h = VolumeFlowRateExhaustAir_m3_h_;
                if (double.IsNaN(VolumeFLowRateBetweenRooms_m3_h_))
                {
                    VolumeFLowRateBetweenRooms_m3_h = 0;
                }
                else
                {
                    VolumeFLowRateBetweenRooms_m3_h = VolumeFLowRateBetweenRooms_m3_h_;
                }
                UtilisationHoursPerDay_h = UtilisationHoursPerDay_h_;
                UtilisationDaysPerWeek_d = UtilisationDaysPerWeek_d_;
                UtilisationWeeksPerYear_Weeks = UtilisationWeeksPerYear_Weeks_;
                // Stage 1 factor and duration default to 1, and stages 2 and 3 to 0. A room
                // without reduction data therefore runs full time at factor 1, and the weighted
                // sum is 1 * 1 = 1.
                if (double.IsNaN(ReductionFaktor1_))
                {
                    ReductionFaktor1 = 1;
                }
                else
                {
                    ReductionFaktor1 = ReductionFaktor1_;
                }
                if (double.IsNaN(ReductionFaktor2_))
                {
                    ReductionFaktor2 = 0;
                }
                else
                {
                    ReductionFaktor2 = ReductionFaktor2_;
                }
                if (double.IsNaN(ReductionFaktor3_))
                {
                    ReductionFaktor3 = 0;
                }
                else
                {
                    ReductionFaktor3 = ReductionFaktor3_;
                }
                //ReductionOperationDuration
                if (double.IsNaN(ReductionOperationDuration1_))
                {
                    ReductionOperationDuration1 = 1;
                }
                else
                {
                    ReductionOperationDuration1 = ReductionOperationDuration1_;
                }
                if (double.IsNaN(ReductionOperationDuration2_))
                {
                    ReductionOperationDuration2 = 0;
                }
                else
                {
                    ReductionOperationDuration2 = ReductionOperationDuration2_;
                }
                if (double.IsNaN(ReductionOperationDuration3_))
                {
                    ReductionOperationDuration3 = 0;
                }
                else
                {
                    ReductionOperationDuration3 = ReductionOperationDuration3_;
                }

                //Vollst. Luftwechsel
                if (!double.IsNaN(RoomArea_m2))
                {
                    // Volume is area times clear height, e.g. 20 m2 * 2.5 m = 50 m3.
                    RoomVolume_m3 = RoomArea_m2 * ClearRoomHeight_m;
                }
                if ((RoomVolume_m3 > 0) && (!double.IsNaN(RoomVolume_m3)))
                {
                    // The largest of the three flows sets the rate, e.g. supply 60, exhaust 40 and
                    // between 0 give 60 / 50 = 1.2 per hour.
                    AirChangeRateRoom_1_h = Math.Max(VolumeFlowRateSupplyAir_m3_h, Math.Max(VolumeFlowRateExhaustAir_m3_h, VolumeFLowRateBetweenRooms_m3_h))
                        / RoomVolume_m3;
                }
                else
                {
                    // A zero volume yields 0 instead of a division by zero.
                    AirChangeRateRoom_1_h = 0;
                }

                //Utilisation time for ventilation in rooms
                if ((UtilisationHoursPerDay_h * UtilisationDaysPerWeek_d * UtilisationWeeksPerYear_Weeks > 0)
                    && (UtilisationHoursPerDay_h <= 24) && (UtilisationDaysPerWeek_d <= 7) && (UtilisationWeeksPerYear_Weeks <= 52))
                {
                    // The flag is 1 only when the product of hours, days and weeks is positive and
                    // each part stays within 24, 7 and 52.
                    Ok_UtilisationTime = 1;
                }
                else
                {
                    Ok_UtilisationTime = 0;
                }

                // Uses exact equality of the three durations' sum with 1; the defaults 1, 0, 0
                // pass.
                if ((ReductionOperationDuration1 + ReductionOperationDuration2 + ReductionOperationDuration3) == 1)
                {
                    Ok_ReductionFaktor = 1;
                }
                else
                {
                    Ok_ReductionFaktor = 0;
                }

                // With 24 h, 7 d and 52 weeks the product equals the divisor 8736, so the time
                // share is 1. For 12 h, 5 d and 52 weeks, 3120 / 8736 is about 0.357, then
                // multiplied by the weighted reduction.
                UtilisationFactor = UtilisationHoursPerDay_h * UtilisationDaysPerWeek_d * UtilisationWeeksPerYear_Weeks / 8736
                        * (ReductionFaktor1 * ReductionOperationDuration1 + ReductionFaktor2 * ReductionOperationDuration2
                            + ReductionFaktor3 * ReductionOperationDuration3);


                // Totals scale one room by Quantity, e.g. 2 rooms of 50 m3 give 100 m3.
                TotalRoomArea_m2 = Quantity * RoomArea_m2;
                TotalRoomVolume_m3 = Quantity * RoomVolume_m3;

                // Runs last because it reads UtilisationFactor and TotalRoomVolume_m3, both set
                // above.
                calc_DesignAndAverageFlow();


            }


            /// <summary>
            /// Derives the room's flows from the stored inputs. Being public, it can be run again
            /// after those fields change to refresh the results.
            /// </summary>
            public void calc_DesignAndAverageFlow()
            {
                //Annual design volume flow operation
                AverageVolumeFlowOperatingSupplyAir_m3_h = (ReductionFaktor1 * ReductionOperationDuration1 + ReductionFaktor2 * ReductionOperationDuration2
                   + ReductionFaktor3 * ReductionOperationDuration3) * VolumeFlowRateSupplyAir_m3_h * Quantity;
                // The operating averages apply only the weighted reduction, not the time share.
                // For example, factor 0.5 for half the time and 1 for the rest gives 0.75; with
                // supply 60 and quantity 2 that is 90 m3/h.
                AverageVolumeFlowOperatingExhaustAir_m3_h = (ReductionFaktor1 * ReductionOperationDuration1 + ReductionFaktor2 * ReductionOperationDuration2
                   + ReductionFaktor3 * ReductionOperationDuration3) * VolumeFlowRateExhaustAir_m3_h * Quantity;

                //Average volume flow to be provided per year
                AverageVolumeFLowSupplyAir_m3_h = VolumeFlowRateSupplyAir_m3_h * UtilisationFactor * Quantity;
                // Yearly averages scale each flow by UtilisationFactor, which holds both time
                // share and reduction, e.g. 60 * 0.357 * 2 is about 42.9 m3/h.
                AverageVolumeFlowExhaustAir_m3_h = VolumeFlowRateExhaustAir_m3_h * UtilisationFactor * Quantity;
                AverageVolumeFlowBetweenRooms_m3_h = VolumeFLowRateBetweenRooms_m3_h * UtilisationFactor * Quantity;


                //Annual desing volume flow to be provided

                DesignVolumeFlowRateSupplyAir_m3_h = Quantity * VolumeFlowRateSupplyAir_m3_h;
                // Design flows are quantity times the input flows, with no time share or
                // reduction. No design value is kept for the between-rooms flow.
                DesignVolumeFlowRateExhaustAir_m3_h = Quantity * VolumeFlowRateExhaustAir_m3_h;

                // The largest of the three yearly averages sets the room's average airflow.
                AverageAirFlowRate_m3_h = Math.Max(Math.Max(AverageVolumeFLowSupplyAir_m3_h, AverageVolumeFlowExhaustAir_m3_h), AverageVolumeFlowBetweenRooms_m3_h);

                // The same maximum divided by the total volume gives the average rate, e.g. 42.9 /
                // 100 is about 0.43 per hour. A zero or NaN volume yields 0.
                if ((TotalRoomVolume_m3 > 0) && (!double.IsNaN(TotalRoomVolume_m3)))
                {
                    AverageAirChangeRate_1_h = Math.Max(Math.Max(AverageVolumeFLowSupplyAir_m3_h
                    , AverageVolumeFlowExhaustAir_m3_h), AverageVolumeFlowBetweenRooms_m3_h) / TotalRoomVolume_m3;
                }
                else
                {
                    AverageAirChangeRate_1_h = 0;
                }
            }


        }


        [Serializable]
        public class c_VentilationUnit
        {
            public int ID;
            public int Quantity;
            /// <summary>
            /// Taken as 1 inside and 0 outside. NotInThermalEnvelope is derived as its complement.
            /// </summary>
            public int WithinThermalEnvelope;
            public double PressureLoss_ODA_SUP_Pa;
            public double PressureLoss_ETA_EHA_Pa;
            public double PressureLoss_Additional_Pa;
            public double SHX_Efficiency_SubsoilHeatExchanger;
            public double EntryAreaForVolumeFlowRateFrom_m3_h;
            public double EntryAreaForVolumeFlowRateTo_m3_h;
            public double EntryAreaPerLine_Pa;
            public double EntryAreaSubtraction_Pa;
            public double HeatRecoveryEfficiency;

            public int NotInThermalEnvelope;
            /// <summary>
            /// This field and the later flow, duct, temperature and loss fields are not set by the
            /// constructor and stay 0 until assigned.
            /// </summary>
            public double AverageVolumeFlowRateSupplyAirPerYear_m3_h;
            public double AverageVolumeFlowRateExhaustAirPerYear_m3_h;

            public double DesignVolumeFlowRateSupplyAirPerYear_m3_h;
            public double DesignVolumeFlowRateExhaustAirPerYear_m3_h;


            public double AverageVolumeFlowRateDuringOperation_m3_h;
            public double AverageVolumeFlowRateDuringOperationPerUnit_m3_h;

            public double DesignVolumeFlowRatePerUnit_m3_h;
            public double Effective_SHX_Efficiency_SubsoilHeatExchanger;
            public double ReductionFactor_FrostProtection;

            public double DuctCoefficient1;
            public double DuctCoefficient2;
            public double DuctCoefficient3;
            public double DuctCoefficientOld1;
            public double DuctCoefficientOld2;
            public double ConductanceMultipliedByLength;
            public double ExteriorLocationTemperatureAb;
            public double ExteriorLocationTemperatureZu;
            public double ExteriorLocationTemperatureZuStar;
            public double TimePart;
            public double InfiltrationHeatLoss_kWh_a;
            public double SpecificInfiltrationHeatLoss_kwh_m2a;
            public double EffectiveHeatRecoveryEfficiency;
            public double Pel;
            public int NoSummerBypass;

            
            public int Check_DefrostRequired;
            public double TemperatureBelowDefrostMustBeUsed;
            public double HumidityRecoveryEfficiency;
            /// <summary>
            /// Both field defaults are overwritten by the constructor's arguments.
            /// </summary>
            public double ElectricEfficiency_Wh_m3 = 0.24;
            public int Check_FrostProtectionRequired = 1;


            public c_VentilationUnit(int ID_, int Quantity_, int WithinThermalEnvelope_, double PressureLoss_ODA_SUP_Pa_, double PressureLoss_ETA_EHA_Pa_, double PressureLoss_Additional_Pa_,
                double SHX_Efficiency_SubsoilHeatExchanger_, double EntryAreaForVolumeFlowRateFrom_m3_h_, double EntryAreaForVolumeFlowRateTo_m3_h_,
                double EntryAreaPerLine_Pa_, double EntryAreaSubtraction_Pa_, double HeatRecoveryEfficiency_, double ElectricEfficiency_Wh_m3_, int Check_FrostProtectionRequired_,
                int NoSummerBypass_,int Check_DefrostRequired_, double TemperatureBelowDefrostMustBeUsed_, double HumidityRecoveryEfficiency_)
            {
                ID = ID_;
                Quantity = Quantity_;
                WithinThermalEnvelope = WithinThermalEnvelope_;
                PressureLoss_ODA_SUP_Pa = PressureLoss_ODA_SUP_Pa_;
                PressureLoss_ETA_EHA_Pa = PressureLoss_ETA_EHA_Pa_;
                PressureLoss_Additional_Pa = PressureLoss_Additional_Pa_;
                SHX_Efficiency_SubsoilHeatExchanger = SHX_Efficiency_SubsoilHeatExchanger_;
                EntryAreaForVolumeFlowRateFrom_m3_h = EntryAreaForVolumeFlowRateFrom_m3_h_;
                EntryAreaForVolumeFlowRateTo_m3_h = EntryAreaForVolumeFlowRateTo_m3_h_;
                EntryAreaPerLine_Pa = EntryAreaPerLine_Pa_;
                EntryAreaSubtraction_Pa = EntryAreaSubtraction_Pa_;
                HeatRecoveryEfficiency = HeatRecoveryEfficiency_;
                ElectricEfficiency_Wh_m3 = ElectricEfficiency_Wh_m3_;
                Check_FrostProtectionRequired = Check_FrostProtectionRequired_;

                // Computes 1 minus the input: 1 gives 0 and 0 gives 1. Any other input gives
                // values outside 0 and 1, e.g. 2 gives -1.
                NotInThermalEnvelope = (-1) * WithinThermalEnvelope + 1;

                // The frost protection reduction starts at 1, since the constructor takes no
                // argument for it.
                ReductionFactor_FrostProtection = 1;
                NoSummerBypass = NoSummerBypass_;

                Check_DefrostRequired = Check_DefrostRequired_;
                TemperatureBelowDefrostMustBeUsed = TemperatureBelowDefrostMustBeUsed_;
                HumidityRecoveryEfficiency = HumidityRecoveryEfficiency_;

            }


        }

        [Serializable]
        public class c_VentilationDuctSection
        {
            public int ID;
            public int Quantity;
            /// <summary>
            /// 1 marks a round duct; any other value is treated as rectangular by the constructor.
            /// </summary>
            public int DuctShape;
            public int DuctType;
            public double RoundDuctDiameter_mm;
            public double RectangularDuctWidth_mm;
            public double RectangularDuctHeight_mm;
            public double InsulationThickness_mm;
            public double ThermalConductivity_W_mK;
            public int IsReflective;
            public double LenghtOfDuct_m;

            public double DiameterRectangularApproximation_mm;
            public double DiameterRectangularHydraulic_mm;
            public double UsedDiameter_mm;
            public int AmbientOrSupplyAirDuct;
            public int ExhaustOrExtractAirDuct;
            public int StreamingAirType;

            /// <summary>
            /// Each entry pairs a unit id with a count. The list starts empty and grows only
            /// through connect_VentilationUnit.
            /// </summary>
            public List<c_AssignedVentilationUnits> Assigned_ID_VentilationUnits = new List<c_AssignedVentilationUnits>();

            public double w;
            public double Re;
            public double Nusselt;
            public double DeltaT;

            public double AverageVolumeFlowRateOperating_m3_h; //all ventilation units, that deliver air to duct
            public double AverageVolumeFlowRateOperatingPerUnit_m3_h;
            public double AverageVolumeFlowRateOperatingInDuct_m3_h;

            public double SumIndoorOperation;
            public double SumOutdoorOperation;


            public double DuctOuterDiameterWithoutInsulation_m;
            public double DuctOuterDiameter_m;
            public double PSIValueDuct;
            public double SurfaceTemperatureDifference;
            public double ConductanceDuct_W_mK;
            public double aSurface;
            public double DuctUndefValue1;
            public double DuctUndefValue2;
            public double TemperatureDuct;
            public double TemperatureRoom;
            public double TemperatureAu;

            public double DuctCrossSectionalArea_m2;
            public double HeightDifferenceTherm_m;
            public double Infiltration_m3_h;
            public double InfiltrationHeatLoss_kWh_a;



            /// <summary>
            /// Appends one entry per call without checking for duplicates, so connecting the same
            /// id twice gives two entries.
            /// </summary>
            public void connect_VentilationUnit(int Assigned_ID_VentilationUnit, int CountOfUnits)
            {
                Assigned_ID_VentilationUnits.Add(new c_AssignedVentilationUnits(Assigned_ID_VentilationUnit, CountOfUnits));
            }
            /// <summary>
            /// Connects a single unit by appending the id with a count of 1.
            /// </summary>
            public void connect_VentilationUnit(int Assigned_ID_VentilationUnit)
            {
                int CountOfUnits = 1;
                Assigned_ID_VentilationUnits.Add(new c_AssignedVentilationUnits(Assigned_ID_VentilationUnit, CountOfUnits));
            }

           
           


            public c_VentilationDuctSection(int ID_, int Quantity_, int DuctShape_, int DuctType_, double RoundDuctDiameter_mm_, double RectangularDuctWidth_mm_,
                double RectangularDuctHeight_mm_, double InsulationThickness_mm_, double ThermalConductivity_W_mK_,
                int IsReflective_, double LenghtOfDuct_m_)
            {
                ID = ID_;
                Quantity = Quantity_;
                DuctShape = DuctShape_;
                DuctType = DuctType_;
                RoundDuctDiameter_mm = RoundDuctDiameter_mm_;
                RectangularDuctWidth_mm = RectangularDuctWidth_mm_;
                RectangularDuctHeight_mm = RectangularDuctHeight_mm_;
                InsulationThickness_mm = InsulationThickness_mm_;
                ThermalConductivity_W_mK = ThermalConductivity_W_mK_;
                IsReflective = IsReflective_;
                LenghtOfDuct_m = LenghtOfDuct_m_;

                //Set diameters
                if (DuctShape == 1)
                {
                    //Round duct
                    UsedDiameter_mm = RoundDuctDiameter_mm;
                }
                else
                {
                    //Rectangular duct
                    DiameterRectangularApproximation_mm = 2 * (RectangularDuctWidth_mm + RectangularDuctHeight_mm) / Math.PI;
                    // The hydraulic diameter is 4 times the area over the perimeter, e.g. 200 by
                    // 100 mm gives 80000 / 600 = 133.3 mm.
                    DiameterRectangularHydraulic_mm = 4 * RectangularDuctWidth_mm * RectangularDuctHeight_mm
                        / (2 * RectangularDuctWidth_mm + 2 * RectangularDuctHeight_mm);
                    // The used diameter is the equal-perimeter approximation 2 * (w + h) / pi,
                    // e.g. 600 / pi is about 191 mm, not the hydraulic value.
                    UsedDiameter_mm = DiameterRectangularApproximation_mm;
                }

                // The two flags are always complementary. Type 1 sets the ambient or supply flag,
                // and every other type sets the exhaust or extract flag.
                if (DuctType == 1)
                {
                    AmbientOrSupplyAirDuct = 1;
                    ExhaustOrExtractAirDuct = 0;
                }
                else
                {
                    AmbientOrSupplyAirDuct = 0;
                    ExhaustOrExtractAirDuct = 1;
                }
            }
            /// <summary>
            /// Links a duct section to one ventilation unit id and the number of such units feeding
            /// it.
            /// </summary>
            [Serializable]
            public class c_AssignedVentilationUnits
            {
                public int AssignedVentilationUnit;
                public int CountOfAssignedVentilationUnit;

                public c_AssignedVentilationUnits(int AssignedVentilationUnit_, int CountOfUnit_)
                {
                    AssignedVentilationUnit = AssignedVentilationUnit_;
                    CountOfAssignedVentilationUnit = CountOfUnit_;
                }

            }
        }



        /// <summary>
        /// The four piping calculation methods are coded 1 to 4.
        /// </summary>
        public enum e_Choice_HotWaterPipingCalculationMethod
        {
            SimplifiedIndividualPipes = 1,
            SimplifiedHotWaterPipingCalculator = 2,
            HotWaterPipingCalculatorUnitMethod = 3,
            HotWaterPipingCalculatorFloorMethod = 4


        }

        /// <summary>
        /// Sizes are coded 1 to 8, with userDefined set apart at 99.
        /// </summary>
        public enum e_Choice_PipeNominalDiameter
        {
            d0n3d8 = 1,
            d0n1d2 = 2,
            d0n5d8 = 3,
            d0n3d4 = 4,
            d1n0d0 = 5,
            d1n1d4 = 6,
            d1n1d2 = 7,
            d2n0d0 = 8,
            userDefined = 99
        }

        /// <summary>
        /// Materials are coded 1 to 8, with userDefined set apart at 99, as in the diameter codes.
        /// </summary>
        public enum e_Choice_PipeMaterial
        {
            CopperM = 1,
            CopperL = 2,
            CopperK = 3,
            CPVC_CTS_SDR_11 = 4,
            CPVC_SCH_40 = 5,
            PEX_AL_PEX = 6,
            PE_AL_PE = 7,
            PEX_CTS_SDR_9 = 8,
            userDefined = 99
        }

    }
}
