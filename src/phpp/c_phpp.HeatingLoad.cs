using System;
using System.Linq;

namespace phpp
{
    /// <summary>
    /// Class to mimic the PHPP. This is mainly a port of the VB version.
    /// </summary>
    public partial class c_phpp
    {
        /// <summary>
        /// Method to calcualte the heating load
        /// </summary>
        private void calc_heatingload()
        {
            //Arrays for the decision if the Areales are in A or E zone for 2 Situations
            double[] TempDiff_Area_1_2 = new double[2];
            // Despite the TB name, this array holds the zone temperature difference for additional
            // surface 2. It is filled per case inside the loop.
            double[] TempDiff_TB_1_2 = new double[2];

            //store the weathher data of the climate file
            DesignTemperature_WeatherCondition1_degreeC = HeatingLoad_AmbientTemperature_degreeC[0];
            // Only elements 0 and 1 of the ambient temperature array are read, so it must hold at
            // least two values.
            DesignTemperature_WeatherCondition2_degreeC = HeatingLoad_AmbientTemperature_degreeC[1];
            // The ground temperature is a single value shared by both weather conditions.
            DesignGroundTemperature_degreeC = HeatingLoad_GroundTemperature;
            
            //Define temperatures for design condition calculations
            TempDiff_1_Ambient_K = InteriorTemperature_degreeC - DesignTemperature_WeatherCondition1_degreeC;
            // Ground difference is the same for both cases, because there is only one design
            // ground temperature. Example: interior 20 °C, ground 8 °C gives 12 K in both cases,
            // while the ambient differences change with each weather condition.
            TempDiff_1_Ground_K = InteriorTemperature_degreeC - DesignGroundTemperature_degreeC;
            TempDiff_2_Ambient_K = InteriorTemperature_degreeC - DesignTemperature_WeatherCondition2_degreeC;
            TempDiff_2_Ground_K = InteriorTemperature_degreeC - DesignGroundTemperature_degreeC;

            // Weather-condition values are copied into two-element arrays so the loop below can
            // index case 0 and case 1 the same way. Index 0 is weather condition 1 and index 1 is
            // weather condition 2, and every *_1_2 array in this method keeps that order.
            DesignTemperature_WeatherCondition_1_2_degreeC[0] = DesignTemperature_WeatherCondition1_degreeC;
            DesignTemperature_WeatherCondition_1_2_degreeC[1] = DesignTemperature_WeatherCondition2_degreeC;

            // The ambient array keeps the case-1/case-2 order set above. Every loss term for case
            // i uses element i.
            TempDiff_Ambient_1_2_K[0] = TempDiff_1_Ambient_K;
            TempDiff_Ambient_1_2_K[1] = TempDiff_2_Ambient_K;

            TempDiff_Gound_1_2_K[0] = TempDiff_1_Ground_K;
            TempDiff_Gound_1_2_K[1] = TempDiff_2_Ground_K;
            
            //solar heating condition values
            RadiationNorth_Heating_1_2_W_m2[0] = RadiationNorthMonthly[12]; //Cell("Min_Jahreszeit", 602) Heizfall1
            // Monthly radiation arrays must hold at least 14 entries. Entry 12 supplies weather
            // condition 1 and entry 13 supplies weather condition 2, after the entries before
            // them.
            RadiationEast_Heating_1_2_W_m2[0] = RadiationEastMonthly[12]; //Cell("Min_Jahreszeit", 603) Heizfall1
            RadiationSouth_Heating_1_2_W_m2[0] = RadiationSouthMonthly[12]; //Cell("Min_Jahreszeit", 604) Heizfall1
            RadiationWest_Heating_1_2_W_m2[0] = RadiationWestMonthly[12]; //Cell("Min_Jahreszeit", 605) Heizfall1
            RadiationHorizontal_Heating_1_2_W_m2[0] = RadiationHorizontalMonthly[12]; //Cell("Min_Jahreszeit", 606) Heizfall1

            // Entry 13 of each orientation array feeds heating case 2 (index 1), mirroring entry
            // 12 for case 1.
            RadiationNorth_Heating_1_2_W_m2[1] = RadiationNorthMonthly[13]; //Cell("Min_Jahreszeit", 607) Heizfall2
            RadiationEast_Heating_1_2_W_m2[1] = RadiationEastMonthly[13]; //Cell("Min_Jahreszeit", 608) Heizfall2
            RadiationSouth_Heating_1_2_W_m2[1] = RadiationSouthMonthly[13]; //Cell("Min_Jahreszeit", 609) Heizfall2
            RadiationWest_Heating_1_2_W_m2[1] = RadiationWestMonthly[13]; //Cell("Min_Jahreszeit", 610) Heizfall2
            RadiationHorizontal_Heating_1_2_W_m2[1] = RadiationHorizontalMonthly[13]; //Cell("Min_Jahreszeit", 611) Heizfall2

            //Heating load for both conditions
            for (int i = 0; i < 2; i++)
            {
                //Ambient condition: Hüllflächenflächen A -> TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W_ = Cell("Austrittswärmeverluste") = Ausssenwandfläche A * U-Wert A * TempDifferente auf A
                TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W[i] = AreaExteriorWallAmbient_m2 * AverageU_Value_ExteriorWallAmbient_W_m2K * TempDiff_Ambient_1_2_K[i];
                //Ground: Hüllflächenflächen E -> TransmissionHeatLosses_ExteriorWall_Ground_Heating_W_ = Cell("E Austrittswärmeverluste") = Ausssenwandfläche E * U-Wert E * TempDifferente auf E
                TransmissionHeatLosses_ExteriorWall_Ground_Heating_W[i] = AreaExteriorWallGround_m2 * AverageU_Value_ExteriorWallGround_W_m2K * TempDiff_Gound_1_2_K[i];
                //Ambient condition: Hüllflächenflächen A -> TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W_ = Cell("Dach Aussenuftaustrittswä") = Dachfläche * U-Wert Dach * TempDifferente auf A
                TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W[i] = AreaRoofCeilingAmbient_m2 * AverageU_Value_RoofCeilingAmbient_W_m2K * TempDiff_Ambient_1_2_K[i];
                //Ground: Hüllflächenflächen E -> TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W_ = Cell("Bode Kellerdecke austrittsw ") = Bodenfläche * U-Wert Decke * TempDifferente auf E
                TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W[i] = AreaFloorSlabBasementCeiling_m2 * AverageU_Value_FloorSlapBasementCeiling_W_m2K * TempDiff_Gound_1_2_K[i];
                //Für Zusatzfläche 1 - A (ambient) or E (ground) temperature zone
                if (AreaGroupExtention1_TempZone_m2 == "A")
                {
                    // Any zone string other than exactly "A" falls to the ground difference,
                    // including null, lower-case "a" or an empty string.
                    TempDiff_Area_1_2[i] = TempDiff_Ambient_1_2_K[i];
                }
                else
                {
                    TempDiff_Area_1_2[i] = TempDiff_Gound_1_2_K[i];
                }
                //Für Zusatzfläche 2 - A (ambient) or E (ground) temperature zone
                if (AreaGroupExtention2_TempZone_m2 == "A")
                {
                    // This difference is stored in TempDiff_TB_1_2 but feeds additional surface 2,
                    // not a thermal bridge. The same rule applies: only exactly "A" selects
                    // ambient.
                    TempDiff_TB_1_2[i] = TempDiff_Ambient_1_2_K[i];
                }
                else
                {
                    TempDiff_TB_1_2[i] = TempDiff_Gound_1_2_K[i];
                }
                //TransmissionHeatLosses_Additional_1_Heating_W_ = Fläche1 * U-Wert Fläche1 * TemperatureUserDefinedReductionFactor_Ambient * TempDifferente der Zone von Fläche1
                TransmissionHeatLosses_Additional_1_Heating_W[i] = AreaGroupExtention1_m2 * AverageU_Value_GroupExtention1_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * TempDiff_Area_1_2[i];
                //TransmissionHeatLosses_Additional_2_Heating_W_ = Fläche2 * U-Wert Fläche2 * TemperatureUserDefinedReductionFactor_Ambient * TempDifferente der Zone von Fläche2
                TransmissionHeatLosses_Additional_2_Heating_W[i] = AreaGroupExtention2_m2 * AverageU_Value_GroupExtention2_W_m2K * TemperatureUserDefinedReductionFactor_Ambient * TempDiff_TB_1_2[i];
                //TransmissionHeatLosses_Additional_3_Heating_W_ = Cell("Zusatzfläche gegen Luft") = Fläche3 * U-Wert Fläche3 * TemperatureUserDefinedReductionFactor_GroupExtention3 * TempDifferente auf A
                TransmissionHeatLosses_Additional_3_Heating_W[i] = AreaGroupExtention3_m2 * AverageU_Value_GroupExtention3_W_m2K * TemperatureUserDefinedReductionFactor_GroupExtention3 * TempDiff_Ambient_1_2_K[i];
                //Hüllflächenflächen A  Fensterflächen -> TransmissionHeatLosses_Windows_Heating_W_ = Cell("Fenster Austrittswärmeverluste"), Transmissionsheat losses windows (Concept PH-Derived criterion II.2.3 page 38
                TransmissionHeatLosses_Windows_Heating_W[i] = TransmissionLossesWindowsTotal_kWh_a / HeatingDegreeHours * TempDiff_Ambient_1_2_K[i];
                //Hüllflächenflächen A  Fenstertüren und Dachfenster -> TransmissionHeatLosses_ExteriorDoor_Heating_W_ = Cell("Fenster Austrittswärmeverluste Fenster-Tür"),  Multiply the area (together with sunroof, vriangle from top to bottom of doors "derived from concept II.2.3 Thermal bridges page39-41"
                TransmissionHeatLosses_ExteriorDoor_Heating_W[i] = AreaExteriorDoor_m2 * AverageU_Value_ExteriorDoor_W_m2_K * TempDiff_Ambient_1_2_K[i];
                //Transmissionsheat loss thermal bridges
                //Austrittswärmeverluste Wärmebrücken außen = Länge_ * Psi-Wert * TempDifferente auf A
                TransmissionHeatLosses_TB_Exterior_Heating_W[i] = LengthThermalBridgeAmbient_m * TBLossCoefficientAmbient * TempDiff_Ambient_1_2_K[i];
                //Austrittswärmeverluste Wärmebrücken perimeter = Länge_ * Psi-Wert * TempDifferente auf E
                TransmissionHeatLosses_TB_Perimeter_Heating_W[i] = LengthThermalBridgePerimeter_m * TBLossCoefficientPerimeter * TempDiff_Gound_1_2_K[i];
                //Austrittswärmeverluste Wärmebrücken Boden = Länge_ * Psi-Wert * TempDifferente auf E
                TransmissionHeatLosses_TB_Ground_Heating_W[i] = LengthThermalBridgeFloorSlap_m * TBLossCoefficientFloorSlap * TempDiff_Gound_1_2_K[i];
                //Transmissionsheat loss (wall to neighbour)
                TransmissionHeatLosses_Wall_Neigbour_Heating_W[i] = AreaWallToNeighbour_m2 * AverageU_Value_WallToNeighbour_W_m2K * (3 + (InteriorTemperature_degreeC - 20));
                //total Transmissionsheat losses
                TransmissionHeatLosses_Total_Heating_W[i] = TransmissionHeatLosses_ExteriorWall_AmbientAir_Heating_W[i] + TransmissionHeatLosses_ExteriorWall_Ground_Heating_W[i] + TransmissionHeatLosses_RoofCeiling_AmbientAir_Heating_W[i] + TransmissionHeatLosses_FloorSlab_BasementCeiling_Heating_W[i] + TransmissionHeatLosses_Windows_Heating_W[i] + TransmissionHeatLosses_ExteriorDoor_Heating_W[i] + TransmissionHeatLosses_TB_Exterior_Heating_W[i] + TransmissionHeatLosses_TB_Perimeter_Heating_W[i] + TransmissionHeatLosses_TB_Ground_Heating_W[i] + TransmissionHeatLosses_Wall_Neigbour_Heating_W[i] + TransmissionHeatLosses_Additional_1_Heating_W[i] + TransmissionHeatLosses_Additional_2_Heating_W[i] + TransmissionHeatLosses_Additional_3_Heating_W[i];
                //Efficiency of heat recovery system (SHX)
                EfficiencySHX_Heating[i] = SHXEfficiency * (AverageGroundSurfaceTemperature_degreeC - DesignTemperature_WeatherCondition_1_2_degreeC[i]) / (InteriorTemperature_degreeC - DesignTemperature_WeatherCondition_1_2_degreeC[i]);
                //Effective heat recovery efficiency
                Omega_SHX_1_2[i] = 1 - (1 - EffectiveHeatRecoveryEfficiency) * (1 - EfficiencySHX_Heating[i]);
                //EnergeticallyEffectiveAirExchange
                EnergeticallyEffectiveAirExchange_1_2_Heating_1_h[i] = AverageAirChangeRate_1_h * (1 - Omega_SHX_1_2[i]) + InfiltrationAirChangeRate_HeatingLoad_1_h;
                //Ventilation_Heatlosses air exchange (Concept question page 47, Concept 182,3 pge 46)
                VentilationHeatLosses_Heating_W[i] = RoomVentilationVolume_m3 * EnergeticallyEffectiveAirExchange_1_2_Heating_1_h[i] * c_Wert_Luft * TempDiff_Ambient_1_2_K[i];
                // Losses for case i: transmission plus ventilation, both in W. Gains are
                // subtracted later, so this total is always the gross loss before any solar or
                // internal credit.
                TotalHeatLoss_Heating_W[i] = TransmissionHeatLosses_Total_Heating_W[i] + VentilationHeatLosses_Heating_W[i];
                //Solar gains for north orientation
                SolarHeatLoadNorth_Heating_W[i] = ReductionFactorSolarRadiation_Window_North * G_ValueWindowNorth * WindowAreaNorth_m2 * RadiationNorth_Heating_1_2_W_m2[i];
                //Solar gains for dast orientation
                SolarHeatLoadEast_Heating_W[i] = ReductionFactorSolarRadiation_Window_East * G_ValueWindowEast * WindowAreaEast_m2 * RadiationEast_Heating_1_2_W_m2[i];
                //Solar gains for south orientation
                SolarHeatLoadSouth_Heating_W[i] = ReductionFactorSolarRadiation_Window_South * G_ValueWindowSouth * WindowAreaSouth_m2 * RadiationSouth_Heating_1_2_W_m2[i];
                //Solar gains for west orientation
                SolarHeatLoadWest_Heating_W[i] = ReductionFactorSolarRadiation_Window_West * G_ValueWindowWest * WindowAreaWest_m2 * RadiationWest_Heating_1_2_W_m2[i];
                //Solar gains for horizontal orientation
                SolarHeatLoadHorizontal_Heating_W[i] = ReductionFactorSolarRadiation_Window_Horizontal * G_ValueWindowHorizontal * WindowAreaHorizontal_m2 * RadiationHorizontal_Heating_1_2_W_m2[i];
                //Sum of solar gains
                SolarHeatLoad_Heating_W[i] = SolarHeatLoadNorth_Heating_W[i] + SolarHeatLoadEast_Heating_W[i] + SolarHeatLoadSouth_Heating_W[i] + SolarHeatLoadWest_Heating_W[i] + SolarHeatLoadHorizontal_Heating_W[i];
                //Right side of heating load -> Specific internal power = Cell("Massenberechnung Interne Last Heizung
                InternalHeatLoad_Heating_W = SpecificInternalPower_Heating_W_m2 * TreatedFloorArea_m2;
                //Gains heating load -> sume of solar heating and internal heating load
                HeatGains_Heating_W[i] = SolarHeatLoad_Heating_W[i] + InternalHeatLoad_Heating_W;
                //heating
                HeatingLoad_1_2_W[i] = TotalHeatLoss_Heating_W[i] - HeatGains_Heating_W[i];
                // Supply air temperature without additional heating element
                SupplyAirTemperatureWithoutReHeating_degreeC[i] = DesignTemperature_WeatherCondition_1_2_degreeC[i] + Omega_SHX_1_2[i] * (InteriorTemperature_degreeC - DesignTemperature_WeatherCondition_1_2_degreeC[i]);
                //done with calculations for both heating load conditions
            }

            //Heating load
            if (HeatingLoad_1_2_W[0] >= HeatingLoad_1_2_W[1])
            {
                // The design load is the larger of the two cases. On a tie, case 0 wins because
                // the test uses >=.
                HeatingLoad_W = HeatingLoad_1_2_W[0];
            }
            else
            {
                HeatingLoad_W = HeatingLoad_1_2_W[1];
            }
            // A negative value means gains exceed losses. The load is clamped to 0 and the warning
            // flag is set so callers can tell that a clamp happened, not a true zero load.
            if (HeatingLoad_W < 0)
            {
                //Record a warning
                WarningHeatingLoad = 1;
                //...and set the heating load to zero
                HeatingLoad_W = 0;
            }
            else
            {
                // The flag is reset on every run, so a warning from an earlier call never
                // persists.
                WarningHeatingLoad = 0;
            }
            
            //Specific Heating Load per square meter
            SpecificHeatingLoad_W_m2 = HeatingLoad_W / TreatedFloorArea_m2;

            //Start Matrix function with sort to get min and max data
            double Quellsumme5 = 0; //temparory 
            // After the comparisons below, Quellsumme5 holds the lower and Quellsumme6 the higher
            // of the two supply air temperatures. Example: 16.2 and 17.0 give Quellsumme5 = 16.2
            // and Quellsumme6 = 17.0.
            double Quellsumme6 = 0; //temparory
            
            //minimum supply air temperature
            Quellsumme5 = SupplyAirTemperatureWithoutReHeating_degreeC[0]; //minimum supply air temperature
            
            //temporary veraibles used to allocate the values of the arrays (see below)
            Quellsumme6 = SupplyAirTemperatureWithoutReHeating_degreeC[0]; //maximum supply air temperature
            //sort the values of the arrays to the temprory variabledfor calculations
            if (SupplyAirTemperatureWithoutReHeating_degreeC[1] > Quellsumme6)
            {
                // Quellsumme6 is raised only when case 1 is warmer than case 0.
                Quellsumme6 = SupplyAirTemperatureWithoutReHeating_degreeC[1];
            }
            if (SupplyAirTemperatureWithoutReHeating_degreeC[1] < Quellsumme5)
            {
                // Quellsumme5 is lowered only when case 1 is colder than case 0. For equal values
                // both variables stay at case 0.
                Quellsumme5 = SupplyAirTemperatureWithoutReHeating_degreeC[1];
            }
            //If the input value of the max supply air temperature is exeeceds the minumum supply air temperature, the max supply air temperature is the user input,  otherwise the just calculated supply air temperature
            if (InputMaxSupplyAirTemperature_degreeC > Quellsumme5)
            {
                // The user limit is used only when it is above the lower calculated supply
                // temperature. Otherwise that calculated value replaces it, so the cap never falls
                // below Quellsumme5.
                Max_SupplyAirTemperature_degreeC = InputMaxSupplyAirTemperature_degreeC;
            }
            else
            {
                // Example: input 15 °C with Quellsumme5 = 16.2 gives a cap of 16.2.
                Max_SupplyAirTemperature_degreeC = Quellsumme5;
            }
            //Maximum transmissible heat load via ventilation
            HeatingLoadTransportableBySupplyAir_W = (Max_SupplyAirTemperature_degreeC - Quellsumme6) * c_Wert_Luft * AverageAirChangeRate_1_h * RoomVentilationVolume_m3;
            //Maximum Transmissionable specific heat load = specific heating power from opaque heating surfaces
            SpecificHeatingLoadTransportableBySupplyAir_W_m2 = HeatingLoadTransportableBySupplyAir_W / TreatedFloorArea_m2;
            //Comparing the maxumum transmissable heat load via air against the needed heating loaad
            if (SpecificHeatingLoadTransportableBySupplyAir_W_m2 >= SpecificHeatingLoad_W_m2)
            {
                // The result is stored as German text, "ja" or "nein". Code that compares this
                // value must match these exact strings.
                SupplyAirHeatingSufficient = "ja";
            }
            else
            {
                // Transportable load is taken against the higher supply temperature (Quellsumme6).
                // When the cap equals it, the transportable load is 0, so any positive load gives
                // "nein". A cap below Quellsumme6 makes the transportable load negative.
                SupplyAirHeatingSufficient = "nein";
            }
        }

        /// <summary>
        /// Method to add an Area
        /// </summary>
        /// <param name="InputArea_m_2_"> Input: Area [m2]</param>
        /// <param name="AreaGroup_">Input: Area Group; 1 = exterior door, 2 = exterior wall ambient, 3 = exterior wall ground, 4 = roof/ceiling ambient, 5 = groumd slap/basement ceiling, 6 = wall to neighbor, 7 = additional surftace1, 8 = additional surftace2, 9 = additional surftace3</param>
        /// <param name="AverageU_Value_W_m3_K_">U-Value of the Area</param>
        public void add_area(double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_)
        {
            // This overload uses a temperature reduction factor of 1, so the surface sees the full
            // temperature difference of its zone.
            area.Add(new c_area(InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, 1));
        }

        /// <summary>
        /// Method to add an Area
        /// </summary>
        /// <param name="InputArea_m_2_"> Input: Area [m2]</param>
        /// <param name="AreaGroup_">Input: Area Group; 1 = exterior door, 2 = exterior wall ambient, 3 = exterior wall ground, 4 = roof/ceiling ambient, 5 = groumd slap/basement ceiling, 6 = wall to neighbor, 7 = additional surftace1, 8 = additional surftace2, 9 = additional surftace3</param>
        /// <param name="AverageU_Value_W_m3_K_">U-Value of the Area</param>
        /// <param name="TemperatureUserDefinedReductionFactor_">Multiplier used to adjust the temperature seen by a surface in order to more consisely represent surfaces contact with air & ground</param>
        public void add_area(double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double TemperatureUserDefinedReductionFactor_)
        {
            // The area group is passed on unchecked. The 1-9 range in the parameter doc is not
            // enforced here.
            area.Add(new c_area(InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, TemperatureUserDefinedReductionFactor_));
        }

        /// <summary>
        /// Method to add an Area
        /// </summary>
        /// <param name="InputArea_m_2_"> Input: Area [m2]</param>
        /// <param name="AreaGroup_">Input: Area Group; 1 = exterior door, 2 = exterior wall ambient, 3 = exterior wall ground, 4 = roof/ceiling ambient, 5 = groumd slap/basement ceiling, 6 = wall to neighbor, 7 = additional surftace1, 8 = additional surftace2, 9 = additional surftace3</param>
        /// <param name="AverageU_Value_W_m3_K_">U-Value of the Area</param>
        /// <param name="AbsorptionCoefficient_">Surface shortwave absorption coefficient</param>
        /// <param name="EmissionCoefficient_">Surface longwave emission coefficient</param>
        /// <param name="DeviationFromNorth_grad_">Opaque surface inclivation deviation from north azimith. Value used to calculate direct and diffuse radiation components</param>
        /// <param name="InclinationFromHorizontal_grad_">Opaque surface inclivation from horizontal. Value used to calculate direct and diffuse radiation components</param>
        /// <param name="ReductionFactorShading_">Multiplier used to account for incomplete irradiation of an opaque surface. Seasonal averages calculated for 45 deg horizon behind each wall. 1 = fully unobstructed</param>
        public void add_area(double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_, double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_)
        {
            // The radiation overload also defaults the temperature reduction factor to 1, the same
            // as the three-argument overload.
            area.Add(new c_area(InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, AbsorptionCoefficient_, EmissionCoefficient_, DeviationFromNorth_grad_, InclinationFromHorizontal_grad_, ReductionFactorShading_, 1));
        }

        /// <summary>
        /// Method to add an Area
        /// </summary>
        /// <param name="InputArea_m_2_"> Input: Area [m2]</param>
        /// <param name="AreaGroup_">Input: Area Group; 1 = exterior door, 2 = exterior wall ambient, 3 = exterior wall ground, 4 = roof/ceiling ambient, 5 = groumd slap/basement ceiling, 6 = wall to neighbor, 7 = additional surftace1, 8 = additional surftace2, 9 = additional surftace3</param>
        /// <param name="AverageU_Value_W_m3_K_">U-Value of the Area</param>
        /// <param name="AbsorptionCoefficient_">Surface shortwave absorption coefficient</param>
        /// <param name="EmissionCoefficient_">Surface longwave emission coefficient</param>
        /// <param name="DeviationFromNorth_grad_">Opaque surface inclivation deviation from north azimith. Value used to calculate direct and diffuse radiation components</param>
        /// <param name="InclinationFromHorizontal_grad_">Opaque surface inclivation from horizontal. Value used to calculate direct and diffuse radiation components</param>
        /// <param name="ReductionFactorShading_">Multiplier used to account for incomplete irradiation of an opaque surface. Seasonal averages calculated for 45 deg horizon behind each wall. 1 = fully unobstructed</param>
        /// <param name="TemperatureUserDefinedReductionFactor_">Multiplier used to adjust the temperature seen by a surface in order to more consisely represent surfaces contact with air & ground</param>
        public void add_area(double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_, double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_, double TemperatureUserDefinedReductionFactor_)
        {
            // The call passes every argument through unchanged and adds the surface to the area
            // list. Nothing here removes duplicates, so adding the same surface twice lists it
            // twice.
            area.Add(new c_area(InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, AbsorptionCoefficient_, EmissionCoefficient_, DeviationFromNorth_grad_, InclinationFromHorizontal_grad_, ReductionFactorShading_, TemperatureUserDefinedReductionFactor_));
        }

        /// <summary>
        /// Method to add an ThermalBridge
        /// </summary>
        /// <param name="Input_Length_">Input of the length of the thermal bridge [m]</param>
        /// <param name="ThermalBridgeGroup_">Input the thermal bridge group: Group 1 = Ext Facade, Group2 = Ground exposed facade, 3 = Upperstory, 4 = Armoured slab, 5 = Through foundation</param>
        /// <param name="Input_PsiValue_"> Psi-Value of ThermalBridge</param>
        public void add_thermalBridge(Double Input_Length_, int ThermalBridgeGroup_, Double Input_PsiValue_)
        {
            // The thermal bridge group is not validated here. Each call appends a new entry, even
            // for a repeated length and psi value.
            thermalBridge.Add(new c_ThermalBridge(Input_Length_, ThermalBridgeGroup_, Input_PsiValue_));
        }
    }
}
