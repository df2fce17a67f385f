using System;

namespace passive
{
    public partial class c_passive
    {
        public void add_persons(int ID_RoomCategory_, int Choice_ActivityOfPersons_, double NumberOfOccupants_, double FloorAreaOfUtilisationZone_)
        {
            persons.Add(new c_Persons(ID_RoomCategory_, Choice_ActivityOfPersons_, NumberOfOccupants_, FloorAreaOfUtilisationZone_));
        }



        //THIS IS DONE FOR THE MONTHLY SHADING CALC CASE:
        void calc_heatingload()
        {
            double[] m_TempDiff_Gound_1_2_K = new double[2];
            double[] mehrung2 = new double[2];

            DesignTemperature_WeatherCondition1_degreeC = HeatingLoad_AmbientTemperature_degreeC[0];
            DesignTemperature_WeatherCondition2_degreeC = HeatingLoad_AmbientTemperature_degreeC[1];

            DesignGroundTemperature_degreeC = HeatingLoad_GroundTemperature;

            //interior to exterior temperature difference
            TempDiff_1_Ambient_K = InteriorTemperature_degreeC - DesignTemperature_WeatherCondition1_degreeC;
            //interior to ground temperature difference
            TempDiff_1_Ground_K = InteriorTemperature_degreeC - DesignGroundTemperature_degreeC;

            //interior to exterior temperature difference
            TempDiff_2_Ambient_K = InteriorTemperature_degreeC - DesignTemperature_WeatherCondition2_degreeC;
            //interior to ground temperature difference
            TempDiff_2_Ground_K = InteriorTemperature_degreeC - DesignGroundTemperature_degreeC;


            DesignTemperature_WeatherCondition_1_2_degreeC[0] = DesignTemperature_WeatherCondition1_degreeC;
            DesignTemperature_WeatherCondition_1_2_degreeC[1] = DesignTemperature_WeatherCondition2_degreeC;

            TempDiff_Ambient_1_2_K[0] = TempDiff_1_Ambient_K;
            TempDiff_Ambient_1_2_K[1] = TempDiff_2_Ambient_K;

            TempDiff_Gound_1_2_K[0] = TempDiff_1_Ground_K;
            TempDiff_Gound_1_2_K[1] = TempDiff_2_Ground_K;

            // Entries 12 and 13 of the monthly radiation arrays hold the two heating load weather
            // conditions, after the twelve months 0 to 11. Entry 12 goes with weather condition 1
            // and entry 13 with weather condition 2.
            RadiationNorth_Heating_1_2_W_m2[0] = RadiationNorthMonthly[12];
            RadiationEast_Heating_1_2_W_m2[0] = RadiationEastMonthly[12];
            RadiationSouth_Heating_1_2_W_m2[0] = RadiationSouthMonthly[12];
            RadiationWest_Heating_1_2_W_m2[0] = RadiationWestMonthly[12];
            RadiationHorizontal_Heating_1_2_W_m2[0] = RadiationHorizontalMonthly[12];

            RadiationNorth_Heating_1_2_W_m2[1] = RadiationNorthMonthly[13];
            RadiationEast_Heating_1_2_W_m2[1] = RadiationEastMonthly[13];
            RadiationSouth_Heating_1_2_W_m2[1] = RadiationSouthMonthly[13];
            RadiationWest_Heating_1_2_W_m2[1] = RadiationWestMonthly[13];
            RadiationHorizontal_Heating_1_2_W_m2[1] = RadiationHorizontalMonthly[13];

            for (int z = 0; z < 2; z++)
            {

                TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W[z] = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * TempDiff_Ambient_1_2_K[z];
                TransmissionHeatLosses_ExteriorWall_Ground_Heating_W[z] = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * TempDiff_Gound_1_2_K[z];
                TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W[z] = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * TempDiff_Ambient_1_2_K[z];
                TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W[z] = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * TempDiff_Gound_1_2_K[z];

                //Temp Zone allocation for additional heat transmission with option "A" towards ambient and "B" towards ground
                if (AreaGroupExtention1_TempZone_m2 == "A")
                {
                    m_TempDiff_Gound_1_2_K[z] = TempDiff_Ambient_1_2_K[z];

                }
                else
                {
                    m_TempDiff_Gound_1_2_K[z] = TempDiff_Gound_1_2_K[z];
                }

                if (AreaGroupExtention2_TempZone_m2 == "A")
                {
                    mehrung2[z] = TempDiff_Ambient_1_2_K[z];

                }
                else
                {
                    mehrung2[z] = TempDiff_Gound_1_2_K[z];
                }

                //Additional transmission losses due to aggregated construction parts have been introduced with Building balancing 3.0xxx version
                //These reocurring construction parts are typically outside window areas (including switch boxes, cable installations, pipes etc.)

                TransmissionHeatLosses_Additional_1_Heating_W[z] = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * m_TempDiff_Gound_1_2_K[z];
                TransmissionHeatLosses_Additional_2_Heating_W[z] = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * mehrung2[z];

                //part 3 is set towards ambient after new DIN V 18599:2016 and all reduction coefficients have been fixed with the old choice set which are according to the new 
                //standard close to calculations with 0.462, see part 10
                TransmissionHeatLosses_Additional_3_Heating_W[z] = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3 * TempDiff_Ambient_1_2_K[z];


                // Window losses are rescaled from the annual value to a design condition: kWh/a
                // divided by heating degree hours (kKh) gives W/K. For example, 2000 kWh/a over 80
                // kKh is 25 W/K, and at a 30 K difference that is 750 W. If HeatingDegreeHours is
                // zero, the result is infinite or NaN.
                TransmissionHeatLosses_Windows_Heating_W[z] = TransmissionLossesWindowsTotal_kWh_a / HeatingDegreeHours * TempDiff_Ambient_1_2_K[z];
                TransmissionHeatLosses_ExteriorDoor_Heating_W[z] = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * TempDiff_Ambient_1_2_K[z];
                TransmissionHeatLosses_TB_Exterior_Heating_W[z] = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * TempDiff_Ambient_1_2_K[z];
                TransmissionHeatLosses_TB_Perimeter_Heating_W[z] = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * TempDiff_Gound_1_2_K[z];
                TransmissionHeatLosses_TB_Ground_Heating_W[z] = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * TempDiff_Gound_1_2_K[z];


                //This equates a room temperature reduction for all rooms neighboring a certain room with an personalized area setting of 3 (according to employed Standard TB 105)
                TransmissionHeatLosses_Wall_Neigbour_Heating_W[z] = AreaWallToNeighbour_m2 * AverageU_Value_WallToNeighbour_W_m2K * (3 + (InteriorTemperature_degreeC - 20));
                TransmissionHeatLosses_Total_Heating_W[z] = TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W[z] + TransmissionHeatLosses_ExteriorWall_Ground_Heating_W[z] + TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W[z] + TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W[z] + TransmissionHeatLosses_Windows_Heating_W[z] + TransmissionHeatLosses_ExteriorDoor_Heating_W[z] + TransmissionHeatLosses_TB_Exterior_Heating_W[z] + TransmissionHeatLosses_TB_Perimeter_Heating_W[z] + TransmissionHeatLosses_TB_Ground_Heating_W[z] + TransmissionHeatLosses_Wall_Neigbour_Heating_W[z] + TransmissionHeatLosses_Additional_1_Heating_W[z] + TransmissionHeatLosses_Additional_2_Heating_W[z] + TransmissionHeatLosses_Additional_3_Heating_W[z];

                //In order to calculate the heat load even if space heating doesnt account for ventilation heat losses this is done here
                EfficiencySHX_Heating[z] = SHXEfficiency * (AverageGroundSurfaceTemperature_degreeC - DesignTemperature_WeatherCondition_1_2_degreeC[z]) / (InteriorTemperature_degreeC - DesignTemperature_WeatherCondition_1_2_degreeC[z]);
                // Heat recovery and the ground heat exchanger act in series, so only the share
                // that passes both is lost. For example, 1 - (1 - 0.75) * (1 - 0.48) = 0.87.
                Omega_SHX_1_2[z] = 1 - (1 - EffectiveHeatRecoveryEfficiency) * (1 - EfficiencySHX_Heating[z]);
                EnergeticallyEffectiveAirExchange_1_2_Heating_1_h[z] = AverageAirChangeRate_1_h * (1 - Omega_SHX_1_2[z]) + InfiltrationAirChangeRate_HeatingLoad_1_h;
                VentilationHeatLosses_Heating_W[z] = RoomVentilationVolume_m3 * EnergeticallyEffectiveAirExchange_1_2_Heating_1_h[z] * c_Wert_Luft * TempDiff_Ambient_1_2_K[z];

                TotalHeatLoss_Heating_W[z] = TransmissionHeatLosses_Total_Heating_W[z] + VentilationHeatLosses_Heating_W[z];

                //facor SolarRadiation_Window_North-West is set to 1 while monthly shading is not used
                //by setting this factor to 1 no influence on solar gains is recognized
                if (!usemonthlyshading)
                {
                    SolarHeatLoadNorth_Heating_W[z] = ReductionFactorSolarRadiation_Window_North * G_ValueWindowNorth * WindowAreaNorth_m2 * RadiationNorth_Heating_1_2_W_m2[z];
                    SolarHeatLoadEast_Heating_W[z] = ReductionFactorSolarRadiation_Window_East * G_ValueWindowEast * WindowAreaEast_m2 * RadiationEast_Heating_1_2_W_m2[z];
                    SolarHeatLoadSouth_Heating_W[z] = ReductionFactorSolarRadiation_Window_South * G_ValueWindowSouth * WindowAreaSouth_m2 * RadiationSouth_Heating_1_2_W_m2[z];
                    SolarHeatLoadWest_Heating_W[z] = ReductionFactorSolarRadiation_Window_West * G_ValueWindowWest * WindowAreaWest_m2 * RadiationWest_Heating_1_2_W_m2[z];
                    SolarHeatLoadHorizontal_Heating_W[z] = ReductionFactorSolarRadiation_Window_Horizontal * G_ValueWindowHorizontal * WindowAreaHorizontal_m2 * RadiationHorizontal_Heating_1_2_W_m2[z];
                }
                else
                {
                    SolarHeatLoadNorth_Heating_W[z] = 0.0;
                    SolarHeatLoadEast_Heating_W[z] = 0.0;
                    SolarHeatLoadSouth_Heating_W[z] = 0.0;
                    SolarHeatLoadWest_Heating_W[z] = 0.0;
                    SolarHeatLoadHorizontal_Heating_W[z] = 0.0;

                    // With monthly shading, each window adds its own gain by orientation code: 1
                    // north, 2 east, 4 south, 3 west, 0 horizontal. A window with any other code
                    // adds nothing to any direction.
                    for (int u = 0; u < window.Count; u++)
                    {
                        if (window[u].Orientation == 1)
                        {
                            SolarHeatLoadNorth_Heating_W[z] +=
                                window[u].heatingshadingvalues[12 + z] *
                                window[u].heatingshadingvaluesUserDefined[12 + z] *
                                DirtWindowKonstant *
                                NonPerpendicularIncidentRadiation *
                                window[u].G_Value_prependicular *
                                window[u].GlazingArea_m2 *
                                RadiationNorth_Heating_1_2_W_m2[z] *
                                window[u].AdditionalShadingReductionFactor;
                        }
                        if (window[u].Orientation == 2)
                        {
                            SolarHeatLoadEast_Heating_W[z] +=
                                window[u].heatingshadingvalues[12 + z] *
                                window[u].heatingshadingvaluesUserDefined[12 + z] *
                                DirtWindowKonstant *
                                NonPerpendicularIncidentRadiation *
                                window[u].G_Value_prependicular *
                                window[u].GlazingArea_m2 *
                                RadiationEast_Heating_1_2_W_m2[z] *
                                window[u].AdditionalShadingReductionFactor;
                        }
                        if (window[u].Orientation == 4)
                        {
                            SolarHeatLoadSouth_Heating_W[z] +=
                                window[u].heatingshadingvalues[12 + z] *
                                window[u].heatingshadingvaluesUserDefined[12 + z] *
                                DirtWindowKonstant *
                                NonPerpendicularIncidentRadiation *
                                window[u].G_Value_prependicular *
                                window[u].GlazingArea_m2 *
                                RadiationSouth_Heating_1_2_W_m2[z] *
                                window[u].AdditionalShadingReductionFactor;
                        }
                        if (window[u].Orientation == 3)
                        {
                            SolarHeatLoadWest_Heating_W[z] +=
                                window[u].heatingshadingvalues[12 + z] *
                                window[u].heatingshadingvaluesUserDefined[12 + z] *
                                DirtWindowKonstant *
                                NonPerpendicularIncidentRadiation *
                                window[u].G_Value_prependicular *
                                window[u].GlazingArea_m2 *
                                RadiationWest_Heating_1_2_W_m2[z] *
                                window[u].AdditionalShadingReductionFactor;
                        }
                        if (window[u].Orientation == 0)
                        {
                            SolarHeatLoadHorizontal_Heating_W[z] +=
                                window[u].heatingshadingvalues[12 + z] *
                                window[u].heatingshadingvaluesUserDefined[12 + z] *
                                DirtWindowKonstant *
                                NonPerpendicularIncidentRadiation *
                                window[u].G_Value_prependicular *
                                window[u].GlazingArea_m2 *
                                RadiationHorizontal_Heating_1_2_W_m2[z] *
                                window[u].AdditionalShadingReductionFactor;
                        }

                    }
                }

                SolarHeatLoad_Heating_W[z] = SolarHeatLoadNorth_Heating_W[z] + SolarHeatLoadEast_Heating_W[z] + SolarHeatLoadSouth_Heating_W[z] + SolarHeatLoadWest_Heating_W[z] + SolarHeatLoadHorizontal_Heating_W[z];

                // The internal load does not depend on z, so it holds the same value for both
                // weather conditions.
                InternalHeatLoad_Heating_W = SpecificInternalPower_Heating_W_m2 * TreatedFloorArea_m2;

                //check out if sunshine should be taken into account for heating - otherwise the building could be overheated in winter
                //this method has been introduced as long as shading methods are unknown
                HeatGains_Heating_W[z] = SolarHeatLoad_Heating_W[z] + InternalHeatLoad_Heating_W;

                // This can turn negative when gains exceed losses; the code after the loop clamps
                // it.
                HeatingLoad_1_2_W[z] = TotalHeatLoss_Heating_W[z] - HeatGains_Heating_W[z];

                //the supply air temperature is determined by the fresh air heat demand (or heat loss) and the heat recovery efficiency
                SupplyAirTemperatureWithoutReHeating_degreeC[z] = DesignTemperature_WeatherCondition_1_2_degreeC[z] + Omega_SHX_1_2[z] * (InteriorTemperature_degreeC - DesignTemperature_WeatherCondition_1_2_degreeC[z]);
            }

            //Sum up results from the two weather conditions

            if (Double.IsNaN(HeatingLoad_1_2_W[0]) || HeatingLoad_1_2_W[0] < 0)
            {
                HeatingLoad_1_2_W[0] = 0.00000001;
            }
            if (Double.IsNaN(HeatingLoad_1_2_W[1]) || HeatingLoad_1_2_W[1] < 0)
            {
                HeatingLoad_1_2_W[1] = 0.000000001;
            }

            //choose the higher heat load value of the two values
            if (HeatingLoad_1_2_W[0] >= HeatingLoad_1_2_W[1])
            {
                HeatingLoad_W = HeatingLoad_1_2_W[0];
            }
            else
            {
                HeatingLoad_W = HeatingLoad_1_2_W[1];
            }

            //if still no heat losses are calculated a default level of 0.000000000 is chosen to make sure that system components that can heat and cool are sized according to the heating load
            //This incident is waranted by heat gains by electric appliances and in all cases by the warmup of structural building parts in between the occupied hours. 
            if (HeatingLoad_W < 0 || Double.IsNaN(HeatingLoad_W))
            {
                WarningHeatingLoad = 1;
                HeatingLoad_W = 0.0000000001;
            }
            else
            {
                WarningHeatingLoad = 0;
            }

            //specific heat demand
            SpecificHeatingLoad_W_m2 = HeatingLoad_W / TreatedFloorArea_m2;



            double minSupplyAirTempOption;
            double maxSupplyAirTempOption;



            // Finds the lowest and highest supply air temperature without reheating across both
            // weather conditions.
            minSupplyAirTempOption = SupplyAirTemperatureWithoutReHeating_degreeC[0];
            maxSupplyAirTempOption = SupplyAirTemperatureWithoutReHeating_degreeC[0];
            if (SupplyAirTemperatureWithoutReHeating_degreeC[1] > maxSupplyAirTempOption)
                maxSupplyAirTempOption = SupplyAirTemperatureWithoutReHeating_degreeC[1];
            if (SupplyAirTemperatureWithoutReHeating_degreeC[1] < minSupplyAirTempOption)
                minSupplyAirTempOption = SupplyAirTemperatureWithoutReHeating_degreeC[1];


            // The maximum supply air temperature is never allowed below the lower of the two
            // unheated supply air temperatures.
            if (InputMaxSupplyAirTemperature_degreeC > minSupplyAirTempOption)
            {
                Max_SupplyAirTemperature_degreeC = InputMaxSupplyAirTemperature_degreeC;
            }
            else
            {
                Max_SupplyAirTemperature_degreeC = minSupplyAirTempOption;
            }

            //with PHPP release 2015_1_5 the max supply air supply temperature is compared in consideration of ventilation losses
            double resulting_MaxSupplyAirTempOption;
            // With this option, the reference supply temperature comes from the weather condition
            // with the larger heating load, with condition 2 winning a tie. Without it, the
            // reference is the higher of the two supply temperatures.
            if (Choice_2015_SmallChanges == true)
            {
                if (HeatingLoad_1_2_W[0] > HeatingLoad_1_2_W[1])
                {
                    resulting_MaxSupplyAirTempOption = SupplyAirTemperatureWithoutReHeating_degreeC[0];
                }
                else
                {
                    resulting_MaxSupplyAirTempOption = SupplyAirTemperatureWithoutReHeating_degreeC[1];
                }
            }
            else
            {

                resulting_MaxSupplyAirTempOption = maxSupplyAirTempOption;

            }

            // Heat the supply air can carry is the temperature lift times the volumetric heat
            // capacity of air times the air flow. For example, (52 - 16) K * 0.33 Wh/(m³K) * 0.3
            // 1/h * 500 m³ = 1782 W.
            HeatingLoadTransportableBySupplyAir_W = (Max_SupplyAirTemperature_degreeC - resulting_MaxSupplyAirTempOption) * c_Wert_Luft * AverageAirChangeRate_1_h * RoomVentilationVolume_m3;

            // A reference temperature above the maximum would give a negative capacity, so the
            // result is clamped to zero.
            if (HeatingLoadTransportableBySupplyAir_W < 0) { HeatingLoadTransportableBySupplyAir_W = 0; }



            SpecificHeatingLoadTransportableBySupplyAir_W_m2 = HeatingLoadTransportableBySupplyAir_W / TreatedFloorArea_m2;



            //check if supply only heating is sufficient
            if (SpecificHeatingLoadTransportableBySupplyAir_W_m2 >= SpecificHeatingLoad_W_m2)
                SupplyAirHeatingSufficient = true;
            else
                SupplyAirHeatingSufficient = false;





        }









        void calc_IHG()
        {
            // The residential path builds the total gain from its parts. Every other building type
            // is handed to calc_IHG_nondom.
            if (Choice_BuildingType == 1)//residential type is identified
            {

                //Table calculations for U Up
                UsefulEnergy_Persons_kWh_a = NormConsumption_Persons_W_P * Frequency_Persons_kh_a * NumberOfOccupants;
                // Annual useful energy divided back by the same annual hours gives the average
                // power times availability. The hours cancel, so a zero Frequency_Persons_kh_a
                // yields NaN.
                IHG_Persons_W = UsefulEnergy_Persons_kWh_a * Availability_Persons / Frequency_Persons_kh_a;

                //table calc for UFw
                //DIN V 18599-part 10 2016-10 - Table E.1cold water is calculated direct depensent on temperature - no norm consumption cominng from table A11 / 11 anymore

                if (Choice_2015_IHG)
                {
                    // The negative sign makes cold water a heat sink: water is warmed from ground
                    // temperature to room temperature. W/K per person is spread over 24 hours.
                    UsefulEnergy_ColdWater_kWh_a = -11.6 * (InteriorTemperature_degreeC - AverageGroundSurfaceTemperature_degreeC) / 24 * Frequency_Persons_kh_a * NumberOfOccupants; //Calculation Standard changed from 12.36 to 11.6 (W/(m*K)) in 2016 Standard Revision
                    IHG_ColdWater_W = UsefulEnergy_ColdWater_kWh_a * Availability_ColdWater / Frequency_Persons_kh_a;
                }
                else
                {
                    UsefulEnergy_ColdWater_kWh_a = NormConsumption_ColdWater_W_P * Frequency_Persons_kh_a * NumberOfOccupants;
                    IHG_ColdWater_W = UsefulEnergy_ColdWater_kWh_a * Availability_ColdWater / Frequency_Persons_kh_a;
                }

                UsefulEnergy_EvaporationPersons_kWh_a = NormConsumption_EvaporationPersons_W_P * Frequency_Persons_kh_a * NumberOfOccupants;
                IHG_EvaporationPersons_W = UsefulEnergy_EvaporationPersons_kWh_a * Availability_EvaporationPersons / Frequency_Persons_kh_a;


                if (Choice_2015_IHG)
                {
                    //Losses due to circulation line
                    NormConsumption_HotWaterCirculation = UsefulEnergy_HotWaterCirculation_kWh_a / 1 / Frequency_Persons_kh_a;
                    Availability_HotWaterCirculation = 1;
                    IHG_HotWaterCirculation_W = UsefulEnergy_HotWaterCirculation_kWh_a * Availability_HotWaterCirculation / Frequency_Persons_kh_a;


                    //Support losses resulting from hot water piping
                    NormConsumption_IndividualPipes = UsefulEnergy_IndividualPipes_kWh_a / 1 / Frequency_Persons_kh_a;
                    Availability_IndividualPipes = 1;
                    IHG_IndividualPipes_W = UsefulEnergy_IndividualPipes_kWh_a * Availability_IndividualPipes / Frequency_Persons_kh_a;


                    //Losses due to hot water storage tank
                    UsefulEnergy_WaterStorage_kWh_a = NormConsumption_WaterStorage * Frequency_Persons_kh_a;
                    Availability_WaterStorage = 1; ;
                    IHG_WaterStorage_W = UsefulEnergy_WaterStorage_kWh_a * Availability_WaterStorage / Frequency_Persons_kh_a;
                }
                else
                {
                    IHG_HotWaterCirculation_W = 0;
                    IHG_IndividualPipes_W = 0;
                    IHG_WaterStorage_W = 00;
                }


                //Losses due to hot water distribution/support pipes (derrived from the sum of individual pipes)


                //if hot water piping option is chosen the hot water piping design values are derrived from the given pipe diameter and length
                if (HotWaterPipingIsUsed)
                {
                    // Design piping replaces the value set in the block above. Losses are summed
                    // in kWh and then turned into watts by dividing by the annual hours.
                    IHG_IndividualPipes_W = 0;
                    for (int b = 0; b < hotWaterPipingDesign.Count; b++)
                        IHG_IndividualPipes_W += c_UNIT.convert(UNIT_id.kWh__kBtu, hotWaterPipingDesign[b].AnnualHeatLossIndividualPipes_kBtu, UNIT_SYSTEM.IP);

                    IHG_IndividualPipes_W /= Frequency_Persons_kh_a;
                }

                // NaN here usually comes from a zero or missing frequency or energy input. It is
                // logged as error 1501 and treated as zero gain.
                if (Double.IsNaN(IHG_HotWaterCirculation_W))
                {   
                    errorCodes.Add(1501);//declaration error number 1501, it is defined in error.cs and in errorexplanation.cs
                    IHG_HotWaterCirculation_W = 0; //in case that no hot water piping exists, the IHG is set to zero
                }
                if (Double.IsNaN(IHG_IndividualPipes_W))
                {
                    errorCodes.Add(1501);
                    IHG_IndividualPipes_W = 0;
                }
                if (Double.IsNaN(IHG_WaterStorage_W))
                {
                    errorCodes.Add(1501);
                    IHG_WaterStorage_W = 0;
                }

                // Hot water circulation, piping and storage losses are left out of the winter
                // total. They are added only to the summer value below.
                IHG_Total_W = IHG_Electricity_Total_W + IHG_AuxElectricity_Total_W + IHG_Persons_W + IHG_ColdWater_W + IHG_EvaporationPersons_W;

                if (Choice_TypeOfValuesUsed == 2)
                {
                    SpecificPowerInternal_W_m2 = IHG_Total_W / TreatedFloorArea_m2;
                }
            }
            else
            {
                calc_IHG_nondom();
            }


            //this choice requires that one of the pre defined room utilization patterns is chosen. This defines the internal heat gains
            if (Choice_TypeOfValuesUsed == 1)
            {
                // A fixed pattern overwrites the computed specific power. Pattern numbers not
                // listed here keep whatever value the field already holds.
                if (Choice_UtilisationPattern == 1) { SpecificPowerInternal_W_m2 = 2.1; }
                else if (Choice_UtilisationPattern == 4) { SpecificPowerInternal_W_m2 = 3.5; }
                else if (Choice_UtilisationPattern == 2) { SpecificPowerInternal_W_m2 = 4.1; }
                else if (Choice_UtilisationPattern == 5) { SpecificPowerInternal_W_m2 = 2.8; }
                else if (Choice_UtilisationPattern == 7) { SpecificPowerInternal_W_m2 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, 1.0, UNIT_SYSTEM.IP); }

                //Do not allow for less internal loads during summer operation!

                SpecificPowerInternal_Summer_W_m2 = Math.Max(SpecificPowerInternal_W_m2, (IHG_Total_W - IHG_AuxElectricity_Winter_W + IHG_HotWaterCirculation_W + IHG_IndividualPipes_W + IHG_WaterStorage_W + IHG_AuxElectricity_Summer_W) / TreatedFloorArea_m2);

            }
            else
            {
                // With user-entered specific values, the total is derived from the specific value
                // instead of the other way round.
                IHG_Total_W = SpecificPowerInternal_W_m2 * TreatedFloorArea_m2;
                SpecificPowerInternal_Summer_W_m2 = Math.Max(SpecificPowerInternal_W_m2, (IHG_Total_W - IHG_AuxElectricity_Winter_W + IHG_HotWaterCirculation_W + IHG_IndividualPipes_W + IHG_WaterStorage_W + IHG_AuxElectricity_Summer_W) / TreatedFloorArea_m2);

            }
            //available from internal sources in kWh/(m2a)
            HeatAvailableFromInternalSources_kWh_m2a = HeatingPeriod_d * SpecificPowerInternal_W_m2 * 0.024;//hour-wh converter
        }
    }
}
