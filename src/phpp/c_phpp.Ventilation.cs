/*
 * Models ventilation rooms, ventilation units and duct sections for the c_phpp model. A room's
 * constructor replaces NaN inputs with defaults and derives the volume, air change rate, validity
 * flags and a utilisation factor. It then calls calc_DesignAndAverageFlow, which turns these into
 * design and average flows scaled by the room count. A ventilation unit stores its inputs plus the
 * inverted envelope flag and a starting frost factor. A duct section derives the diameter to use
 * and its supply or exhaust flags from its shape and type codes, and it collects the units it
 * serves through connect_VentilationUnit.
 */
using System;
namespace phpp
{
    public partial class c_phpp
    {
        public partial class c_VentilationRoom
        {
            /// <summary>
            /// Area, height, between-rooms flow and the reduction pairs are replaced with defaults
            /// when they are NaN, which keeps the products below finite. Supply flow, exhaust flow
            /// and the utilisation times are taken as given and are not checked for NaN.
            /// </summary>
            public c_VentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, double UtilisationHoursPerDay_h_, double UtilisationDaysPerWeek_d_, double UtilisationWeeksPerYear_Weeks_, double ReductionFaktor1_, double ReductionOperationDuration1_, double ReductionFaktor2_, double ReductionOperationDuration2_, double ReductionFaktor3_, double ReductionOperationDuration3_, int Assigned_ID_VentilationPattern_)
            {
                Quantity = Quantity_;
                Assigned_ID_Ventilation_Unit = Assigned_ID_Ventilation_Unit_;
                Assigned_ID_VentilationPattern = Assigned_ID_VentilationPattern_;
                if (double.IsNaN(RoomArea_m2_))
                {
                    RoomArea_m2 = 0.0;
                }
                else
                {
                    RoomArea_m2 = RoomArea_m2_;
                }
                if (double.IsNaN(ClearRoomHeight_m_))
                {
                    ClearRoomHeight_m = 0.0;
                }
                else
                {
                    ClearRoomHeight_m = ClearRoomHeight_m_;
                }
                VolumeFlowRateSupplyAir_m3_h = VolumeFlowRateSupplyAir_m3_h_;
                VolumeFlowRateExhaustAir_m3_h = VolumeFlowRateExhaustAir_m3_h_;
                if (double.IsNaN(VolumeFLowRateBetweenRooms_m3_h_))
                {
                    VolumeFLowRateBetweenRooms_m3_h = 0.0;
                }
                else
                {
                    VolumeFLowRateBetweenRooms_m3_h = VolumeFLowRateBetweenRooms_m3_h_;
                }
                UtilisationHoursPerDay_h = UtilisationHoursPerDay_h_;
                UtilisationDaysPerWeek_d = UtilisationDaysPerWeek_d_;
                UtilisationWeeksPerYear_Weeks = UtilisationWeeksPerYear_Weeks_;
                // The defaults describe a single stage at full flow for the whole time. The first
                // stage gets factor 1 and duration 1, and the second and third get factor 0 and
                // duration 0, so the weighted factor is 1.
                if (double.IsNaN(ReductionFaktor1_))
                {
                    ReductionFaktor1 = 1.0;
                }
                else
                {
                    ReductionFaktor1 = ReductionFaktor1_;
                }
                if (double.IsNaN(ReductionFaktor2_))
                {
                    ReductionFaktor2 = 0.0;
                }
                else
                {
                    ReductionFaktor2 = ReductionFaktor2_;
                }
                if (double.IsNaN(ReductionFaktor3_))
                {
                    ReductionFaktor3 = 0.0;
                }
                else
                {
                    ReductionFaktor3 = ReductionFaktor3_;
                }
                if (double.IsNaN(ReductionOperationDuration1_))
                {
                    ReductionOperationDuration1 = 1.0;
                }
                else
                {
                    ReductionOperationDuration1 = ReductionOperationDuration1_;
                }
                if (double.IsNaN(ReductionOperationDuration2_))
                {
                    ReductionOperationDuration2 = 0.0;
                }
                else
                {
                    ReductionOperationDuration2 = ReductionOperationDuration2_;
                }
                if (double.IsNaN(ReductionOperationDuration3_))
                {
                    ReductionOperationDuration3 = 0.0;
                }
                else
                {
                    ReductionOperationDuration3 = ReductionOperationDuration3_;
                }
                // Area and height are already non-NaN here, so the volume can be NaN only when an
                // infinite value is multiplied by zero, and the next test catches that case.
                if (!double.IsNaN(RoomArea_m2))
                {
                    RoomVolume_m3 = RoomArea_m2 * ClearRoomHeight_m;
                }
                // The rate is the largest of the supply, exhaust and between-rooms flows divided
                // by the room volume. For example, 20 m2 × 2.5 m gives 50 m3, and flows of 30, 0
                // and 20 m3/h give 30 / 50 = 0.6 per hour. A zero or negative volume yields 0
                // instead of dividing.
                if (RoomVolume_m3 > 0.0 & !double.IsNaN(RoomVolume_m3))
                {
                    AirChangeRateRoom_1_h = Math.Max(VolumeFlowRateSupplyAir_m3_h, Math.Max(VolumeFlowRateExhaustAir_m3_h, VolumeFLowRateBetweenRooms_m3_h)) / RoomVolume_m3;
                }
                else
                {
                    AirChangeRateRoom_1_h = 0.0;
                }
                // The flag is 1 only when the product of hours, days and weeks is positive and
                // each value stays within 24 h, 7 days and 52 weeks. The flag is only recorded,
                // and the factor below is computed even when the flag is 0.
                if (UtilisationHoursPerDay_h * UtilisationDaysPerWeek_d * UtilisationWeeksPerYear_Weeks > 0.0 & (UtilisationHoursPerDay_h <= 24.0 & (UtilisationDaysPerWeek_d <= 7.0 & UtilisationWeeksPerYear_Weeks <= 52.0)))
                {
                    Ok_UtilisationTime = 1;
                }
                else
                {
                    Ok_UtilisationTime = 0;
                }
                // The three durations act as shares that must add up to exactly 1.0 for the flag
                // to be set, as the defaults 1, 0 and 0 do.
                if (ReductionOperationDuration1 + ReductionOperationDuration2 + ReductionOperationDuration3 == 1.0)
                {
                    Ok_ReductionFaktor = 1;
                }
                else
                {
                    Ok_ReductionFaktor = 0;
                }
                // 8736 is 24 × 7 × 52, the largest hour count the check above accepts, so an
                // accepted schedule gives a time share of at most 1. That share is then weighted
                // by the reduction pairs. For example, 12 h × 5 d × 52 weeks = 3120 h, and 3120 /
                // 8736 ≈ 0.357. With factors 1 and 0.5 over durations 0.5 and 0.5 the weight is
                // 0.75, so the factor is about 0.268.
                UtilisationFactor = UtilisationHoursPerDay_h * UtilisationDaysPerWeek_d * UtilisationWeeksPerYear_Weeks / 8736.0 * (ReductionFaktor1 * ReductionOperationDuration1 + ReductionFaktor2 * ReductionOperationDuration2 + ReductionFaktor3 * ReductionOperationDuration3);
                // The totals scale one room by Quantity. They must be set before
                // calc_DesignAndAverageFlow runs, because it divides by TotalRoomVolume_m3.
                TotalRoomArea_m2 = Quantity * RoomArea_m2;
                TotalRoomVolume_m3 = Quantity * RoomVolume_m3;
                calc_DesignAndAverageFlow();
            }

            /// <summary>
            /// Reads Quantity, the flows, the reduction pairs, UtilisationFactor and
            /// TotalRoomVolume_m3, so its results are meaningful only after the constructor has set
            /// these. It recomputes every output from them each time it is called.
            /// </summary>
            public void calc_DesignAndAverageFlow()
            {
                // The operating averages weight the flow only by the reduction pairs. For example,
                // a weight of 0.75, a supply flow of 100 m3/h and 2 rooms give 150 m3/h.
                AverageVolumeFlowOperatingSupplyAir_m3_h = (ReductionFaktor1 * ReductionOperationDuration1 + ReductionFaktor2 * ReductionOperationDuration2 + ReductionFaktor3 * ReductionOperationDuration3) * VolumeFlowRateSupplyAir_m3_h * Quantity;
                AverageVolumeFlowOperatingExhaustAir_m3_h = (ReductionFaktor1 * ReductionOperationDuration1 + ReductionFaktor2 * ReductionOperationDuration2 + ReductionFaktor3 * ReductionOperationDuration3) * VolumeFlowRateExhaustAir_m3_h * Quantity;
                // The annual averages use UtilisationFactor, so each one equals the time share
                // times the matching operating average. For example, 0.357 × 150 ≈ 53.6 m3/h.
                AverageVolumeFLowSupplyAir_m3_h = VolumeFlowRateSupplyAir_m3_h * UtilisationFactor * Quantity;
                AverageVolumeFlowExhaustAir_m3_h = VolumeFlowRateExhaustAir_m3_h * UtilisationFactor * Quantity;
                AverageVolumeFlowBetweenRooms_m3_h = VolumeFLowRateBetweenRooms_m3_h * UtilisationFactor * Quantity;
                DesignVolumeFlowRateSupplyAir_m3_h = Quantity * VolumeFlowRateSupplyAir_m3_h;
                DesignVolumeFlowRateExhaustAir_m3_h = Quantity * VolumeFlowRateExhaustAir_m3_h;
                // The room's average flow is the largest of its three annual averages, which is
                // the same max rule that AirChangeRateRoom_1_h uses.
                AverageAirFlowRate_m3_h = Math.Max(Math.Max(AverageVolumeFLowSupplyAir_m3_h, AverageVolumeFlowExhaustAir_m3_h), AverageVolumeFlowBetweenRooms_m3_h);

                // Both the flow and TotalRoomVolume_m3 include Quantity, so the count cancels and
                // this is the per-room average rate. A zero, negative or NaN volume gives 0.
                if (TotalRoomVolume_m3 > 0.0 & !double.IsNaN(TotalRoomVolume_m3))
                {
                    AverageAirChangeRate_1_h = Math.Max(Math.Max(AverageVolumeFLowSupplyAir_m3_h, AverageVolumeFlowExhaustAir_m3_h), AverageVolumeFlowBetweenRooms_m3_h) / TotalRoomVolume_m3;
                }
                else
                {
                    AverageAirChangeRate_1_h = 0.0;
                }
            }
        }

        /// <summary>
        /// The constructor copies its inputs. The derived fields, such as flow rates, duct
        /// coefficients, temperatures, losses and effective efficiencies, are not set here and stay
        /// 0.0 until something assigns them.
        /// </summary>
        public class c_VentilationUnit
        {
            /// <summary>
            /// The initial values 0.24 and 1 are replaced by the constructor arguments, so a caller
            /// always gets the values it passed.
            /// </summary>
            public double ElectricEfficiency_Wh_m3 = 0.24;
            public int Check_FrostProtectionRequired = 1;
            public int ID;
            public int Quantity;
            public int WithinThermalEnvelope;
            public int NotInThermalEnvelope; // invers to WithinThermalEnvelope
            public double PressureLoss_ODA_SUP_Pa;
            public double PressureLoss_ETA_EHA_Pa;
            public double PressureLoss_Additional_Pa;
            public double SHX_Efficiency_SubsoilHeatExchanger;
            public double EntryAreaForVolumeFlowRateFrom_m3_h;
            public double EntryAreaForVolumeFlowRateTo_m3_h;
            public double EntryAreaPerLine_Pa;
            public double EntryAreaSubtraction_Pa;
            public double HeatRecoveryEfficiency;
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
            public c_VentilationUnit(int ID_, int Quantity_, int WithinThermalEnvelope_, double PressureLoss_ODA_SUP_Pa_, double PressureLoss_ETA_EHA_Pa_, double PressureLoss_Additional_Pa_, double SHX_Efficiency_SubsoilHeatExchanger_, double EntryAreaForVolumeFlowRateFrom_m3_h_, double EntryAreaForVolumeFlowRateTo_m3_h_, double EntryAreaPerLine_Pa_, double EntryAreaSubtraction_Pa_, double HeatRecoveryEfficiency_, double ElectricEfficiency_Wh_m3_, int Check_FrostProtectionRequired_, int NoSummerBypass_, int Check_DefrostRequired_, double TemperatureBelowDefrostMustBeUsed_)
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
                // Computes 1 − WithinThermalEnvelope, so 1 gives 0 and 0 gives 1. Any other code
                // falls outside 0 and 1; for example, 2 gives −1.
                NotInThermalEnvelope = -1 * WithinThermalEnvelope + 1;
                // Set to 1.0 whatever Check_FrostProtectionRequired holds, and nothing in this
                // class changes it afterwards.
                ReductionFactor_FrostProtection = 1.0;
                NoSummerBypass = NoSummerBypass_;
                Check_DefrostRequired = Check_DefrostRequired_;
                TemperatureBelowDefrostMustBeUsed = TemperatureBelowDefrostMustBeUsed_;


            }
        }


        /// <summary>
        /// Stores the geometry and insulation of one duct section and the units that feed it. The
        /// flow and heat fields, such as w, Re, Nusselt, the temperatures and the infiltration
        /// values, are not set here.
        /// </summary>
        public class c_VentilationDuctSection
        {
            public int ID;
            public int Quantity;
            /// <summary>
            /// Created empty together with the object, so connect_VentilationUnit can append
            /// without a null check.
            /// </summary>
            public System.Collections.Generic.List<c_AssignedVentilationUnits> Assigned_ID_VentilationUnits = new System.Collections.Generic.List<c_AssignedVentilationUnits>();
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
            public double w;
            public double Re;
            public double Nusselt;
            public double DeltaT;
            public double AverageVolumeFlowRateOperating_m3_h;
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
            public c_VentilationDuctSection(int ID_, int Quantity_, int DuctShape_, int DuctType_, double RoundDuctDiameter_mm_, double RectangularDuctWidth_mm_, double RectangularDuctHeight_mm_, double InsulationThickness_mm_, double ThermalConductivity_W_mK_, int IsReflective_, double LenghtOfDuct_m_)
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
                // DuctShape 1 is round and takes the given diameter directly, which leaves both
                // rectangular diameter fields at 0.0. Any other value is treated as rectangular.
                if (DuctShape == 1)
                {
                    UsedDiameter_mm = RoundDuctDiameter_mm;
                }
                else
                {
                    // The approximation is the perimeter divided by π, the diameter of a circle
                    // with the same perimeter, and the hydraulic value is 4 × area / perimeter.
                    // For a 200 × 100 mm duct that gives 600 / π ≈ 191 mm against 80000 / 600 ≈
                    // 133 mm. Only the approximation becomes UsedDiameter_mm. A 0 × 0 duct makes
                    // the hydraulic division 0 / 0, which gives NaN.
                    DiameterRectangularApproximation_mm = 2.0 * (RectangularDuctWidth_mm + RectangularDuctHeight_mm) / 3.14159265358979d;
                    DiameterRectangularHydraulic_mm = 4.0 * RectangularDuctWidth_mm * RectangularDuctHeight_mm / (2.0 * RectangularDuctWidth_mm + 2.0 * RectangularDuctHeight_mm);
                    UsedDiameter_mm = DiameterRectangularApproximation_mm;
                }
                // DuctType 1 sets the ambient or supply flag, and any other value sets the exhaust
                // or extract flag, so exactly one of the two is 1.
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
            /// Each call appends a new entry, so a unit ID connected twice appears twice instead of
            /// having its count merged.
            /// </summary>
            public void connect_VentilationUnit(int Assigned_ID_VentilationUnit, int CountOfUnits)
            {
                // add vent unit to the list
                Assigned_ID_VentilationUnits.Add(new c_AssignedVentilationUnits(Assigned_ID_VentilationUnit, CountOfUnits));
            }
            /// <summary>
            /// Same as the two-argument overload with a count of one unit.
            /// </summary>
            public void connect_VentilationUnit(int Assigned_ID_VentilationUnit)
            {
                int CountOfUnits = 1;
                Assigned_ID_VentilationUnits.Add(new c_AssignedVentilationUnits(Assigned_ID_VentilationUnit, CountOfUnits));
            }
        }
    }
}
