/*
 * Works out the additional-ventilation results for the building from the room, unit, duct-section
 * and exhaust lists held on this partial class, writing every result back into those objects and
 * into class fields. Rooms come first: a minimum air flow may be enforced and room flows rescaled
 * to meet it. Room totals then roll up into their units, unit flows roll into duct sections, and
 * each duct section's heat conductance and leakage loss feed back into its unit's temperature and
 * heat-recovery figures. Flow-weighted averages over the units give the building-level values. The
 * steps must run in this order because each one reads fields the previous one wrote.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;  // für Json
using passive;
namespace passive
{
    // Hauptklasse ist für die Verwaltung von der Datenklasse  
	public partial class c_passive
	{
        /// <summary>
        /// Reads the lists VentilationUnit, VentilationRoom, VentilationDuctSection and
        /// ExhaustVentilation and many climate and building fields, so they must be filled before
        /// the call. Unit and duct Quantity values are used as divisors; a zero gives infinite or
        /// NaN values, and only some of those are reset to 0 further down.
        /// </summary>
        public void calc_ventilation_additional()
        {
            // A missing (NaN) temperature for the room holding the ventilation unit falls back to
            // the mechanical-services room temperature. The duct and unit temperature formulas
            // below read this value, so it must be set before them.
            if (double.IsNaN(TermperatureVentilationUnitRoom_degreeC))
            {
                TermperatureVentilationUnitRoom_degreeC = TemperatureOfMechanicalServicesRoom_degreeC;
            }
            // Any NaN pressure-loss or entry-area input on a unit is replaced by 0, so later
            // arithmetic does not spread NaN through the results.
            for (int i = 0; i < VentilationUnit.Count; i++)
            {
                if (double.IsNaN(VentilationUnit[i].PressureLoss_Additional_Pa))
                    VentilationUnit[i].PressureLoss_Additional_Pa = 0;
                if (double.IsNaN(VentilationUnit[i].PressureLoss_ETA_EHA_Pa))
                    VentilationUnit[i].PressureLoss_ETA_EHA_Pa = 0;
                if (double.IsNaN(VentilationUnit[i].PressureLoss_ODA_SUP_Pa))
                    VentilationUnit[i].PressureLoss_ODA_SUP_Pa = 0;
                if (double.IsNaN(VentilationUnit[i].EntryAreaPerLine_Pa))
                    VentilationUnit[i].EntryAreaPerLine_Pa = 0;
                if (double.IsNaN(VentilationUnit[i].EntryAreaSubtraction_Pa))
                    VentilationUnit[i].EntryAreaSubtraction_Pa = 0;
                if (double.IsNaN(VentilationUnit[i].EntryAreaForVolumeFlowRateFrom_m3_h))
                    VentilationUnit[i].EntryAreaForVolumeFlowRateFrom_m3_h = 0;
                if (double.IsNaN(VentilationUnit[i].EntryAreaForVolumeFlowRateTo_m3_h))
                    VentilationUnit[i].EntryAreaForVolumeFlowRateTo_m3_h = 0;
            }
            Used_ValueForDesignAirFlowVolume = 1; //das ist nur für die Abfrage der benutzten Luftvolumenstrom in der PHI-Def-Meldung.
            // With exactly one unit, the per-person minimum applies only for Choice_BuildingType
            // 1, and the volume-based minimum is switched on. With zero or several units both
            // minimums are off. Both branches count rooms with and without supply air in the same
            // way.
            if (VentilationUnit.Count == 1)
            {
                if(Choice_BuildingType==1)
                {
                    Check_MinimalAirFlowPerPerson = 1;
                }
                else
                {
                    Check_MinimalAirFlowPerPerson = 0;
                }
                Check_MinimalAirFlowVolume = 1;
                Count_SupplyVolumeFlowZero = 0;
                Count_SupplyVolumeFlowNotZero = 0;
                // Any supply flow at or below 1e-8 m³/h counts as zero. This avoids treating tiny
                // floating-point leftovers as real supply.
                for (int i = 0; i < VentilationRoom.Count; i++)
                {
                    if (VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h <= 0.00000001)
                    {
                        Count_SupplyVolumeFlowZero++;
                    }
                    else
                    {
                        Count_SupplyVolumeFlowNotZero++;
                    }
                }
                // The mode is set only when no room has real supply air, meaning the rooms are
                // extract-only. An empty room list also lands here, because the non-zero count
                // stays 0.
                if (Count_SupplyVolumeFlowNotZero == 0)
                {
                    Check_SupplyEqualExhaust = 1;
                }
                else
                {
                    Check_SupplyEqualExhaust = 0;
                }
            }
            else
            {
                Check_MinimalAirFlowPerPerson = 0;
                Check_MinimalAirFlowVolume = 0;
                Count_SupplyVolumeFlowZero = 0;
                Count_SupplyVolumeFlowNotZero = 0;
                for (int i = 0; i < VentilationRoom.Count; i++)
                {
                    if (VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h <= 0.00000001)
                    {
                        Count_SupplyVolumeFlowZero++;
                    }
                    else
                    {
                        Count_SupplyVolumeFlowNotZero++;
                    }
                }
                if (Count_SupplyVolumeFlowNotZero == 0)
                {
                    Check_SupplyEqualExhaust = 1;
                }
                else
                {
                    Check_SupplyEqualExhaust = 0;
                }
            }
            // A false volumetric-requirement flag turns off the volume-based minimum even in the
            // single-unit case. Only the per-person check can then force rescaling.
            if (Check_ACH_Volumetric_Requirement == false)
            {
                Check_MinimalAirFlowVolume = 0;
            }
            // Both design sums restart at 0 on every call. They are filled in whichever branch
            // below runs and are later used as the divisors when rooms are rescaled.
            InputSumDesignSupplyVolumeFlowRate_m3_h = 0;
            InputSumDesignExhaustVolumeFlowRate_m3_h = 0;
            // Rescaling is considered only when at least one minimum check is active. Otherwise
            // the else branch only totals the design flows and leaves room flows unchanged.
            if (Check_MinimalAirFlowPerPerson == 1 || Check_MinimalAirFlowVolume == 1)
            {
                InputSumDesignRoomVolumeFlowRate_m2_h = 0;
                for (int i = 0; i < VentilationRoom.Count; i++)
                {
                    // In extract-only mode the room design total is built from exhaust design
                    // flows. Each room's supply flow is overwritten with its exhaust flow before
                    // its design and average values are recomputed.
                    if (Check_SupplyEqualExhaust > 0)
                    {
                        InputSumDesignRoomVolumeFlowRate_m2_h += VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h;
                        // 設計流量を居室の給排気量の中の大きい方にもって行って、回収率との相関計算の影響を受けないにする
                        VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h = VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h;
                        // The room's design values are recomputed right after its supply flow was
                        // changed. The sums on the following lines therefore read the updated
                        // design supply for this room.
                        VentilationRoom[i].calc_DesignAndAverageFlow();  
                    }
                    else
                    {
                        InputSumDesignRoomVolumeFlowRate_m2_h += VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h;
                    }
                    InputSumDesignSupplyVolumeFlowRate_m3_h += VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h;//図面の設計給気量の合計（計算
                    InputSumDesignExhaustVolumeFlowRate_m3_h += VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h;
                }
                if (Check_MinimalAirFlowPerPerson == 1 && Check_MinimalAirFlowVolume == 1)
                {
                    // The minimum is the largest of three values: the per-person demand, the room
                    // design total, and RoomVentilationVolume_m3 × 0.39 (0.3 × 1.3). Example:
                    // volume 500 m³ gives 195, demand 150 and design total 180, so the minimum is
                    // 195.
                    AddVentMinimalAirVolumeFlowRate_m3_h = Math.Max(Math.Max(SupplyAirDemand_m3_h, InputSumDesignRoomVolumeFlowRate_m2_h), RoomVentilationVolume_m3 * 0.3 * 1.3);
                    // Each of the three tests needs a strict win over the other two. On a tie for
                    // the largest value none of them fires, and Used_ValueForDesignAirFlowVolume
                    // keeps the default 1 set earlier.
                    if (InputSumDesignRoomVolumeFlowRate_m2_h > SupplyAirDemand_m3_h && InputSumDesignRoomVolumeFlowRate_m2_h > RoomVentilationVolume_m3 * 0.3 * 1.3)
                    {
                        Used_ValueForDesignAirFlowVolume = 1;
                    }
                    if (SupplyAirDemand_m3_h > InputSumDesignRoomVolumeFlowRate_m2_h && SupplyAirDemand_m3_h > RoomVentilationVolume_m3 * 0.3 * 1.3)
                    {
                        Used_ValueForDesignAirFlowVolume = 2;
                    }
                    if (RoomVentilationVolume_m3 * 0.3 * 1.3 > SupplyAirDemand_m3_h && RoomVentilationVolume_m3 * 0.3 * 1.3 > InputSumDesignRoomVolumeFlowRate_m2_h)
                    {
                        Used_ValueForDesignAirFlowVolume = 3;
                    }
                }
                else if (Check_MinimalAirFlowPerPerson == 1)
                {
                    // Only the per-person check is active, so the minimum is the larger of demand
                    // and room design total. Used is 2 only when demand is strictly larger; a tie
                    // gives 1.
                    AddVentMinimalAirVolumeFlowRate_m3_h = Math.Max(SupplyAirDemand_m3_h, InputSumDesignRoomVolumeFlowRate_m2_h);
                    if (SupplyAirDemand_m3_h > InputSumDesignRoomVolumeFlowRate_m2_h)
                    {
                        Used_ValueForDesignAirFlowVolume = 2;
                    }
                    else
                    {
                        Used_ValueForDesignAirFlowVolume = 1;
                    }
                }
                else
                {
                    // Only the volume check is active, so the minimum is the larger of the room
                    // design total and volume × 0.39. Example: 500 m³ gives 195; against a design
                    // total of 180 this yields 195 and Used 3.
                    AddVentMinimalAirVolumeFlowRate_m3_h = Math.Max(InputSumDesignRoomVolumeFlowRate_m2_h, RoomVentilationVolume_m3 * 0.3 * 1.3);
                    if (RoomVentilationVolume_m3 * 0.3 * 1.3 > InputSumDesignRoomVolumeFlowRate_m2_h)
                    {
                        Used_ValueForDesignAirFlowVolume = 3;
                    }
                    else
                    {
                        Used_ValueForDesignAirFlowVolume = 1;
                    }
                }
                for (int i = 0; i < VentilationRoom.Count; i++)
                {
                    // Rooms are rescaled only when the minimum really exceeds the room design
                    // total. When the design total already wins, room flows stay as they were.
                    if (AddVentMinimalAirVolumeFlowRate_m3_h > InputSumDesignRoomVolumeFlowRate_m2_h)
                    {
                        // Quantity multiplies and then divides, so it cancels. The net effect is
                        // supply × minimum ÷ total design supply. Example: 60 m³/h × 195 / 180 =
                        // 65 m³/h, so all rooms grow by the same ratio and their sum reaches the
                        // minimum.
                        VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h =
                            VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h *
                            VentilationRoom[i].Quantity / InputSumDesignSupplyVolumeFlowRate_m3_h *
                                    AddVentMinimalAirVolumeFlowRate_m3_h / VentilationRoom[i].Quantity;
                        // Exhaust is scaled against the total design exhaust, not the supply
                        // total. Supply and exhaust therefore each reach the minimum on their own
                        // side.
                        VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h =
                            VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h *
                            VentilationRoom[i].Quantity / InputSumDesignExhaustVolumeFlowRate_m3_h *
                            AddVentMinimalAirVolumeFlowRate_m3_h / VentilationRoom[i].Quantity;
                        // Air passing between rooms uses the supply-side ratio. It grows in step
                        // with the supply flows it belongs to.
                        VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h =
                            VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h *
                            VentilationRoom[i].Quantity / InputSumDesignSupplyVolumeFlowRate_m3_h *
                            AddVentMinimalAirVolumeFlowRate_m3_h / VentilationRoom[i].Quantity;
                        #region // if NaN then ==0 
                        // A zero divisor sum or a Quantity of 0 makes 0/0, which is NaN. Such
                        // results fall back to 0, so the room recalculation does not see NaN.
                        if (double.IsNaN(VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h))
                            VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h = 0;
                        if (double.IsNaN(VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h))
                            VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h = 0;
                        if (double.IsNaN(VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h))
                            VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h = 0;
                        #endregion
                        // Design and average values are refreshed after rescaling. The unit
                        // roll-up below reads these refreshed room values, not the raw flows.
                        VentilationRoom[i].calc_DesignAndAverageFlow();
                    }
                }
            }
            else
            {
                // With no minimum check active, the design totals are built exactly as in the
                // branch above, including the extract-only copy of exhaust into supply, but no
                // room is rescaled.
                InputSumDesignRoomVolumeFlowRate_m2_h = 0;
                for (int i = 0; i < VentilationRoom.Count; i++)
                {
                    if (Check_SupplyEqualExhaust > 0)
                    {
                        InputSumDesignRoomVolumeFlowRate_m2_h += VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h;
                        // 設計流量を居室の給排気量の中の大きい方にもって行って、回収率との相関計算の影響を受けないにする
                        VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h = VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h;
                        VentilationRoom[i].calc_DesignAndAverageFlow();
                    }
                    else
                    {
                        InputSumDesignRoomVolumeFlowRate_m2_h += VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h;
                    }
                    InputSumDesignSupplyVolumeFlowRate_m3_h += VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h;//図面の設計給気量の合計（計算
                    InputSumDesignExhaustVolumeFlowRate_m3_h += VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h;
                }
            }
            // The extract demand takes the room design total as it was summed before any
            // rescaling. It is not the raised minimum.
            TotalExtractAirDemand_m3_h = InputSumDesignRoomVolumeFlowRate_m2_h;
            // Each unit's flow totals are reset and then rebuilt from the rooms whose
            // Assigned_ID_Ventilation_Unit equals the unit's ID. A room whose ID matches no unit
            // adds to no unit. A room matching two units with the same ID adds to both.
            for (int i = 0; i < VentilationUnit.Count; i++) { //addvent only
                VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h = 0;
                VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h = 0;
                VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h = 0;
                VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h = 0;
                VentilationUnit[i].AverageVolumeFlowRateDuringOperation_m3_h = 0;
                VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h = 0;
                for (int j = 0; j < VentilationRoom.Count; j++) {
                    if (VentilationRoom[j].Assigned_ID_Ventilation_Unit == VentilationUnit[i].ID) {
                        VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h += VentilationRoom[j].DesignVolumeFlowRateSupplyAir_m3_h;
                        VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h += VentilationRoom[j].DesignVolumeFlowRateExhaustAir_m3_h;
                        VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h += VentilationRoom[j].AverageVolumeFLowSupplyAir_m3_h;
                        VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h += VentilationRoom[j].AverageVolumeFlowExhaustAir_m3_h;
                        VentilationUnit[i].AverageVolumeFlowRateDuringOperation_m3_h += VentilationRoom[j].AverageVolumeFlowOperatingSupplyAir_m3_h;
                        // The operating flow is summed into the per-unit field as a raw total
                        // here. It is divided by Quantity a few lines further down, so the value
                        // is only per-unit after that division.
                        VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h += VentilationRoom[j].AverageVolumeFlowOperatingSupplyAir_m3_h;
                    }
                }
                // Per-unit design flow is the unit's total design supply split over its Quantity
                // of identical devices. Example: 360 m³/h over 2 devices is 180 m³/h each.
                VentilationUnit[i].DesignVolumeFlowRatePerUnit_m3_h = VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h / VentilationUnit[i].Quantity;
                VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h /= VentilationUnit[i].Quantity;
                // Scales the nominal subsoil heat exchanger efficiency by (ground − ambient) /
                // (interior − ambient). Example: ground 10 °C, ambient 0 °C, interior 20 °C and
                // nominal 0.8 give 0.5 × 0.8 = 0.4. Values above 1 are capped only when
                // Choice_2015_SmallChanges is set.
                VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger = (AverageGroundSurfaceTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) / (InteriorTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) * VentilationUnit[i].SHX_Efficiency_SubsoilHeatExchanger;
                if (Choice_2015_SmallChanges && VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger > 1)
                {
                    // Limit the value of the effective heat exchanger efficiency to 100%
                    VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger = 1;

                }
                #region // if NaN then ==0 
                // The result becomes 0/0, or NaN, when interior and ambient are equal and the
                // ground matches them. It is reset to 0 so the frost-protection test below can
                // treat the unit as having no subsoil heat exchanger.
                if (double.IsNaN(VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger))
                    VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger = 0;

                #endregion
            }

            //Ventilation Loads for  Addvent  ************************************************************************************
            for (int i = 0; i < VentilationDuctSection.Count; i++)
            {
                // Each duct section's flow and location totals are cleared and then rebuilt from
                // every unit listed in its assignments. The matching is by unit ID.
                VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h = 0;
                VentilationDuctSection[i].AverageVolumeFlowRateOperatingPerUnit_m3_h = 0;
                VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h = 0;
                VentilationDuctSection[i].SumIndoorOperation = 0;
                VentilationDuctSection[i].SumOutdoorOperation = 0;
                for (int j = 0; j < VentilationDuctSection[i].Assigned_ID_VentilationUnits.Count; j++)
                {
                    for (int k = 0; k < VentilationUnit.Count; k++)
                    {
                        if (VentilationDuctSection[i].Assigned_ID_VentilationUnits[j].AssignedVentilationUnit ==
                            VentilationUnit[k].ID)
                        {
                            // Adds the operating flow of one device, which is the unit total ÷
                            // Quantity. Several different units on one section add up here.
                            VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h += VentilationUnit[k]
                                .AverageVolumeFlowRateDuringOperation_m3_h
                                / VentilationUnit[k].Quantity;
                            VentilationDuctSection[i].AverageVolumeFlowRateOperatingPerUnit_m3_h +=
                                VentilationUnit[k].AverageVolumeFlowRateDuringOperationPerUnit_m3_h;
                            // The flow through the duct multiplies the per-device flow by how many
                            // devices of that unit the section serves. Example: 180 m³/h per
                            // device × 3 devices gives 540 m³/h in the duct.
                            VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h +=
                                VentilationUnit[k].AverageVolumeFlowRateDuringOperation_m3_h
                                / VentilationUnit[k].Quantity
                                * VentilationDuctSection[i].Assigned_ID_VentilationUnits[j]
                                    .CountOfAssignedVentilationUnit;
                            // The inside and outside envelope flags of the assigned units are
                            // tallied. The next loop uses these tallies to decide where the
                            // section mainly runs.
                            VentilationDuctSection[i].SumIndoorOperation += VentilationUnit[k].WithinThermalEnvelope;
                            VentilationDuctSection[i].SumOutdoorOperation += VentilationUnit[k].NotInThermalEnvelope;
                        }
                    }
                }
            }

            for (int i = 0; i < VentilationDuctSection.Count; i++)
            {
                // Types 1 and 2 mean more assigned units lie inside the envelope than outside,
                // split by DuctType 1 versus any other value. Types 3 and 4 cover every other
                // case, including a tie and a section with no matched unit.
                if (VentilationDuctSection[i].SumIndoorOperation > VentilationDuctSection[i].SumOutdoorOperation)
                {
                    if (VentilationDuctSection[i].DuctType == 1)
                    {
                        VentilationDuctSection[i].StreamingAirType = 1;
                    }
                    else
                    {
                        VentilationDuctSection[i].StreamingAirType = 2;
                    }
                }
                else
                {
                    if (VentilationDuctSection[i].DuctType == 1)
                    {
                        VentilationDuctSection[i].StreamingAirType = 3;
                    }
                    else
                    {
                        VentilationDuctSection[i].StreamingAirType = 4;
                    }
                }
                if (VentilationDuctSection[i].DuctShape == 1)
                {
                    // Round duct: velocity w = 4Q / (π d² × 3600) with d in metres. Example: 180
                    // m³/h in a 160 mm duct gives 0.05 m³/s over 0.0201 m², about 2.49 m/s.
                    VentilationDuctSection[i].w = 4 * VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h
                                                  / (Math.Pow(
                                                         VentilationDuctSection[i].RoundDuctDiameter_mm *
                                                         0.001,
                                                         2) * Math.PI * 3600);
                    // Re grows linearly with velocity and diameter and is divided by the fixed
                    // constant 1.384e-05. Example: 2.49 × 0.16 / 1.384e-05 is about 28,800.
                    VentilationDuctSection[i].Re = VentilationDuctSection[i].w *
                                                   VentilationDuctSection[i].RoundDuctDiameter_mm *
                                                   0.001 / 1.384e-05;
                }
                else
                {
                    // Rectangular duct: velocity is flow ÷ (width × height in metres) ÷ 3600. Re
                    // then uses the hydraulic diameter in place of a round diameter.
                    VentilationDuctSection[i].w =
                        VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h /
                        (VentilationDuctSection[i].RectangularDuctWidth_mm * 0.001 *
                         VentilationDuctSection[i].RectangularDuctHeight_mm * 0.001)
                        / 3600;
                    VentilationDuctSection[i].Re = VentilationDuctSection[i].w *
                                                   VentilationDuctSection[i].DiameterRectangularHydraulic_mm *
                                                   0.001 / 1.384e-05;
                }

                // Nusselt is 0.023 × Re^0.8 × 0.71^0.4. Example: Re 28,800 gives 0.023 × about
                // 3,695 × 0.872, roughly 74.
                VentilationDuctSection[i].Nusselt = 0.023 * Math.Pow(VentilationDuctSection[i].Re, 0.8) *
                                                    Math.Pow(0.71, 0.4);
                // Types 3 and 4, meaning mostly outside the envelope, see the difference between
                // interior and the unit-room temperature. Types 1 and 2 see the difference between
                // interior and the heating-season ambient temperature.
                if (VentilationDuctSection[i].StreamingAirType > 2)
                {
                    VentilationDuctSection[i].DeltaT = Math.Abs(InteriorTemperature_degreeC -
                                                                TermperatureVentilationUnitRoom_degreeC);
                }
                else
                {

                    VentilationDuctSection[i].DeltaT = Math.Abs(InteriorTemperature_degreeC -
                                                                AverageAmbientTemperatureHeating_degreeC);
                }

                // Both diameters are converted from mm to m, and the insulated outer diameter adds
                // the insulation on both sides. Example: 160 mm with 50 mm insulation gives 0.16 m
                // and 0.26 m.
                VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m =
                    VentilationDuctSection[i].UsedDiameter_mm / 1000;
                VentilationDuctSection[i].DuctOuterDiameter_m =
                    (VentilationDuctSection[i].UsedDiameter_mm + 2 * VentilationDuctSection[i].InsulationThickness_mm) /
                    1000;
                // sc is Nusselt × 24.915e-3 divided by the inner diameter in metres. Example: 74 ×
                // 0.024915 / 0.16 is about 11.5. It forms the inner resistance term 1/(d × sc)
                // used in every conductance formula below.
                double sc = VentilationDuctSection[i].Nusselt * 24.915 * 0.001 /
                            (VentilationDuctSection[i].UsedDiameter_mm * 0.001);
                // 5.0 for reflective ducts and 8.0 otherwise are only starting values. The loop
                // below replaces them with values that depend on the temperature.
                double aSurface;
                if (VentilationDuctSection[i].IsReflective == 1)
                {
                    aSurface = 5.0;
                }
                else
                {

                    aSurface = 8.0;
                }

                // The duct conductance per metre is π divided by the sum of three resistances: the
                // inner one, ln(Da/Di)/(2λ) for the insulation layer, and 1/(Da × a) for the outer
                // surface. A larger surface coefficient a therefore raises the conductance.
                double PSIValueDuct = Math.PI / ((1 / (VentilationDuctSection[i].UsedDiameter_mm * 0.001 * sc)) +
                                                 (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                                                 Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                                          VentilationDuctSection[i]
                                                              .DuctOuterDiameterWithoutInsulation_m) +
                                                 (1 / (VentilationDuctSection[i].DuctOuterDiameter_m *
                                                       aSurface)));
                // The formula subtracts the inner and insulation share of the resistance, so
                // deltaT equals DeltaT × R_surface / R_total. This is the part of the temperature
                // difference left across the outer surface.
                double deltaT;
                if (Choice_Version >= 3)
                {
                    deltaT = VentilationDuctSection[i].DeltaT - (1 / Math.PI * ((1 /
                        (VentilationDuctSection[i].UsedDiameter_mm * 0.001 * sc)) +
                        (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                        Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                            VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m))) * PSIValueDuct *
                        VentilationDuctSection[i].DeltaT;
                }
                else
                {
                    // Before version 3 the inner term is (1/110) × ln 1, which is 0. Only the
                    // insulation resistance is subtracted, so deltaT comes out larger than in the
                    // version-3 branch.
                    deltaT = VentilationDuctSection[i].DeltaT - (1 / Math.PI * ((1.0 / 110.0) * Math.Log(1, Math.E) +
                        (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                        Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                            VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m, Math.E))) * PSIValueDuct *
                        VentilationDuctSection[i].DeltaT;
                }
                // Exactly four rounds run, with no convergence test. Each round derives the
                // surface coefficient from deltaT^0.333, rebuilds the conductance from it, and
                // then recomputes deltaT with the new conductance.
                for (int j = 0; j < 4;
                    j++) //Loop for calculating a smaller thermal bridge value for an improved ventilation duct.
                {
                    if (VentilationDuctSection[i].IsReflective == 1)
                    {
                        aSurface = 0.48 + 1.62 * Math.Pow(deltaT, 0.333);
                    }
                    else
                    {

                        aSurface = 4.08 + 1.62 * Math.Pow(deltaT, 0.333);
                    }

                    PSIValueDuct =
                        Math.PI / ((1 / (VentilationDuctSection[i].UsedDiameter_mm * 0.001 * sc)) +
                                   (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                                   Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                            VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m) +
                                   (1 / (VentilationDuctSection[i].DuctOuterDiameter_m * aSurface)));
                    if (Choice_Version >= 3)
                    {
                        deltaT = VentilationDuctSection[i].DeltaT - (1 / Math.PI * ((1 /
                            (VentilationDuctSection[i].UsedDiameter_mm * 0.001 * sc)) +
                            (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                            Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m))) * PSIValueDuct *
                            VentilationDuctSection[i].DeltaT;
                    }
                    else
                    {
                        deltaT = VentilationDuctSection[i].DeltaT - (1 / Math.PI * ((1.0 / 110.0) * Math.Log(1, Math.E) +
                            (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                            Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m, Math.E))) * PSIValueDuct *
                            VentilationDuctSection[i].DeltaT;
                    }
                }

                // The coefficient stored on the section comes from the deltaT left after the
                // fourth round. It is therefore one update newer than the coefficient used inside
                // the loop.
                if (VentilationDuctSection[i].IsReflective == 1)
                {
                    VentilationDuctSection[i].aSurface = 0.48 + 1.62 * Math.Pow(deltaT, 0.333);

                }
                else
                {
                    VentilationDuctSection[i].aSurface = 4.08 + 1.62 * Math.Pow(deltaT, 0.333);
                }

                // The stored conductance repeats the three-resistance sum using the stored surface
                // coefficient. Everything after this point reads this field, not the local
                // PSIValueDuct.
                VentilationDuctSection[i].PSIValueDuct = Math.PI / (
                                                             (1 / (VentilationDuctSection[i].UsedDiameter_mm * 0.001 *
                                                                   sc)) +
                                                             (1 / (2 * VentilationDuctSection[i]
                                                                       .ThermalConductivity_W_mK)) *
                                                             Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                                                      VentilationDuctSection[i]
                                                                          .DuctOuterDiameterWithoutInsulation_m) +
                                                             (1 / (VentilationDuctSection[i].DuctOuterDiameter_m *
                                                                   VentilationDuctSection[i].aSurface))
                                                         );

                // Stores the outer-surface temperature difference with the same version split used
                // in the loop. It is based on the final stored conductance.
                if (Choice_Version >= 3)
                {
                    VentilationDuctSection[i].SurfaceTemperatureDifference = VentilationDuctSection[i].DeltaT - (1 / Math.PI * ((1 /
                            (VentilationDuctSection[i].UsedDiameter_mm * 0.001 * sc)) +
                            (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                            Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m))) * VentilationDuctSection[i].PSIValueDuct *
                            VentilationDuctSection[i].DeltaT;
                }
                else
                {
                    VentilationDuctSection[i].SurfaceTemperatureDifference = VentilationDuctSection[i].DeltaT - (1 / Math.PI * ((1.0 / 110.0) * Math.Log(1, Math.E) +
                            (1 / (2 * VentilationDuctSection[i].ThermalConductivity_W_mK)) *
                            Math.Log(VentilationDuctSection[i].DuctOuterDiameter_m /
                                VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m, Math.E))) * VentilationDuctSection[i].PSIValueDuct *
                            VentilationDuctSection[i].DeltaT;
                }
                VentilationDuctSection[i].ConductanceDuct_W_mK = VentilationDuctSection[i].PSIValueDuct;
                // Total conductance of the section: Quantity × conductance per metre × length.
                // Example: 1 × 0.2 W/mK × 10 m gives 2.
                VentilationDuctSection[i].DuctUndefValue1 = VentilationDuctSection[i].Quantity *
                                                            VentilationDuctSection[i].ConductanceDuct_W_mK *
                                                            VentilationDuctSection[i].LenghtOfDuct_m;

                // Divides the total conductance by the duct flow and by 0.33. Example: 2 / 540 /
                // 0.33 is about 0.011. Units use this ratio later as an exponent to describe
                // temperature loss along the duct.
                VentilationDuctSection[i].DuctUndefValue2 = VentilationDuctSection[i].DuctUndefValue1 /
                                                            VentilationDuctSection[i]
                                                                .AverageVolumeFlowRateOperatingInDuct_m3_h
                                                            /
                                                            0.33;
                #region // if NaN then ==0 
                // A section with no conductance and no flow gives 0/0. The resulting NaN is set to
                // 0 so the sums over units stay usable.
                if (double.IsNaN(VentilationDuctSection[i].DuctUndefValue1))
                    VentilationDuctSection[i].DuctUndefValue1 = 0;
                if (double.IsNaN(VentilationDuctSection[i].DuctUndefValue2))
                    VentilationDuctSection[i].DuctUndefValue2 = 0;
                #endregion
            }

            for (int i = 0; i < VentilationDuctSection.Count; i++)
            {
                // Sections mainly inside the envelope start from ambient air in the duct and
                // interior air around it. Sections mainly outside start from interior air in the
                // duct and unit-room air around it. The first guess for TemperatureAu is 4 K away
                // from the duct temperature.
                if (VentilationDuctSection[i].StreamingAirType <= 2)
                {
                    VentilationDuctSection[i].TemperatureDuct = AverageAmbientTemperatureHeating_degreeC;
                    VentilationDuctSection[i].TemperatureRoom = InteriorTemperature_degreeC;
                    VentilationDuctSection[i].TemperatureAu = VentilationDuctSection[i].TemperatureDuct +
                                                              4;
                }
                else
                {
                    VentilationDuctSection[i].TemperatureDuct = InteriorTemperature_degreeC;
                    VentilationDuctSection[i].TemperatureRoom = TermperatureVentilationUnitRoom_degreeC;
                    VentilationDuctSection[i].TemperatureAu = VentilationDuctSection[i].TemperatureDuct -
                                                              4;
                }

                // The height for buoyancy is the duct diameter, or the rectangular duct's height,
                // in metres plus the fixed extra AdditionalVentilationHeightDifferencedh_m. The
                // cross-section is π r² for round ducts and height × width for rectangular ones.
                if (VentilationDuctSection[i].DuctShape == 1)
                {
                    VentilationDuctSection[i].HeightDifferenceTherm_m =
                        VentilationDuctSection[i].RoundDuctDiameter_mm / 1000 +
                        AdditionalVentilationHeightDifferencedh_m;
                    VentilationDuctSection[i].DuctCrossSectionalArea_m2 =
                        Math.Pow(
                            VentilationDuctSection[i]
                                .RoundDuctDiameter_mm / 2000,
                            2) *
                        Math.PI;
                }
                else
                {
                    VentilationDuctSection[i].HeightDifferenceTherm_m =
                        VentilationDuctSection[i].RectangularDuctHeight_mm / 1000 +
                        AdditionalVentilationHeightDifferencedh_m;
                    VentilationDuctSection[i].DuctCrossSectionalArea_m2 =
                        VentilationDuctSection[i].RectangularDuctHeight_mm /
                        1000 *
                        (VentilationDuctSection[i].RectangularDuctWidth_mm / 1000);
                }

                // The leakage flow is one third × the aerodynamic coefficient × area × √(g × h ×
                // |ΔT| / T_avg), converted from per second to per hour by × 3600. The first pass
                // uses the 4 K starting difference.
                VentilationDuctSection[i].Infiltration_m3_h = 1.0 / 3.0 *
                                                                AdditionalVentilationAerodynamicCoefficient *
                                                              VentilationDuctSection[i].DuctCrossSectionalArea_m2 *
                                                              Math.Sqrt(
                                                                  AdditionalVentilationEarthAcceleration_m_s2 *
                                                                  VentilationDuctSection[i]
                                                                      .HeightDifferenceTherm_m *
                                                                  Math.Abs(VentilationDuctSection[i].TemperatureAu -
                                                                           VentilationDuctSection[i]
                                                                               .TemperatureDuct) /
                                                                  AdditionalVentilationAverageTemperature_K) * 3600;
                // Nine fixed rounds with no convergence test. Each round pulls TemperatureAu from
                // the duct temperature toward the room temperature by exp(−DuctUndefValue2 / (0.33
                // × leakage)). The leakage is then recomputed from the new temperature difference.
                for (int j = 0; j < 9; j++)
                {
                    VentilationDuctSection[i].TemperatureAu =
                        VentilationDuctSection[i].TemperatureRoom + (
                            VentilationDuctSection[i].TemperatureDuct -
                            VentilationDuctSection[i].TemperatureRoom) *
                        Math.Exp(-(VentilationDuctSection[i].DuctUndefValue2 /
                                   (0.33 * VentilationDuctSection[i].Infiltration_m3_h)));

                    VentilationDuctSection[i].Infiltration_m3_h = 1.0 / 3.0 *
                                                                    AdditionalVentilationAerodynamicCoefficient *
                                                                  VentilationDuctSection[i].DuctCrossSectionalArea_m2 *
                                                                  Math.Sqrt(
                                                                      AdditionalVentilationEarthAcceleration_m_s2 *
                                                                      VentilationDuctSection[i]
                                                                          .HeightDifferenceTherm_m *
                                                                      Math.Abs(VentilationDuctSection[i].TemperatureAu -
                                                                               VentilationDuctSection[i]
                                                                                   .TemperatureDuct) /
                                                                      AdditionalVentilationAverageTemperature_K) *
                                                                      3600;
                }

                // The annual loss is 0.33 × leakage × |ΔT| × HeatingDays × 0.024, where 0.024 is
                // 24 / 1000. Example: 5 m³/h × 4 K × 200 days gives 0.33 × 20 × 4.8, about 31.7
                // kWh/a.
                VentilationDuctSection[i].InfiltrationHeatLoss_kWh_a = 0.33 *
                                                                       VentilationDuctSection[i]
                                                                           .Infiltration_m3_h *
                                                                       Math.Abs(VentilationDuctSection[i].TemperatureAu -
                                                                               VentilationDuctSection[i]
                                                                                   .TemperatureDuct) *
                                                                       HeatingDays * 0.024;
            }

            // The building-level totals are reset once here. The unit loop below then adds to
            // them, so running the method again does not double them.
            InfiltrationHeatLossAddVentUnits_kWh_a = 0;
            SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a = 0;
            //Infiltration result of AddVentilation
            AddVentDesignVolumeFlowRate_SupplyAir_m3_h = 0;
            AddVentDesignVolumeFlowRate_ExhaustAir_m3_h = 0;
            AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h = 0;
            AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h = 0;
            AddVentDesignAirChangeRate_1_h = 0;
            for (int i = 0; i < VentilationUnit.Count; i++)
            {
                // The frost factor is 0.8 whenever the unit has a non-zero effective subsoil heat
                // exchanger efficiency. Otherwise it is 0.97 when frost protection is required and
                // 1 when it is not.
                if (VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger == 0)
                {
                    if (VentilationUnit[i].Check_FrostProtectionRequired == 1)
                    {
                        VentilationUnit[i].ReductionFactor_FrostProtection = 0.97;
                    }
                    else
                    {
                        VentilationUnit[i].ReductionFactor_FrostProtection = 1;
                    }
                }
                else
                {
                    VentilationUnit[i].ReductionFactor_FrostProtection = 0.8;
                }


                // Coefficients 1 and 3 add up the same terms, AmbientOrSupplyAirDuct × device
                // count × DuctUndefValue2. Coefficient 2 uses the ExhaustOrExtractAirDuct flag.
                // Each total covers every duct section assigned to this unit.
                VentilationUnit[i].DuctCoefficient1 = 0;
                VentilationUnit[i].DuctCoefficient2 = 0;
                VentilationUnit[i].DuctCoefficient3 = 0;
                VentilationUnit[i].ConductanceMultipliedByLength = 0;
                for (int j = 0; j < VentilationDuctSection.Count; j++)
                {
                    for (int k = 0; k < VentilationDuctSection[j].Assigned_ID_VentilationUnits.Count; k++)
                    {
                        //ユニットはダクトが所属
                        if (VentilationUnit[i].ID ==
                            VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].AssignedVentilationUnit)
                        {
                            VentilationUnit[i].DuctCoefficient1 +=
                                VentilationDuctSection[j].AmbientOrSupplyAirDuct * VentilationDuctSection[j]
                                    .Assigned_ID_VentilationUnits[k]
                                    .CountOfAssignedVentilationUnit
                                * VentilationDuctSection[j].DuctUndefValue2;
                            VentilationUnit[i].DuctCoefficient2 +=
                                VentilationDuctSection[j].ExhaustOrExtractAirDuct * VentilationDuctSection[j]
                                    .Assigned_ID_VentilationUnits[k]
                                    .CountOfAssignedVentilationUnit
                                * VentilationDuctSection[j].DuctUndefValue2;
                            VentilationUnit[i].DuctCoefficient3 +=
                                VentilationDuctSection[j].AmbientOrSupplyAirDuct * VentilationDuctSection[j]
                                    .Assigned_ID_VentilationUnits[k]
                                    .CountOfAssignedVentilationUnit
                                * VentilationDuctSection[j].DuctUndefValue2;
                            // Unlike the coefficients, this total adds the section's
                            // DuctUndefValue1 without multiplying by the assigned device count.
                            VentilationUnit[i].ConductanceMultipliedByLength +=
                                VentilationDuctSection[j].AmbientOrSupplyAirDuct *
                                VentilationDuctSection[j].DuctUndefValue1;
                        }
                    }
                }

                // From version 3 on, each summed coefficient turns into exp(−sum), and the frost
                // factor scales the exponent of coefficient 1. Example: a sum of 0.05 gives about
                // 0.951.
                if (Choice_Version >= 3)
                {
                    VentilationUnit[i].DuctCoefficient1 = Math.Exp(-VentilationUnit[i].DuctCoefficient1
                        * VentilationUnit[i].ReductionFactor_FrostProtection);
                    VentilationUnit[i].DuctCoefficient2 =
                        Math.Exp(-VentilationUnit[i].DuctCoefficient2);
                    VentilationUnit[i].DuctCoefficient3 =
                        Math.Exp(-VentilationUnit[i].DuctCoefficient3);
                    // Extract air reaching the unit: the unit-room temperature plus the interior
                    // offset scaled by coefficient 2. Example: 10 + (20 − 10) × 0.951 gives about
                    // 19.5 °C.
                    VentilationUnit[i].ExteriorLocationTemperatureAb = TermperatureVentilationUnitRoom_degreeC + (
                        InteriorTemperature_degreeC - TermperatureVentilationUnitRoom_degreeC) *
                        VentilationUnit[i].DuctCoefficient2;
                    // Supply air leaving the unit: ambient plus heat-recovery efficiency ×
                    // (extract temperature − ambient). Example: 0 + 0.8 × 19.5 gives 15.6 °C.
                    VentilationUnit[i].ExteriorLocationTemperatureZu =
                        VentilationUnit[i].HeatRecoveryEfficiency *
                        (VentilationUnit[i].ExteriorLocationTemperatureAb -
                            AverageAmbientTemperatureHeating_degreeC) +
                        AverageAmbientTemperatureHeating_degreeC;

                    // This long expression equals unit-room temperature + (supply temperature −
                    // unit-room temperature) × coefficient 3. It is the supply air after it passes
                    // the supply and outdoor ducts.
                    VentilationUnit[i].ExteriorLocationTemperatureZuStar = TermperatureVentilationUnitRoom_degreeC + (
                        VentilationUnit[i].HeatRecoveryEfficiency *
                        (TermperatureVentilationUnitRoom_degreeC + (
                             InteriorTemperature_degreeC -
                             TermperatureVentilationUnitRoom_degreeC) *
                         VentilationUnit[i].DuctCoefficient2 -
                         AverageAmbientTemperatureHeating_degreeC) +
                        AverageAmbientTemperatureHeating_degreeC -
                        TermperatureVentilationUnitRoom_degreeC) * VentilationUnit[i].DuctCoefficient3;
                }
                else
                {
                    // Before version 3 the coefficients stay as raw sums and are used linearly, in
                    // the form 1 − x instead of exp(−x). Example: 20 − 0.05 × (20 − 10) gives 19.5
                    // °C, close to the exponential result 19.51 °C.
                    VentilationUnit[i].ExteriorLocationTemperatureAb = InteriorTemperature_degreeC -
                                                                       VentilationUnit[i]
                                                                           .DuctCoefficient2 *
                                                                       (InteriorTemperature_degreeC -
                                                                        TermperatureVentilationUnitRoom_degreeC);
                    VentilationUnit[i].ExteriorLocationTemperatureZu =
                        VentilationUnit[i].HeatRecoveryEfficiency *
                        (VentilationUnit[i].ExteriorLocationTemperatureAb -
                         AverageAmbientTemperatureHeating_degreeC) +
                        AverageAmbientTemperatureHeating_degreeC;

                    VentilationUnit[i].ExteriorLocationTemperatureZuStar =
                        VentilationUnit[i].ExteriorLocationTemperatureZu - VentilationUnit[i].DuctCoefficient3 *
                        (VentilationUnit[i].ExteriorLocationTemperatureZu -
                         TermperatureVentilationUnitRoom_degreeC);
                }
                // TimePart is 1 − average ÷ design supply. Example: 120 ÷ 180 gives 0.333. A unit
                // with no average supply keeps the full factor of 1.
                if (VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h > 0)
                {
                    VentilationUnit[i].TimePart = 1.0 -
                                                  VentilationUnit[i]
                                                      .AverageVolumeFlowRateSupplyAirPerYear_m3_h /
                                                  VentilationUnit[i]
                                                      .DesignVolumeFlowRateSupplyAirPerYear_m3_h;
                }
                else
                {
                    VentilationUnit[i].TimePart = 1.0;
                }

                // Adds up the leakage losses of the unit's duct sections, each weighted by the
                // number of assigned devices. The total is then scaled by TimePart and divided by
                // the treated floor area.
                VentilationUnit[i].InfiltrationHeatLoss_kWh_a = 0;
                for (int j = 0; j < VentilationDuctSection.Count; j++)
                {
                    for (int k = 0; k < VentilationDuctSection[j].Assigned_ID_VentilationUnits.Count; k++)
                    {
                        //ユニットはダクトが所属
                        if (VentilationUnit[i].ID ==
                            VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].AssignedVentilationUnit)
                        {
                            VentilationUnit[i].InfiltrationHeatLoss_kWh_a +=
                                VentilationDuctSection[j].Assigned_ID_VentilationUnits[k]
                                    .CountOfAssignedVentilationUnit
                                * VentilationDuctSection[j].InfiltrationHeatLoss_kWh_a;
                        }
                    }
                }

                VentilationUnit[i].InfiltrationHeatLoss_kWh_a *= VentilationUnit[i].TimePart;
                VentilationUnit[i].SpecificInfiltrationHeatLoss_kwh_m2a =
                    VentilationUnit[i].InfiltrationHeatLoss_kWh_a / TreatedFloorArea_m2;
                InfiltrationHeatLossAddVentUnits_kWh_a += VentilationUnit[i].InfiltrationHeatLoss_kWh_a;
                SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a +=
                    VentilationUnit[i].SpecificInfiltrationHeatLoss_kwh_m2a;
                AddVentDesignVolumeFlowRate_SupplyAir_m3_h +=
                    VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h;
                AddVentDesignVolumeFlowRate_ExhaustAir_m3_h +=
                    VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h;
                AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h +=
                    VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h;
                AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h +=
                    VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h;
            }
            // When at least one exhaust-ventilation entry exists, its daily total is added to both
            // the supply and the exhaust average flows. This affects the air change rate and
            // weightings below.
            if (ExhaustVentilation.Count >= 1)
            {
#region // if NaN then ==0 
                if (double.IsNaN(ExhaustVentilation_DailyExhaustRateTotal_m3_h))
                    ExhaustVentilation_DailyExhaustRateTotal_m3_h = 0;
#endregion
                AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h += ExhaustVentilation_DailyExhaustRateTotal_m3_h;
                AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h += ExhaustVentilation_DailyExhaustRateTotal_m3_h;
            }
            #region // if NaN then ==0 
            if (double.IsNaN(InfiltrationHeatLossAddVentUnits_kWh_a))
                InfiltrationHeatLossAddVentUnits_kWh_a = 0;
            if (double.IsNaN(SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a))
                SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a = 0;
            #endregion
            // The air change rate is the average flow ÷ room volume. It uses exhaust for
            // extract-only systems (value 2) and supply for value 1. Example: 195 / 500 gives 0.39
            // 1/h. Any other case, or an invalid volume, gives 0.
            if (RoomVentilationVolume_m3 > 0 && !double.IsNaN(RoomVentilationVolume_m3))
            {
                if (Check_TypeOfVentilationSystem_PureExtractAir == 2 &&
                    AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h > 0)
                {
                    AddVentDesignAirChangeRate_1_h = AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h /
                                                     RoomVentilationVolume_m3;
                    AddVentDesignAirFlowRate_m3_h = AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h;
                }
                else if (Check_TypeOfVentilationSystem_PureExtractAir == 1 &&
                         AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
                {
                    AddVentDesignAirChangeRate_1_h = AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h /
                                                     RoomVentilationVolume_m3;
                    AddVentDesignAirFlowRate_m3_h = AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
                }
                else
                {
                    AddVentDesignAirChangeRate_1_h = 0;
                    AddVentDesignAirFlowRate_m3_h = 0;
                }
            }
            else
            {
                AddVentDesignAirChangeRate_1_h = 0;
                AddVentDesignAirFlowRate_m3_h = 0;
            }

            // This building type and utilisation pattern override the computed rate with a fixed
            // 0.3 1/h, and the flow becomes 0.3 × the room volume.
            if (Choice_BuildingType == 2 && Choice_UtilisationPattern == 7) // park toilet for addvent.
            {
                AddVentDesignAirChangeRate_1_h = 0.3;
                AddVentDesignAirFlowRate_m3_h = 0.3 * RoomVentilationVolume_m3;
            }

            // The four building-level efficiencies first gather flow-weighted sums in the loop
            // below. They are divided by the total flow only after the loop.
            AddVentHeatRecoveryEfficiency = 0;
            AddVentEffectiveHeatRecoveryEfficiency = 0;
            AddVentEffectiveSHXEfficiency = 0;
            AddVentElectricEfficiency_Wh_m3 = 0;
            for (int i = 0; i < VentilationUnit.Count; i++)
            {
                // Pel is the electric efficiency ÷ 0.33. It feeds the fan-heat term in the
                // inside-envelope efficiency.
                VentilationUnit[i].Pel = VentilationUnit[i].ElectricEfficiency_Wh_m3 / 0.33;
                // ファンの発熱を換気の熱回収の効率に考慮する
                if (VentilationUnit[i].WithinThermalEnvelope == 1)
                {
                    // Version 3 and later: heat recovery × coefficient 1 × coefficient 2 plus Pel
                    // ÷ (interior − ambient) × (1 − coefficient 2), clamped to 0..1. Example: 0.8
                    // × 0.95 × 0.97 + 0.909 / 20 × 0.03 gives about 0.739.
                    if (Choice_Version >= 3)
                        VentilationUnit[i].EffectiveHeatRecoveryEfficiency =
                            Math.Max(0, Math.Min(1, VentilationUnit[i].HeatRecoveryEfficiency
                                                    * VentilationUnit[i].DuctCoefficient1
                                                    * VentilationUnit[i].DuctCoefficient2
                                                    + (VentilationUnit[i].Pel / /*Heating 暖房中の場合*/
                                                       (InteriorTemperature_degreeC -
                                                        AverageAmbientTemperatureHeating_degreeC)) *
                                                    (1 - VentilationUnit[i].DuctCoefficient2)));
                    else
                    {
                        // Before version 3, the inside-envelope efficiency is built from the raw
                        // coefficient sums 2 and 3 together with the frost factor, and is clamped
                        // to 0..1.
                        VentilationUnit[i].EffectiveHeatRecoveryEfficiency =
                            Math.Max(0,
                                Math.Min(1, (-VentilationUnit[i].DuctCoefficient2
                                             * VentilationUnit[i].ReductionFactor_FrostProtection
                                             + VentilationUnit[i].HeatRecoveryEfficiency *
                                             (1 - VentilationUnit[i].ReductionFactor_FrostProtection *
                                                VentilationUnit[i].DuctCoefficient3))));
                    }
                }
                else
                {
                    // Units outside the envelope take their efficiency from how much the
                    // duct-corrected supply temperature rises above ambient, as a share of the
                    // interior-ambient difference. Example: (15 − 0) / 20 gives 0.75.
                    VentilationUnit[i].EffectiveHeatRecoveryEfficiency =
                        Math.Max(0, Math.Min(1,
                            (VentilationUnit[i].ExteriorLocationTemperatureZuStar -
                             AverageAmbientTemperatureHeating_degreeC) /
                            (InteriorTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC)));
                }
                // A unit with neither supply nor exhaust average flow is given an efficiency of 0.
                // Its weight in the averages is already 0.
                if (VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h <= 0 &&
                    VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h <= 0)
                    VentilationUnit[i].EffectiveHeatRecoveryEfficiency = 0;


                // The tests check the building total, but each unit is weighted by its own average
                // supply flow. The effective efficiency is accumulated only for PureExtractAir
                // value 1.
                if (Check_TypeOfVentilationSystem_PureExtractAir == 1 &&
                    AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
                {
                    AddVentEffectiveHeatRecoveryEfficiency +=
                        VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h *
                        VentilationUnit[i].EffectiveHeatRecoveryEfficiency;
                }

                if (AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
                {
                    AddVentHeatRecoveryEfficiency +=
                        VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h *
                        VentilationUnit[i].HeatRecoveryEfficiency;
                }

                // Electric efficiency is weighted by supply when any supply flow exists.
                // Otherwise, for any system type other than 1, it is weighted by exhaust flow.
                if (AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
                {
                    AddVentElectricEfficiency_Wh_m3 += VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h *
                                                       VentilationUnit[i].ElectricEfficiency_Wh_m3;
                }
                else if (Check_TypeOfVentilationSystem_PureExtractAir != 1 &&
                         AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h > 0)
                {
                    AddVentElectricEfficiency_Wh_m3 += VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h *
                                                       VentilationUnit[i].ElectricEfficiency_Wh_m3;
                }

                if (AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
                {
                    AddVentEffectiveSHXEfficiency +=
                        VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h *
                        VentilationUnit[i]
                            .Effective_SHX_Efficiency_SubsoilHeatExchanger;
                }
            }

            // These two divisions run unconditionally. With zero total supply they give 0/0, which
            // is NaN and is reset to 0 at the end.
            AddVentEffectiveHeatRecoveryEfficiency /= AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
            AddVentHeatRecoveryEfficiency /= AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
            if (AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
            {
                AddVentElectricEfficiency_Wh_m3 /= AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
            }
            else if (Check_TypeOfVentilationSystem_PureExtractAir != 1 &&
                     AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h > 0)
            {
                AddVentElectricEfficiency_Wh_m3 /= AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h;
            }
            
            if (AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)
            {
                AddVentEffectiveSHXEfficiency /= AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
            }
            else
            {
                AddVentEffectiveSHXEfficiency = 0;
            }

            // Reverses the temperature scaling applied per unit above: (interior − ambient) /
            // (ground − ambient) × the weighted effective value. Example: 20 / 10 × 0.4 returns
            // 0.8.
            AddVentSHXEfficiency = (InteriorTemperature_degreeC - AverageAmbientTemperatureHeating_degreeC) /
                                   (AverageGroundSurfaceTemperature_degreeC -
                                    AverageAmbientTemperatureHeating_degreeC) *
                                   AddVentEffectiveSHXEfficiency;
            #region // if NaN then ==0 
            // Any efficiency left as NaN by a zero divisor is set to 0, so callers always see a
            // number.
            if (double.IsNaN(AddVentHeatRecoveryEfficiency))
                AddVentHeatRecoveryEfficiency = 0;
            if (double.IsNaN(AddVentEffectiveHeatRecoveryEfficiency))
                AddVentEffectiveHeatRecoveryEfficiency = 0;
            if (double.IsNaN(AddVentElectricEfficiency_Wh_m3))
                AddVentElectricEfficiency_Wh_m3 = 0;
            if (double.IsNaN(AddVentSHXEfficiency))
                AddVentSHXEfficiency = 0;
            if (double.IsNaN(AddVentEffectiveSHXEfficiency))
                AddVentEffectiveSHXEfficiency = 0;
            #endregion
        }
    }
}
