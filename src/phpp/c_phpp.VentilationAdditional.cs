/*
 * Computes the additional-ventilation results in one pass over shared fields of c_phpp. It fills
 * NaN inputs with defaults and, when there is exactly one ventilation unit, may rescale room flows
 * up to a minimum design flow. Room flows are summed into units by matching IDs, and unit flows
 * into the duct sections listing those units. Each duct section gets a heat-loss coefficient from
 * a fixed-count iteration on its outer surface coefficient, and a buoyancy infiltration flow from
 * a second fixed-count iteration. Units then combine these duct terms into effective heat-recovery
 * efficiencies and infiltration losses, which are weighted by average supply flow into building
 * totals.
 */
using System;
using System.Linq;

namespace phpp
{
    public partial class c_phpp
    {
        public void calc_ventilation_additional()
        {

            // An unset (NaN) temperature for the room holding the unit falls back to the
            // mechanical services room temperature. Later duct and unit temperature steps read
            // this field.
            if (double.IsNaN(this.TermperatureVentilationUnitRoom_degreeC)) { this.TermperatureVentilationUnitRoom_degreeC = this.TemperatureOfMechanicalServicesRoom_degreeC; }

            // NaN pressure-loss and entry-area inputs on each unit become 0. This method does not
            // read these fields again.
            for (int i = 0; i < this.VentilationUnit.Count; i++)
            {
                if (double.IsNaN(this.VentilationUnit[i].PressureLoss_Additional_Pa)) { this.VentilationUnit[i].PressureLoss_Additional_Pa = 0; }
                if (double.IsNaN(this.VentilationUnit[i].PressureLoss_ETA_EHA_Pa)) { this.VentilationUnit[i].PressureLoss_ETA_EHA_Pa = 0; }
                if (double.IsNaN(this.VentilationUnit[i].PressureLoss_ODA_SUP_Pa)) { this.VentilationUnit[i].PressureLoss_ODA_SUP_Pa = 0; }

                if (double.IsNaN(this.VentilationUnit[i].EntryAreaPerLine_Pa)) { this.VentilationUnit[i].EntryAreaPerLine_Pa = 0; }
                if (double.IsNaN(this.VentilationUnit[i].EntryAreaSubtraction_Pa)) { this.VentilationUnit[i].EntryAreaSubtraction_Pa = 0; }
                if (double.IsNaN(this.VentilationUnit[i].EntryAreaForVolumeFlowRateFrom_m3_h)) { this.VentilationUnit[i].EntryAreaForVolumeFlowRateFrom_m3_h = 0; }
                if (double.IsNaN(this.VentilationUnit[i].EntryAreaForVolumeFlowRateTo_m3_h)) { this.VentilationUnit[i].EntryAreaForVolumeFlowRateTo_m3_h = 0; }


            }



            // Defaults to 1, meaning the summed room design flow decides. The branches below may
            // change it to 2 (supply air demand) or 3 (volume-based minimum).
            this.Used_ValueForDesignAirFlowVolume = 1;
            // The minimum-flow checks run only when there is exactly one unit. The per-person
            // check also requires Choice_BuildingType 1. With zero or several units, both checks
            // are cleared below and the rescaling block is skipped.
            if (this.VentilationUnit.Count == 1)
            {
                if (this.Choice_BuildingType == 1) { this.Check_MinimalAirFlowPerPerson = 1; } else { this.Check_MinimalAirFlowPerPerson = 0; }
                this.Check_MinimalAirFlowVolume = 1;

                this.Count_SupplyVolumeFlowZero = 0;
                this.Count_SupplyVolumeFlowNotZero = 0;
                // Supply flows of 1e-8 m³/h or less count as zero, so tiny rounding residues are
                // treated as "no supply".
                for (int i = 0; i <= this.VentilationRoom.Count - 1; i++)
                {
                    if (this.VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h <= 0.00000001) { this.Count_SupplyVolumeFlowZero = this.Count_SupplyVolumeFlowZero + 1; }
                    else { this.Count_SupplyVolumeFlowNotZero = this.Count_SupplyVolumeFlowNotZero + 1; }
                }

                // When no room has a non-zero supply flow, the rooms are handled in
                // supply-equals-exhaust mode below. If the room list is empty, this flag is also
                // set to 1.
                if (this.Count_SupplyVolumeFlowNotZero == 0) { this.Check_SupplyEqualExhaust = 1; } else { this.Check_SupplyEqualExhaust = 0; }
            }
            else
            {
                this.Check_MinimalAirFlowPerPerson = 0;
                this.Check_MinimalAirFlowVolume = 0;
            }

            // These two sums are refilled only inside the minimum-flow block. When that block is
            // skipped, they stay 0 and InputSumDesignRoomVolumeFlowRate_m2_h keeps its earlier
            // value.
            this.InputSumDesignSupplyVolumeFlowRate_m3_h = 0;
            this.InputSumDesignExhaustVolumeFlowRate_m3_h = 0;



            if ((this.Check_MinimalAirFlowPerPerson == 1) | (this.Check_MinimalAirFlowVolume == 1))
            {
                this.InputSumDesignRoomVolumeFlowRate_m2_h = 0;
                for (int i = 0; i <= this.VentilationRoom.Count - 1; i++)
                {
                    // In supply-equals-exhaust mode, the exhaust design flow goes into the room
                    // sum. Each room's supply flow is set to its exhaust flow, and the room's own
                    // calc_DesignAndAverageFlow is called before its design supply flow is read
                    // two lines down.
                    if (this.Check_SupplyEqualExhaust > 0)
                    {
                        this.InputSumDesignRoomVolumeFlowRate_m2_h = this.InputSumDesignRoomVolumeFlowRate_m2_h + this.VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h;
                        this.VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h = this.VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h;
                        this.VentilationRoom[i].calc_DesignAndAverageFlow();
                    }
                    else { this.InputSumDesignRoomVolumeFlowRate_m2_h = this.InputSumDesignRoomVolumeFlowRate_m2_h + this.VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h; }

                    // These totals are the denominators for the proportional rescaling below. They
                    // are read after any recomputation above.
                    this.InputSumDesignSupplyVolumeFlowRate_m3_h = this.InputSumDesignSupplyVolumeFlowRate_m3_h + this.VentilationRoom[i].DesignVolumeFlowRateSupplyAir_m3_h;
                    this.InputSumDesignExhaustVolumeFlowRate_m3_h = this.InputSumDesignExhaustVolumeFlowRate_m3_h + this.VentilationRoom[i].DesignVolumeFlowRateExhaustAir_m3_h;
                }
              

                // Both checks active: the target is the largest of the supply air demand, the room
                // sum, and volume·0.3·1.3. Example: demand 100, room sum 120, volume 300 (300·0.39
                // = 117) gives a target of 120 and leaves Used at 1. Strict comparisons mean that
                // a tie for the top value (demand equal to room sum at 150, say) sets none of the
                // three cases, so Used stays 1.
                if ((this.Check_MinimalAirFlowPerPerson == 1) && (this.Check_MinimalAirFlowVolume == 1))
                {
                    this.AddVentMinimalAirVolumeFlowRate_m3_h = Math.Max(Math.Max(this.SupplyAirDemand_m3_h, this.InputSumDesignRoomVolumeFlowRate_m2_h), this.RoomVentilationVolume_m3 * 0.3 * 1.3);

                    if ((this.InputSumDesignRoomVolumeFlowRate_m2_h > this.SupplyAirDemand_m3_h) && (this.InputSumDesignRoomVolumeFlowRate_m2_h > this.RoomVentilationVolume_m3 * 0.3 * 1.3)) { this.Used_ValueForDesignAirFlowVolume = 1; }
                    if ((this.SupplyAirDemand_m3_h > this.InputSumDesignRoomVolumeFlowRate_m2_h) && (this.SupplyAirDemand_m3_h > this.RoomVentilationVolume_m3 * 0.3 * 1.3)) { this.Used_ValueForDesignAirFlowVolume = 2; }
                    if ((this.RoomVentilationVolume_m3 * 0.3 * 1.3 > this.SupplyAirDemand_m3_h) && (this.RoomVentilationVolume_m3 * 0.3 * 1.3 > this.InputSumDesignRoomVolumeFlowRate_m2_h)) { this.Used_ValueForDesignAirFlowVolume = 3; }
                }
                else if (this.Check_MinimalAirFlowPerPerson == 1)
                {
                    this.AddVentMinimalAirVolumeFlowRate_m3_h = Math.Max(this.SupplyAirDemand_m3_h, this.InputSumDesignRoomVolumeFlowRate_m2_h);
                    if (this.SupplyAirDemand_m3_h > this.InputSumDesignRoomVolumeFlowRate_m2_h) { this.Used_ValueForDesignAirFlowVolume = 2; } else { this.Used_ValueForDesignAirFlowVolume = 1; }

                }
                else
                {

                    // Volume check only: the target is the larger of the room sum and
                    // volume·0.3·1.3. A tie keeps Used at 1.
                    this.AddVentMinimalAirVolumeFlowRate_m3_h = Math.Max(this.InputSumDesignRoomVolumeFlowRate_m2_h, this.RoomVentilationVolume_m3 * 0.3 * 1.3);
                    if (this.RoomVentilationVolume_m3 * 0.3 * 1.3 > this.InputSumDesignRoomVolumeFlowRate_m2_h) { this.Used_ValueForDesignAirFlowVolume = 3; } else { this.Used_ValueForDesignAirFlowVolume = 1; }
                }

                // Rooms are rescaled only when the target exceeds the room sum. Otherwise the
                // entered flows stand.
                for (int i = 0; i <= this.VentilationRoom.Count - 1; i++)
                {
                    if (this.AddVentMinimalAirVolumeFlowRate_m3_h > this.InputSumDesignRoomVolumeFlowRate_m2_h)
                    {
                        // Quantity cancels out, so each flow is multiplied by target / summed
                        // design flow. Example: room supply 30, supply sum 120, target 150 gives
                        // 30·150/120 = 37.5. The between-rooms flow is scaled with the supply sum,
                        // not the exhaust sum.
                        this.VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h = this.VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h * this.VentilationRoom[i].Quantity / (this.InputSumDesignSupplyVolumeFlowRate_m3_h) * this.AddVentMinimalAirVolumeFlowRate_m3_h / this.VentilationRoom[i].Quantity;
                        this.VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h = this.VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h * this.VentilationRoom[i].Quantity / (this.InputSumDesignExhaustVolumeFlowRate_m3_h) * this.AddVentMinimalAirVolumeFlowRate_m3_h / this.VentilationRoom[i].Quantity;
                        this.VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h = this.VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h * this.VentilationRoom[i].Quantity / (this.InputSumDesignSupplyVolumeFlowRate_m3_h) * this.AddVentMinimalAirVolumeFlowRate_m3_h / this.VentilationRoom[i].Quantity;

                        // A zero design sum with a zero flow gives 0/0 = NaN, which is reset to 0
                        // here.
                        if (double.IsNaN(this.VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h)) { this.VentilationRoom[i].VolumeFlowRateSupplyAir_m3_h = 0; }
                        if (double.IsNaN(this.VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h)) { this.VentilationRoom[i].VolumeFlowRateExhaustAir_m3_h = 0; }
                        if (double.IsNaN(this.VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h)) { this.VentilationRoom[i].VolumeFLowRateBetweenRooms_m3_h = 0; }

                        // Recomputes the room's derived values from the rescaled flows. The unit
                        // sums below read the room's design and average fields.
                        this.VentilationRoom[i].calc_DesignAndAverageFlow();
                    }


                }
             
            }

            // Takes the room design sum from the block above, or the value left from a previous
            // run when that block was skipped.
            this.TotalExtractAirDemand_m3_h = this.InputSumDesignRoomVolumeFlowRate_m2_h;


            // Each unit's totals are rebuilt from zero from every room whose
            // Assigned_ID_Ventilation_Unit equals the unit's ID. Rooms with no matching unit add
            // to no total.
            for (int i = 0; i <= this.VentilationUnit.Count - 1; i++)
            {
                this.VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h = 0;
                this.VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h = 0;
                this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h = 0;
                this.VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h = 0;
                this.VentilationUnit[i].AverageVolumeFlowRateDuringOperation_m3_h = 0;
                this.VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h = 0;

                for (int j = 0; j <= this.VentilationRoom.Count - 1; j++)
                {
                    if (this.VentilationRoom[j].Assigned_ID_Ventilation_Unit == this.VentilationUnit[i].ID)
                    {
                        this.VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h = this.VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h + this.VentilationRoom[j].DesignVolumeFlowRateSupplyAir_m3_h;
                        this.VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h = this.VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h + this.VentilationRoom[j].DesignVolumeFlowRateExhaustAir_m3_h;
                        this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h = this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h + this.VentilationRoom[j].AverageVolumeFLowSupplyAir_m3_h;
                        this.VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h = this.VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h + this.VentilationRoom[j].AverageVolumeFlowExhaustAir_m3_h;
                        this.VentilationUnit[i].AverageVolumeFlowRateDuringOperation_m3_h = this.VentilationUnit[i].AverageVolumeFlowRateDuringOperation_m3_h + this.VentilationRoom[j].AverageVolumeFlowOperatingSupplyAir_m3_h;
                        // Starts equal to the operating-flow sum and is turned into a per-unit
                        // value by the division by Quantity below.
                        this.VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h = this.VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h + this.VentilationRoom[j].AverageVolumeFlowOperatingSupplyAir_m3_h;
                    }
                }
                // Design supply flow is split over the unit's Quantity. A Quantity of 0 gives an
                // infinite value, or NaN when the sum is also 0.
                this.VentilationUnit[i].DesignVolumeFlowRatePerUnit_m3_h = this.VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h / this.VentilationUnit[i].Quantity;
                this.VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h = this.VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h / this.VentilationUnit[i].Quantity;
                // Scales the subsoil heat exchanger efficiency by (ground − ambient)/(interior −
                // ambient). Example: ground 10, ambient 0, interior 20 halves it. Equal interior
                // and ambient temperatures with equal ground temperature give 0/0, and that NaN is
                // reset to 0.
                this.VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger = ((this.AverageGroundSurfaceTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC) / (this.InteriorTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC)) * this.VentilationUnit[i].SHX_Efficiency_SubsoilHeatExchanger;

                if (double.IsNaN(this.VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger)) { this.VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger = 0; }



            }

            // Each duct section sums, over its assigned unit entries, every unit whose ID matches.
            // If several units share an ID, each of them is counted.
            for (int i = 0; i <= this.VentilationDuctSection.Count - 1; i++)
            {
                this.VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h = 0;
                this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingPerUnit_m3_h = 0;
                this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h = 0;
                this.VentilationDuctSection[i].SumIndoorOperation = 0;
                this.VentilationDuctSection[i].SumOutdoorOperation = 0;
                for (int j = 0; j <= this.VentilationDuctSection[i].Assigned_ID_VentilationUnits.Count - 1; j++)
                {
                    for (int k = 0; k <= this.VentilationUnit.Count - 1; k++)
                    {

                        if (this.VentilationDuctSection[i].Assigned_ID_VentilationUnits[j].AssignedVentilationUnit == this.VentilationUnit[k].ID)
                        {
                            // The first two sums are per single unit. The InDuct sum multiplies
                            // the per-unit operating flow by the number of units entered for that
                            // assignment.
                            this.VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h = this.VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h + this.VentilationUnit[k].AverageVolumeFlowRateDuringOperation_m3_h / this.VentilationUnit[k].Quantity;
                            this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingPerUnit_m3_h = this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingPerUnit_m3_h + this.VentilationUnit[k].AverageVolumeFlowRateDuringOperationPerUnit_m3_h;
                            this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h = this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h + this.VentilationUnit[k].AverageVolumeFlowRateDuringOperation_m3_h / this.VentilationUnit[k].Quantity * this.VentilationDuctSection[i].Assigned_ID_VentilationUnits[j].CountOfAssignedVentilationUnit;
                            // Counts how many matched units are inside and how many are outside
                            // the thermal envelope. The comparison below uses these counts.
                            this.VentilationDuctSection[i].SumIndoorOperation = this.VentilationDuctSection[i].SumIndoorOperation + this.VentilationUnit[k].WithinThermalEnvelope;
                            this.VentilationDuctSection[i].SumOutdoorOperation = this.VentilationDuctSection[i].SumOutdoorOperation + this.VentilationUnit[k].NotInThermalEnvelope;
                        }
                    }
                }

            }

            for (int i = 0; i <= this.VentilationDuctSection.Count - 1; i++)
            {
                // Encodes four cases. Types 1 and 2 are for a majority of units inside the
                // envelope; types 3 and 4 are otherwise, including a tie. Odd types are for
                // DuctType 1 and even types for any other DuctType.
                if (this.VentilationDuctSection[i].SumIndoorOperation > this.VentilationDuctSection[i].SumOutdoorOperation)
                {
                    if (this.VentilationDuctSection[i].DuctType == 1) { this.VentilationDuctSection[i].StreamingAirType = 1; }
                    else { this.VentilationDuctSection[i].StreamingAirType = 2; }
                }
                else
                {
                    if (this.VentilationDuctSection[i].DuctType == 1) { this.VentilationDuctSection[i].StreamingAirType = 3; }
                    else { this.VentilationDuctSection[i].StreamingAirType = 4; }
                }

                // Air speed w in m/s from the per-unit operating flow. Round example: 360 m³/h in
                // a 200 mm duct gives 4·360/(0.04·π·3600) ≈ 3.18 m/s, and Re ≈ 3.18·0.2/1.384e-5 ≈
                // 45 970.
                if (this.VentilationDuctSection[i].DuctShape == 1)
                {
                    this.VentilationDuctSection[i].w = (4 * this.VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h) / (Math.Pow(this.VentilationDuctSection[i].RoundDuctDiameter_mm * 0.001, 2) * Math.PI * 3600);
                    this.VentilationDuctSection[i].Re = (this.VentilationDuctSection[i].w * this.VentilationDuctSection[i].RoundDuctDiameter_mm * 0.001) / 0.0000138400;
                }
                else
                {
                    // Rectangular ducts divide the flow by width·height in m². Re then uses the
                    // hydraulic diameter field rather than a width or height.
                    this.VentilationDuctSection[i].w = this.VentilationDuctSection[i].AverageVolumeFlowRateOperating_m3_h / (this.VentilationDuctSection[i].RectangularDuctWidth_mm * 0.001 * this.VentilationDuctSection[i].RectangularDuctHeight_mm * 0.001) / 3600;
                    this.VentilationDuctSection[i].Re = (this.VentilationDuctSection[i].w * this.VentilationDuctSection[i].DiameterRectangularHydraulic_mm * 0.001) / 0.0000138400;
                }

                // Nusselt number from Re by the power-law correlation 0.023·Re^0.8·0.71^0.4.
                this.VentilationDuctSection[i].Nusselt = 0.023 * Math.Pow(this.VentilationDuctSection[i].Re, 0.8) * Math.Pow(0.71, 0.4);

                // Types 3 and 4 use the difference between interior and unit-room temperature.
                // Types 1 and 2 use the difference between interior and average heating-period
                // ambient temperature. Both are taken as absolute values.
                if (this.VentilationDuctSection[i].StreamingAirType > 2) { this.VentilationDuctSection[i].DeltaT = Math.Abs(this.InteriorTemperature_degreeC - this.TermperatureVentilationUnitRoom_degreeC); }
                else { this.VentilationDuctSection[i].DeltaT = Math.Abs(this.InteriorTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC); }
              

                // Inner and outer diameters in metres. The outer one adds the insulation thickness
                // on both sides, which gives the log term of the cylindrical insulation resistance
                // below.
                this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m = this.VentilationDuctSection[i].UsedDiameter_mm / 1000;
                this.VentilationDuctSection[i].DuctOuterDiameter_m = (this.VentilationDuctSection[i].UsedDiameter_mm + 2 * this.VentilationDuctSection[i].InsulationThickness_mm) / 1000;

                // Inner surface heat transfer coefficient: Nusselt times a fixed factor, divided
                // by the inner diameter in metres.
                double Infiltration1 = (this.VentilationDuctSection[i].Nusselt * 24.915 * 0.001) / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001);
                double Infiltration2;
                // Starting outer surface coefficient, 5 for reflective ducts and 8 otherwise. The
                // loop below replaces it.
                if (this.VentilationDuctSection[i].IsReflective == 1) { Infiltration2 = 5; } else { Infiltration2 = 8; }
                double Infiltration3;
                // Infiltration3 first holds the line loss coefficient π / (inner + insulation +
                // outer resistances). It is then overwritten with the outer surface temperature
                // difference, ΔT minus the drop across the inner and insulation layers.
                if (this.Choice_Version >= 3)
                {
                    Infiltration3 = Math.PI / (1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m) + 1 / this.VentilationDuctSection[i].DuctOuterDiameter_m / Infiltration2);
                    Infiltration3 = this.VentilationDuctSection[i].DeltaT - (1 / Math.PI) * ((1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m))) * Infiltration3 * this.VentilationDuctSection[i].DeltaT;
                }
                else
                {
                    Infiltration3 = Math.PI / (1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m) + 1 / this.VentilationDuctSection[i].DuctOuterDiameter_m / Infiltration2);
                    Infiltration3 = this.VentilationDuctSection[i].DeltaT - (1 / Math.PI) * ((1.0 / 110.0) * Math.Log(1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m)) * Infiltration3 * this.VentilationDuctSection[i].DeltaT;
                }


                // Four fixed passes refine the outer coefficient from the surface temperature
                // difference raised to 0.333. Each pass recomputes the loss coefficient and the
                // surface difference from it. A negative surface difference makes Math.Pow return
                // NaN.
                for (int j = 0; j <= 3; j++)
                {
                    if (this.VentilationDuctSection[i].IsReflective == 1) { Infiltration2 = 0.48 + 1.62 * Math.Pow(Infiltration3, 0.333); } else { Infiltration2 = 4.08 + 1.62 * Math.Pow(Infiltration3, 0.333); }
                    if (this.Choice_Version >= 3)
                    {
                        Infiltration3 = Math.PI / (1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m) + 1 / this.VentilationDuctSection[i].DuctOuterDiameter_m / Infiltration2);
                        Infiltration3 = this.VentilationDuctSection[i].DeltaT - (1 / Math.PI) * ((1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m))) * Infiltration3 * this.VentilationDuctSection[i].DeltaT;
                    }
                    else
                    {
                        Infiltration3 = Math.PI / (1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m) + 1 / this.VentilationDuctSection[i].DuctOuterDiameter_m / Infiltration2);
                        Infiltration3 = this.VentilationDuctSection[i].DeltaT - (1 / Math.PI) * ((1.0 / 110.0) * Math.Log(1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m)) * Infiltration3 * this.VentilationDuctSection[i].DeltaT;
                    }
                }
                // Final outer coefficient, using the same reflective/non-reflective formula as the
                // loop, fed with the last surface difference.
                if (this.VentilationDuctSection[i].IsReflective == 1) { this.VentilationDuctSection[i].aSurface = 0.48 + 1.62 * Math.Pow(Infiltration3, 0.333); } else { this.VentilationDuctSection[i].aSurface = 4.08 + 1.62 * Math.Pow(Infiltration3, 0.333); }
                // Heat loss per metre of duct and per kelvin, from the three resistances in series
                // with the converged outer coefficient.
                this.VentilationDuctSection[i].PSIValueDuct = Math.PI / (1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m) + 1 / this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].aSurface);

                if (this.Choice_Version >= 3)
                {
                    this.VentilationDuctSection[i].SurfaceTemperatureDifference = this.VentilationDuctSection[i].DeltaT - (1 / Math.PI) * (1 / (this.VentilationDuctSection[i].UsedDiameter_mm * 0.001 * Infiltration1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m)) * this.VentilationDuctSection[i].PSIValueDuct * this.VentilationDuctSection[i].DeltaT;
                }
                else
                {
                    this.VentilationDuctSection[i].SurfaceTemperatureDifference = this.VentilationDuctSection[i].DeltaT - (1 / Math.PI) * ((1.0 / 110.0) * Math.Log(1) + (0.5 / this.VentilationDuctSection[i].ThermalConductivity_W_mK) * Math.Log(this.VentilationDuctSection[i].DuctOuterDiameter_m / this.VentilationDuctSection[i].DuctOuterDiameterWithoutInsulation_m)) * this.VentilationDuctSection[i].PSIValueDuct * this.VentilationDuctSection[i].DeltaT;

                }






                // DuctUndefValue1 is Quantity·Ψ·length. DuctUndefValue2 divides it by 0.33 times
                // the flow in all units on this section; the unit loop uses it as an exponent. A
                // zero flow with a zero loss gives 0/0, which is reset to 0.
                this.VentilationDuctSection[i].ConductanceDuct_W_mK = this.VentilationDuctSection[i].PSIValueDuct;
                this.VentilationDuctSection[i].DuctUndefValue1 = this.VentilationDuctSection[i].Quantity * this.VentilationDuctSection[i].ConductanceDuct_W_mK * this.VentilationDuctSection[i].LenghtOfDuct_m;
                this.VentilationDuctSection[i].DuctUndefValue2 = this.VentilationDuctSection[i].DuctUndefValue1 / (this.VentilationDuctSection[i].AverageVolumeFlowRateOperatingInDuct_m3_h * 0.33);


                if (double.IsNaN(this.VentilationDuctSection[i].DuctUndefValue1)) { this.VentilationDuctSection[i].DuctUndefValue1 = 0; }
                if (double.IsNaN(this.VentilationDuctSection[i].DuctUndefValue2)) { this.VentilationDuctSection[i].DuctUndefValue2 = 0; }
                

            }

            // Second duct pass: it estimates air drawn into the duct by buoyancy from the
            // temperature difference between the air inside and the duct's surroundings.
            for (int i = 0; i <= this.VentilationDuctSection.Count - 1; i++)
            {
                // Types 1 and 2 take ambient as the duct temperature and the interior as the room.
                // Types 3 and 4 take the interior as the duct temperature and the unit room as the
                // room. The ±4 K offset only seeds the iteration.
                if (this.VentilationDuctSection[i].StreamingAirType <= 2)
                {
                    this.VentilationDuctSection[i].TemperatureDuct = this.AverageAmbientTemperatureHeating_degreeC;
                     this.VentilationDuctSection[i].TemperatureRoom = this.InteriorTemperature_degreeC;
                    this.VentilationDuctSection[i].TemperatureAu = this.VentilationDuctSection[i].TemperatureDuct + 4;
                }
                else
                {
                    this.VentilationDuctSection[i].TemperatureDuct = this.InteriorTemperature_degreeC;
                    this.VentilationDuctSection[i].TemperatureRoom = this.TermperatureVentilationUnitRoom_degreeC;
                     this.VentilationDuctSection[i].TemperatureAu = this.VentilationDuctSection[i].TemperatureDuct - 4;
                }


                // The height difference is the duct diameter or height in metres plus a shared
                // extra height. The cross-section uses the radius (diameter/2000 in metres) for
                // round ducts and height·width for rectangular ones.
                if (this.VentilationDuctSection[i].DuctShape == 1)
                {
                    this.VentilationDuctSection[i].HeightDifferenceTherm_m = this.VentilationDuctSection[i].RoundDuctDiameter_mm / 1000 + this.AdditionalVentilationHeightDifferencedh_m;
                    this.VentilationDuctSection[i].DuctCrossSectionalArea_m2 = Math.Pow(this.VentilationDuctSection[i].RoundDuctDiameter_mm / 2000, 2) * Math.PI;
                }
                else
                {
                    this.VentilationDuctSection[i].HeightDifferenceTherm_m = this.VentilationDuctSection[i].RectangularDuctHeight_mm / 1000 + this.AdditionalVentilationHeightDifferencedh_m;
                    this.VentilationDuctSection[i].DuctCrossSectionalArea_m2 = ((this.VentilationDuctSection[i].RectangularDuctHeight_mm / 1000) * (this.VentilationDuctSection[i].RectangularDuctWidth_mm / 1000));
                }
                // Flow in m³/h = ⅓·coefficient·area·sqrt(g·h·|ΔT|/Tavg)·3600. Example: coefficient
                // 1, area 0.0314 m², g 9.81, h 0.2 m, ΔT 4 K, Tavg 290 K gives about 0.00547 m³/s,
                // about 19.7 m³/h.
                this.VentilationDuctSection[i].Infiltration_m3_h = 1.0 / 3.0 * this.AdditionalVentilationAerodynamicCoefficient * this.VentilationDuctSection[i].DuctCrossSectionalArea_m2 * Math.Sqrt(this.AdditionalVentilationEarthAcceleration_m_s2 * this.VentilationDuctSection[i].HeightDifferenceTherm_m * Math.Abs(this.VentilationDuctSection[i].TemperatureAu - this.VentilationDuctSection[i].TemperatureDuct) / this.AdditionalVentilationAverageTemperature_K) * 3600;
             
                // Nine fixed passes: the air temperature relaxes exponentially from the duct
                // temperature toward the room temperature, with an exponent of DuctUndefValue2
                // over 0.33·flow. The flow is then recomputed from the new difference.
                for (int j = 0; j <= 8; j++)
                {
                    this.VentilationDuctSection[i].TemperatureAu = this.VentilationDuctSection[i].TemperatureRoom + (this.VentilationDuctSection[i].TemperatureDuct - this.VentilationDuctSection[i].TemperatureRoom) * Math.Exp(-1 * this.VentilationDuctSection[i].DuctUndefValue2 / (0.33 * this.VentilationDuctSection[i].Infiltration_m3_h));
                    this.VentilationDuctSection[i].Infiltration_m3_h = 1.0 / 3.0 * this.AdditionalVentilationAerodynamicCoefficient * this.VentilationDuctSection[i].DuctCrossSectionalArea_m2 * Math.Sqrt(this.AdditionalVentilationEarthAcceleration_m_s2 * this.VentilationDuctSection[i].HeightDifferenceTherm_m * Math.Abs(this.VentilationDuctSection[i].TemperatureAu - this.VentilationDuctSection[i].TemperatureDuct) / this.AdditionalVentilationAverageTemperature_K) * 3600;
                }
            
                // 0.33·flow·|ΔT| is scaled by HeatingDays·0.024, because days·24 h / 1000 turns
                // the result into kWh per year.
                this.VentilationDuctSection[i].InfiltrationHeatLoss_kWh_a = 0.33 * this.VentilationDuctSection[i].Infiltration_m3_h * Math.Abs(this.VentilationDuctSection[i].TemperatureAu - this.VentilationDuctSection[i].TemperatureDuct) * this.HeatingDays * 0.024;
            }



            // Building totals are reset here and accumulated across units below.
            // AddVentDesignAirFlowRate_m3_h is not reset but is set in every branch further down.
            this.InfiltrationHeatLossAddVentUnits_kWh_a = 0;
            this.SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a = 0;
            this.AddVentDesignVolumeFlowRate_SupplyAir_m3_h = 0;
            this.AddVentDesignVolumeFlowRate_ExhaustAir_m3_h = 0;
            this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h = 0;
            this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h = 0;
            this.AddVentDesignAirChangeRate_1_h = 0;

            for (int i = 0; i <= this.VentilationUnit.Count - 1; i++)
            {
                // Frost-protection factor: 0.8 whenever the effective subsoil heat exchanger
                // efficiency is non-zero. Otherwise it is 0.97 if frost protection is required and
                // 1 if not.
                if (this.VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger == 0)
                {
                    if (this.VentilationUnit[i].Check_FrostProtectionRequired == 1) { this.VentilationUnit[i].ReductionFactor_FrostProtection = 0.97; } else { this.VentilationUnit[i].ReductionFactor_FrostProtection = 1; }
                }
                else { this.VentilationUnit[i].ReductionFactor_FrostProtection = 0.8; }
                this.VentilationUnit[i].DuctCoefficient1 = 0;
                this.VentilationUnit[i].DuctCoefficient2 = 0;
                this.VentilationUnit[i].DuctCoefficient3 = 0;
                this.VentilationUnit[i].ConductanceMultipliedByLength = 0;

                // Matches the unit's ID against every duct section's assignment list.
                // DuctCoefficient1 and DuctCoefficient3 receive the same supply-side sum, and
                // DuctCoefficient2 the exhaust-side sum. The sums are weighted by the number of
                // assigned units, while the conductance-length sum is not.
                for (int j = 0; j <= this.VentilationDuctSection.Count - 1; j++)
                {
                    for (int k = 0; k <= this.VentilationDuctSection[j].Assigned_ID_VentilationUnits.Count - 1; k++)
                    {
                        if (this.VentilationUnit[i].ID == this.VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].AssignedVentilationUnit)
                        {
                            this.VentilationUnit[i].DuctCoefficient1 = this.VentilationUnit[i].DuctCoefficient1 + this.VentilationDuctSection[j].AmbientOrSupplyAirDuct * this.VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].CountOfAssignedVentilationUnit * this.VentilationDuctSection[j].DuctUndefValue2;
                            this.VentilationUnit[i].DuctCoefficient2 = this.VentilationUnit[i].DuctCoefficient2 + this.VentilationDuctSection[j].ExhaustOrExtractAirDuct * this.VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].CountOfAssignedVentilationUnit * this.VentilationDuctSection[j].DuctUndefValue2;
                            this.VentilationUnit[i].DuctCoefficient3 = this.VentilationUnit[i].DuctCoefficient3 + this.VentilationDuctSection[j].AmbientOrSupplyAirDuct * this.VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].CountOfAssignedVentilationUnit * this.VentilationDuctSection[j].DuctUndefValue2;
                            this.VentilationUnit[i].ConductanceMultipliedByLength = this.VentilationUnit[i].ConductanceMultipliedByLength + this.VentilationDuctSection[j].AmbientOrSupplyAirDuct * this.VentilationDuctSection[j].DuctUndefValue1;
                        }
                    }
                }


                // From version 3, the sums become exponential factors, with DuctCoefficient1 also
                // scaled by the frost factor. Exhaust temperature Ab relaxes from interior toward
                // unit-room temperature, Zu applies heat recovery against ambient, and ZuStar
                // relaxes that result toward the unit-room temperature.
                if (this.Choice_Version >= 3)
                {
                    this.VentilationUnit[i].DuctCoefficient1 = Math.Exp(-1 * this.VentilationUnit[i].DuctCoefficient1 * this.VentilationUnit[i].ReductionFactor_FrostProtection);
                    this.VentilationUnit[i].DuctCoefficient2 = Math.Exp(-1 * this.VentilationUnit[i].DuctCoefficient2);
                    this.VentilationUnit[i].DuctCoefficient3 = Math.Exp(-1 * this.VentilationUnit[i].DuctCoefficient3);
                    this.VentilationUnit[i].ExteriorLocationTemperatureAb = this.TermperatureVentilationUnitRoom_degreeC + (this.InteriorTemperature_degreeC - this.TermperatureVentilationUnitRoom_degreeC) * this.VentilationUnit[i].DuctCoefficient2;
                    this.VentilationUnit[i].ExteriorLocationTemperatureZu = this.VentilationUnit[i].HeatRecoveryEfficiency * (this.VentilationUnit[i].ExteriorLocationTemperatureAb - this.AverageAmbientTemperatureHeating_degreeC) + this.AverageAmbientTemperatureHeating_degreeC;
                    this.VentilationUnit[i].ExteriorLocationTemperatureZuStar = this.TermperatureVentilationUnitRoom_degreeC + (this.VentilationUnit[i].HeatRecoveryEfficiency * (this.TermperatureVentilationUnitRoom_degreeC + (this.InteriorTemperature_degreeC - this.TermperatureVentilationUnitRoom_degreeC) * this.VentilationUnit[i].DuctCoefficient2 - this.AverageAmbientTemperatureHeating_degreeC) + this.AverageAmbientTemperatureHeating_degreeC - this.TermperatureVentilationUnitRoom_degreeC) * this.VentilationUnit[i].DuctCoefficient3;
                    
                }
                else
                {
                    this.VentilationUnit[i].ExteriorLocationTemperatureAb = this.InteriorTemperature_degreeC - this.VentilationUnit[i].DuctCoefficient2 * (this.InteriorTemperature_degreeC - this.TermperatureVentilationUnitRoom_degreeC);
                    this.VentilationUnit[i].ExteriorLocationTemperatureZu = this.VentilationUnit[i].HeatRecoveryEfficiency * (this.VentilationUnit[i].ExteriorLocationTemperatureAb - this.AverageAmbientTemperatureHeating_degreeC) + this.AverageAmbientTemperatureHeating_degreeC;
                    this.VentilationUnit[i].ExteriorLocationTemperatureZuStar = this.VentilationUnit[i].ExteriorLocationTemperatureZu - this.VentilationUnit[i].DuctCoefficient3 * (this.VentilationUnit[i].ExteriorLocationTemperatureZu - this.TermperatureVentilationUnitRoom_degreeC);

                }



                // Share of time below design flow: 1 − average/design. Example: design 200,
                // average 150 gives 0.25. With no average supply flow, the share is 1.
                if (this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h > 0) { this.VentilationUnit[i].TimePart = 1 - this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h / this.VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h; }
                else { this.VentilationUnit[i].TimePart = 1; }


                // Infiltration losses of all matching duct sections, times the number of units
                // entered for each, scaled by the time share and then divided by the treated floor
                // area.
                this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a = 0;
                for (int j = 0; j <= this.VentilationDuctSection.Count - 1; j++)
                {
                    for (int k = 0; k <= this.VentilationDuctSection[j].Assigned_ID_VentilationUnits.Count - 1; k++)
                    {
                        if (this.VentilationUnit[i].ID == this.VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].AssignedVentilationUnit)
                        {
                            this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a = this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a + this.VentilationDuctSection[j].Assigned_ID_VentilationUnits[k].CountOfAssignedVentilationUnit * this.VentilationDuctSection[j].InfiltrationHeatLoss_kWh_a;
                        }
                    }
                }
                
                this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a = this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a * this.VentilationUnit[i].TimePart;
                this.VentilationUnit[i].SpecificInfiltrationHeatLoss_kwh_m2a = this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a / this.TreatedFloorArea_m2;
                // Adds the unit results to the building totals. Losses and flow rates are summed,
                // with no weighting.
                this.InfiltrationHeatLossAddVentUnits_kWh_a = this.InfiltrationHeatLossAddVentUnits_kWh_a + this.VentilationUnit[i].InfiltrationHeatLoss_kWh_a;
                this.SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a = this.SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a + this.VentilationUnit[i].SpecificInfiltrationHeatLoss_kwh_m2a;
                this.AddVentDesignVolumeFlowRate_SupplyAir_m3_h = this.AddVentDesignVolumeFlowRate_SupplyAir_m3_h + this.VentilationUnit[i].DesignVolumeFlowRateSupplyAirPerYear_m3_h;
                this.AddVentDesignVolumeFlowRate_ExhaustAir_m3_h = this.AddVentDesignVolumeFlowRate_ExhaustAir_m3_h + this.VentilationUnit[i].DesignVolumeFlowRateExhaustAirPerYear_m3_h;
                this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h = this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h + this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h;
                this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h = this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h + this.VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h;
            }

            if (double.IsNaN(this.InfiltrationHeatLossAddVentUnits_kWh_a)) { this.InfiltrationHeatLossAddVentUnits_kWh_a = 0; }
            if (double.IsNaN(this.SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a)) { this.SpecificInfiltrationHeatLossAddVentUnits_kWh_m2a = 0; }

            // The air change rate and flow use average exhaust flow for system type 2 and average
            // supply flow for type 1. Each needs a positive flow and a positive, non-NaN room
            // volume; otherwise both are set to 0.
            if ((this.RoomVentilationVolume_m3 > 0) && !double.IsNaN(this.RoomVentilationVolume_m3))
            {
                if ((this.Check_TypeOfVentilationSystem_PureExtractAir == 2) && (this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h > 0))
                {
                    this.AddVentDesignAirChangeRate_1_h = this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h / this.RoomVentilationVolume_m3;
                    this.AddVentDesignAirFlowRate_m3_h = this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h;
                }
                else if ((this.Check_TypeOfVentilationSystem_PureExtractAir == 1) && (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0))
                {
                    this.AddVentDesignAirChangeRate_1_h = this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h / this.RoomVentilationVolume_m3;
                    this.AddVentDesignAirFlowRate_m3_h = this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h;
                }
                else
                {
                    this.AddVentDesignAirChangeRate_1_h = 0;
                    this.AddVentDesignAirFlowRate_m3_h = 0;
                }
            }
            else
            {
                this.AddVentDesignAirChangeRate_1_h = 0;
                this.AddVentDesignAirFlowRate_m3_h = 0;
            }



            this.AddVentHeatRecoveryEfficiency = 0;
            this.AddVentEffectiveHeatRecoveryEfficiency = 0;
            this.AddVentEffectiveSHXEfficiency = 0;
            this.AddVentElectricEfficiency_Wh_m3 = 0;
            for (int i = 0; i <= this.VentilationUnit.Count - 1; i++)
            {
                // Electric efficiency divided by 0.33.
                this.VentilationUnit[i].Pel = this.VentilationUnit[i].ElectricEfficiency_Wh_m3 / 0.33;
                // Units inside the envelope use the duct factors directly. Units outside use the
                // supply temperature after the ducts, (ZuStar − ambient)/(interior − ambient).
                // Every branch clamps the result to the range 0 to 1.
                if (this.VentilationUnit[i].WithinThermalEnvelope == 1)
                {
                    if (this.Choice_Version >= 3) { this.VentilationUnit[i].EffectiveHeatRecoveryEfficiency = Math.Max(0, Math.Min(1, this.VentilationUnit[i].HeatRecoveryEfficiency * this.VentilationUnit[i].DuctCoefficient1 * this.VentilationUnit[i].DuctCoefficient2 + ((this.VentilationUnit[i].Pel / (this.InteriorTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC)) * (1 - this.VentilationUnit[i].DuctCoefficient2)))); }
                    else { this.VentilationUnit[i].EffectiveHeatRecoveryEfficiency = Math.Max(0, Math.Min(1, -1 * this.VentilationUnit[i].DuctCoefficient2 * this.VentilationUnit[i].ReductionFactor_FrostProtection + this.VentilationUnit[i].HeatRecoveryEfficiency * (1 - this.VentilationUnit[i].ReductionFactor_FrostProtection * this.VentilationUnit[i].DuctCoefficient3))); }
                }
                else
                {
                    this.VentilationUnit[i].EffectiveHeatRecoveryEfficiency = Math.Max(0, Math.Min(1, (this.VentilationUnit[i].ExteriorLocationTemperatureZuStar - this.AverageAmbientTemperatureHeating_degreeC) / (this.InteriorTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC)));

                }

                // A unit with neither average supply nor average exhaust flow gets an effective
                // efficiency of 0.
                if ((this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h <= 0) && (this.VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h <= 0)) { this.VentilationUnit[i].EffectiveHeatRecoveryEfficiency = 0; }

                // The building efficiencies are supply-flow-weighted averages, accumulated here
                // and divided by the total average supply flow after the loop. Example: 100 m³/h
                // at 0.8 and 50 m³/h at 0.5 give (80+25)/150 = 0.7.
                if ((this.Check_TypeOfVentilationSystem_PureExtractAir == 1) && (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)) { this.AddVentEffectiveHeatRecoveryEfficiency = this.AddVentEffectiveHeatRecoveryEfficiency + this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h * this.VentilationUnit[i].EffectiveHeatRecoveryEfficiency; }

                if (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0) { this.AddVentHeatRecoveryEfficiency = this.AddVentHeatRecoveryEfficiency + this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h * this.VentilationUnit[i].HeatRecoveryEfficiency; }
                // Electric efficiency is weighted by supply flow. If there is no average supply at
                // all and the system is not type 1, it is weighted by exhaust flow instead.
                if (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0) { this.AddVentElectricEfficiency_Wh_m3 = this.AddVentElectricEfficiency_Wh_m3 + this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h * this.VentilationUnit[i].ElectricEfficiency_Wh_m3; }
                else if ((this.Check_TypeOfVentilationSystem_PureExtractAir != 1) && (this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h > 0)) { this.AddVentElectricEfficiency_Wh_m3 = this.AddVentElectricEfficiency_Wh_m3 + this.VentilationUnit[i].AverageVolumeFlowRateExhaustAirPerYear_m3_h * this.VentilationUnit[i].ElectricEfficiency_Wh_m3; }

                if (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0) { this.AddVentEffectiveSHXEfficiency = this.AddVentEffectiveSHXEfficiency + this.VentilationUnit[i].AverageVolumeFlowRateSupplyAirPerYear_m3_h * this.VentilationUnit[i].Effective_SHX_Efficiency_SubsoilHeatExchanger; }
            }


            if ((this.Check_TypeOfVentilationSystem_PureExtractAir == 1) && (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0)) { this.AddVentEffectiveHeatRecoveryEfficiency = this.AddVentEffectiveHeatRecoveryEfficiency / this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h; }

            if (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0) { this.AddVentHeatRecoveryEfficiency = this.AddVentHeatRecoveryEfficiency / this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h; }
            if (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0) { this.AddVentElectricEfficiency_Wh_m3 = this.AddVentElectricEfficiency_Wh_m3 / this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h; }
            else if ((this.Check_TypeOfVentilationSystem_PureExtractAir != 1) && (this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h > 0)) { this.AddVentElectricEfficiency_Wh_m3 = this.AddVentElectricEfficiency_Wh_m3 / this.AddVentAverageVolumeFlowRate_ExhaustAir_PerYear_m3_h; }

            if (this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h > 0) { this.AddVentEffectiveSHXEfficiency = this.AddVentEffectiveSHXEfficiency / this.AddVentAverageVolumeFlowRate_SupplyAir_PerYear_m3_h; }
            else { this.AddVentEffectiveSHXEfficiency = 0; } 
            
            // Multiplies by the inverse of the temperature ratio applied per unit earlier. With
            // the halving example above, a weighted effective 0.4 becomes 0.8.
            this.AddVentSHXEfficiency = ((this.InteriorTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC) / (this.AverageGroundSurfaceTemperature_degreeC - this.AverageAmbientTemperatureHeating_degreeC)) * this.AddVentEffectiveSHXEfficiency;

            // Any NaN left by zero denominators in the averages or the temperature ratio is reset
            // to 0.
            if (double.IsNaN(this.AddVentHeatRecoveryEfficiency)) { this.AddVentHeatRecoveryEfficiency = 0; }
            if (double.IsNaN(this.AddVentEffectiveHeatRecoveryEfficiency)) { this.AddVentEffectiveHeatRecoveryEfficiency = 0; }
            if (double.IsNaN(this.AddVentElectricEfficiency_Wh_m3)) { this.AddVentElectricEfficiency_Wh_m3 = 0; }
            if (double.IsNaN(this.AddVentSHXEfficiency)) { this.AddVentSHXEfficiency = 0; }
            if (double.IsNaN(this.AddVentEffectiveSHXEfficiency)) { this.AddVentEffectiveSHXEfficiency = 0; }

        }










    }
}
