/*
 * Runs the whole building energy balance for one c_phpp instance and supplies helpers that fill
 * its input collections. calc_phpp first derives defaults: the number of occupants, building-wide
 * ventilation-unit flags, auxiliary electricity entries, DHW consumption and the services-room
 * temperature. It then runs the climate and ventilation steps once. The heating-demand,
 * monthly-method, heating-load, summer and electricity steps run twice, with calc_IHG between the
 * two passes, before verification, result aggregation, warnings and an optional report. clearAll
 * empties the input lists and zeroes the coverage fractions, so a fresh series of add_ calls can
 * come before the next calc_phpp. calc_SummerVentilation is a standalone formula that turns window
 * geometry, temperature difference and wind into an airflow.
 */
using System;
using phpp.enumerations;

namespace phpp
{
    public partial class c_phpp
    {
        #region calc

        /// <summary>
        /// Both factor objects receive the same region. The second argument is 0 for the
        /// primary-energy factor and 1 for the CO2 factor, and is passed through unchanged.
        /// </summary>
        public void set_PrimaryEnergy_Region(Int32 Region_)
        {
            // Setting PE and carbon emission factors.
            this.PrimaryEnergyFactor_kWh_kWh.set_Region(Region_, 0);
            this.CO2EmissionsFactor_g_kWh.set_Region(Region_, 1);
        }

        /// <summary>
        /// Lets the model be filled again from scratch. The list-based inputs and the error and
        /// warning code lists are emptied, calc_reset is called for internal quantities, and the
        /// covered fraction of heating and DHW demand for every generator type is set back to 0.
        /// </summary>
        public void clearAll()
        {
            window.Clear();
            area.Clear();
            thermalBridge.Clear();
            persons.Clear();
            lightingZone.Clear();
            officeEquipment.Clear();
            nonDomAuxElectricity.Clear();
            utilisationPattern.Clear();
            summerVentilation.Clear();
            electricityDemand.Clear();
            electricAuxiliary.Clear();
            errorCodes.Clear();
            warningCodes.Clear();
            ground.Clear();
            hvacSystem.Clear();

            CoolingDistributions.Clear();
            this.CoolingUnits.Clear();
            SimpleHeatPump.Clear();
            UserDefinedDevice.Clear();
            ElectricHeating.Clear();
            VentilationUnit.Clear();
            VentilationRoom.Clear();
            VentilationUtilisationPattern.Clear();
            // Each duct section's assigned-unit ID list is emptied before the section list is
            // cleared. A section object still referenced elsewhere therefore no longer carries the
            // old unit assignments.
            for (int i = 0; i < VentilationDuctSection.Count; i++ )
            {
                VentilationDuctSection[i].Assigned_ID_VentilationUnits.Clear();
            }
            VentilationDuctSection.Clear();
            hydronicHeating.Clear();
            dhwDistribution.Clear();
            Waterstorages.Clear();

            Solarcollectors.Clear();
            SolarStorageConnection.Clear();
            PhotovoltaikModules.Clear();

            calc_reset();      // internal quantities

            // Coverage of Space Heating Demand
            this.CovererdFractionOfSpaceHeatingDemand_Electricity = 0;
            this.CoveredFractionOfDHWDemand_Electricity = 0;

            this.CovererdFractionOfSpaceHeatingDemand_HeatPump = 0;
            this.CoveredFractionOfDHWDemand_HeatPump = 0;

            this.CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit = 0;
            this.CoveredFractionOfDHWDemand_CompactHeatPumpUnit = 0;

            this.CovererdFractionOfSpaceHeatingDemand_Combination = 0;
            this.CoveredFractionOfDHWDemand_Combination = 0;

            this.CovererdFractionOfSpaceHeatingDemand_Boiler = 0;
            this.CoveredFractionOfDHWDemand_Boiler = 0;

            this.CovererdFractionOfSpaceHeatingDemand_DistrictHeat = 0;
            this.CoveredFractionOfDHWDemand_DistrictHeat = 0;

            this.CovererdFractionOfSpaceHeatingDemand_Other = 0;
            this.CoveredFractionOfDHWDemand_Other = 0;
        }


        public void calc_phpp()
        {

            // ErrorCode is reset first. Just below, NumberOfOccupants takes the user input only
            // when Choice_PlanedNumberOfOccupants is 2. Any other choice divides the treated floor
            // area by 35, so 140 m² gives 4.0 occupants, and the result is not rounded.
            this.ErrorCode = 0;

            //********************************
            //User-defined values will be checked!
            //********************************
            //

            if(Choice_PlanedNumberOfOccupants == 2) {
                //User defined value
                this.NumberOfOccupants = this.NumberOfOccupantsInput;
            }
            else
            {
                //calculated value:
                this.NumberOfOccupants = this.TreatedFloorArea_m2 / 35.0;
            };

            ///********************************
            ///VentilationUnit
            //********************************
            ///

            if (VentilationUnit.Count > 0)
            {
                // Scans every ventilation unit to set three building-wide flags: defrost required,
                // summer ventilation treated as with heat recovery (for a unit without a summer
                // bypass), and a system inside the thermal envelope (WithinThermalEnvelope above
                // 0.5). A flag that one unit sets stays set for the rest of the loop.
                for (int i = 0; i < VentilationUnit.Count; i++)
                {
                    if (VentilationUnit[i].Check_DefrostRequired == 1)
                    {
                        this.Check_DefrosterHX = 1;

                        // DefrostingHXfrom_degreeC ends up as the highest
                        // TemperatureBelowDefrostMustBeUsed among the units that need defrosting.
                        // NaN means no unit has set it yet, so the first such unit's value is
                        // taken as it is. For example, units at -5 °C and -3 °C leave -3 °C.
                        if (!double.IsNaN(this.DefrostingHXfrom_degreeC))
                        {
                            if (VentilationUnit[i].TemperatureBelowDefrostMustBeUsed > this.DefrostingHXfrom_degreeC)
                            {
                                this.DefrostingHXfrom_degreeC = VentilationUnit[i].TemperatureBelowDefrostMustBeUsed;
                            };
                        }
                        else
                        {
                            this.DefrostingHXfrom_degreeC = VentilationUnit[i].TemperatureBelowDefrostMustBeUsed;
                        }
                    }

                    //Wenn Bypass defekt ist, dann summer ventilation als mit wärmerückgewinnung annehmen
                    if (VentilationUnit[i].NoSummerBypass == 1)
                    {
                        Check_MechanicalVentilationSummer_withHR = 1;
                    }

                    //Check, ob es im geschlossenen Bereich ist bzw. außerhalb ist.
                    if (VentilationUnit[i].WithinThermalEnvelope > 0.5)
                    {
                        Check_VentilationSystemWithinThermalEnvelope = 1;
                    }
                }
            }


            // Each auxiliary electricity entry is added only when its feature is present and its
            // calculation switch is 1. All three entries receive the envelope flag found above.
            // The first argument (2, 1 or 3) tells the entries apart and is passed as given.
            if (MechanicalVentilationSummer_1_h > 0 && Check_CalcAuxiliaryEnergyVentilationSummer == 1)
            {
                add_ElectricAuxiliary(2, 1, Check_VentilationSystemWithinThermalEnvelope, double.NaN);
            }

            if (VentilationUnit.Count > 0 && Check_CalcAuxiliaryEnergyVentilationWinter == 1)
            {
                add_ElectricAuxiliary(1, 1, Check_VentilationSystemWithinThermalEnvelope, double.NaN);
            }

            if (Check_DefrosterHX == 1)
            {
                add_ElectricAuxiliary(3, 1, Check_VentilationSystemWithinThermalEnvelope, double.NaN);

                // When defrost is required but no unit supplied a temperature, -7.8 °C is used
                // instead and code 201 is recorded in errorCodes.
                if (double.IsNaN(this.DefrostingHXfrom_degreeC))
                {
                    this.DefrostingHXfrom_degreeC = -7.8;
                    errorCodes.Add(201);
                }
            }

            ///********************************
            ///climate data: monthly climate data
            //********************************
            //

            this.SpecificHeatingDemand_kWh_m2a = 0;

            // Treated floor area times clear room height; for example, 150 m² × 2.5 m gives 375
            // m³.
            this.RoomVentilationVolume_m3 = TreatedFloorArea_m2

                                         * ClearRoomHeight_m;

            // A zero or NaN DHW consumption is replaced by a default per person and day: 25 l when
            // Choice_BuildingType is 1, and 12 l for any other type. A nonzero value entered by
            // the user is kept.
            if (this.DHWconsumptionPerPersonAndDay_l_personday == 0 || double.IsNaN(this.DHWconsumptionPerPersonAndDay_l_personday))
            {
                if (this.Choice_BuildingType == 1)
                {
                    //if "residential building" selected
                    this.DHWconsumptionPerPersonAndDay_l_personday = 25; //Hot water consumption per person in Litre
                }
                else
                {
                    this.DHWconsumptionPerPersonAndDay_l_personday = 12;
                }
            }

            // A NaN services-room temperature becomes 0 °C, so NaN cannot spread through the later
            // arithmetic that reads it.
            if (double.IsNaN(this.TemperatureOfMechanicalServicesRoom_degreeC))
            {
                this.TemperatureOfMechanicalServicesRoom_degreeC = 0;
            }


            // These four steps run once, in this order, before the first heating-load pass.
            // SpecificHeatingDemand_kWh_m2a, zeroed above, is set only after they have run.
            calc_climate();
            calc_ventilation();
            calc_heatingdemand();
            calc_monthlymethod();

            // Choice_Verification equal to 1 takes the monthly-method result; any other value
            // takes the heating-demand result. The same choice is repeated in the second pass.
            if (Choice_Verification == 1)
            {
                this.SpecificHeatingDemand_kWh_m2a = this.SpecificAnnualHeatDemand_Monatsv_kWh_m2a;
                //Calculates SpecificHeatingDemand_kWh_m2a via method calc_monthlymethod(), BEFORE DHW were satisfied thru heat source!!!!
            }
            else
            {
                this.SpecificHeatingDemand_kWh_m2a = this.SpecificAnnualHeatingDemand_HD_kWh_m2a;
                //Calculates SpecificHeatingDemand_kWh_m2a via method calc_heatingdemand().
            }

            // First heating-load pass, run after the demand value above has been chosen.
            calc_heatingload();

            ///********************************
            ///summer method
            //********************************
            ///

            this.iteration = 0;   // used in the method 'calc_summer'
            // First summer pass, with iteration at 0. The second calc_summer call below runs
            // without resetting iteration, so it starts from whatever value the first pass left.
            calc_summer();

            ///********************************
            ///Electricity Demand
            //********************************
            ///

            if (this.Choice_BuildingType == 1)
            {
              // Building type 1 uses calc_electricity and any other type uses
              // calc_electricity_nondom. The same branch runs again after the second summer pass.
              calc_electricity();
            }
            else
            {
              calc_electricity_nondom();
            }


            //internal heat gains
            calc_IHG();

            ///**************************************************
            ///overwriting of SpecificHeatingDemand_kWh_m2a
            ///**************************************************
            ///

            calc_heatingdemand();
            // Together with calc_heatingdemand just above, this starts the second pass. It runs
            // after calc_summer, the electricity step and calc_IHG have updated shared fields, and
            // SpecificHeatingDemand_kWh_m2a is then overwritten with the new result.
            calc_monthlymethod();

            if (this.Choice_Verification == 1)
            {
                this.SpecificHeatingDemand_kWh_m2a = this.SpecificAnnualHeatDemand_Monatsv_kWh_m2a;
                //Calculates SpecificHeatingDemand_kWh_m2a via method calc_monthlymethod(), BEFORE DHW were satisfied thru heat source!!!!
            }
            else
            {
                this.SpecificHeatingDemand_kWh_m2a = this.SpecificAnnualHeatingDemand_HD_kWh_m2a;
                //Calculates SpecificHeatingDemand_kWh_m2a via method calc_heatingdemand().
            }

            // Second heating-load pass, now based on the demand chosen from the second pass.
            calc_heatingload();

            ///********************************
            ///summer method 2nd iteration
            //********************************
            ///

            calc_summer();

            ///********************************
            ///Electricity Demand
            //********************************
            ///
            if (this.Choice_BuildingType == 1)
            {
                calc_electricity();
            }
            else
            {
                calc_electricity_nondom();
            }

            ///****************************
            ///Prüfung auf Unsatisfied Cooling Demand
            /// ****************************/
            ///
            if (Check_PanelCooling == 1 || Check_SupplyAirCooling == 1 || Check_RecirculationCooling == 1 || Check_AdditionalDehumidification == 1)
            {
                // Any active cooling type (panel, supply air, recirculation or extra
                // dehumidification) marks the cooling demand as met. Without cooling, any
                // overheating frequency above 0 sets the flag to 1.
                UnsatisfiedCollingDemand = 0;
            }
            else if(this.FrequencyOfOverheating > 0)
            {
                UnsatisfiedCollingDemand = 1; //Die Kühllatenforderungen wurden nicht vollständig gedeckt
            }
            else
            {
                UnsatisfiedCollingDemand = 0; //Die Kühllatenforderungen wurden alle gedeckt
            }

            ///********************************
            ///Überprüfung von Plausibilität und Anforderungen einhalten
            //********************************
            calc_verification();

            ///********************************
            ///Calc Energieerzeugung und netto ürbewertung für WUFI Erweiterung
            //********************************

            calc_resultsforwufiplus();


            ///********************************
            ///Warnungen hinsichlich Lüftung checken
            //********************************
            checkforwarnings();

            // *** generate report: ***
            if (this.Check_ReportFile == 1)
            {
                // Written only when Check_ReportFile is 1. The relative file name is resolved
                // against the process's current working directory.
                this.reportToFile("WUFI_Passive_Report.txt");
            }

            // iteration goes back to 0, so the next calc_phpp call starts calc_summer from the
            // same state as this one did.
            this.iteration = 0;   // used in the method 'calc_summer'

        }

      ///* AUXILIARIE */

        public void add_utilisationPattern(Int32 ID_Utilization_Pattern_,
                                             double BeginUtilization_h_,
                                             double EndUtilization_h_,
                                             double AnnualUtilizationDays_day_a_,
                                             double IlluminationLevel_lux_,
                                             Int32 HeightOfUtilizationLevel_1_m_,
                                             double RelativeAbsenteeism_,
                                             double PartUseFactorOfBuildingOperatingPeriodForLighting_,
                                             double AverageOccupancy_m2_Pers_,
                                             double RoomSetpointTemperature_degreeC_,
                                             double HeatingTemperatureReduction_K_,
                                             double DailyUtilizationHours_h_day_,
                                             double AnnualUtilizationHours_h_a_,
                                             double AnnualUtilizationHoursDaytime_h_a_,
                                             double AnnualUtilizationHoursNighttime_h_a_,
                                             double DailyHeatingOperationHours_h_day_,
                                             double DailyVentilationOperatingHours_h_day_,
                                             double NumberOfMaxTabsPerDay_, double Latitude_degree_)
        {

            // Only the two heights below reach the pattern, not the raw choice value.
            double Height_Utilization;

            // A choice of 1 maps to 0 m, and any other integer maps to 0.8 m.
            if (HeightOfUtilizationLevel_1_m_ == 1)
            {
                Height_Utilization = 0; //level wall, i.e., arm chair level
            }
            else
            {
                Height_Utilization = 0.8; //level table, i.e., desk level
            }


            // Appends one pattern per call; IDs are not checked for duplicates here. The argument
            // passed as NaN sits just before the latitude.
            utilisationPattern.Add(new c_UtilizationPattern
            (
               ID_Utilization_Pattern_,
               BeginUtilization_h_,
               EndUtilization_h_,
               AnnualUtilizationDays_day_a_,
               IlluminationLevel_lux_,
               Height_Utilization,
               RelativeAbsenteeism_,
               PartUseFactorOfBuildingOperatingPeriodForLighting_,
               AverageOccupancy_m2_Pers_,
               RoomSetpointTemperature_degreeC_,
               HeatingTemperatureReduction_K_,
               DailyUtilizationHours_h_day_,
               AnnualUtilizationHours_h_a_,
               AnnualUtilizationHoursDaytime_h_a_,
               AnnualUtilizationHoursNighttime_h_a_,
               DailyHeatingOperationHours_h_day_,
               DailyVentilationOperatingHours_h_day_,
               NumberOfMaxTabsPerDay_,
               double.NaN,
               Latitude_degree_
            ));
        }

        //Hilfsfunktion: Sommerventilation
        public double calc_SummerVentilation(double BuildingVolume_m3,
                          double FractionOfOpeningDuration,
                          double TemperatureDifferenceInteriorExteriour_K,
                          double WindVelocity_m_s,
                          double QuantityWindows_Group1,
                          double ClearWidth_Group1_m,
                          double ClearHeight_Group1_m,
                          int Check_TiltingWindows_Group1,
                          double OpeningWidthForTiltingWindows_Group1_m,
                          double QuantityWindows_Group2,
                          double ClearWidth_Group2_m,
                          double ClearHeight_Group2_m,
                          int Check_TiltingWindows_Group2,
                          double OpeningWidthForTiltingWindowsGroup2_m,
                          double DifferenceInHeightToWindowGroup1_m)
        {

            #region Variablen
            //Konstansen
            double ac = 9.81;    //Erdbeschleunigung
            // k appears only as the divisor under the square roots of the gravity terms, alongside
            // ac and the temperature difference.
            double k = 298;      //Durchschnittstemperatur
            double a1 = 0.02;    //Konstanter Wert
            double b = 0.7;      //Relativer Wert
            double g_Kd = 0.61;
            // c is used only in the cross-ventilation wind term, as its square root.
            double c = 0.3;      //windonsetfactor;

            // Values above 1 are read as percentages, so 25 becomes 0.25. A value of exactly 1
            // stays 1 and is applied in full.
            if (FractionOfOpeningDuration > 1)
            {
                FractionOfOpeningDuration = FractionOfOpeningDuration / 100;
            }

            #endregion

            #region Gruppe 1

            //Gewonnene Größen
            double Area_W_G1 = ClearWidth_Group1_m * ClearHeight_Group1_m; //Fensterfläche

            //Berechung des Luftaustausches durch Schwerkraftlüftung
            double q_grav_G1 = 1.0 / 3 * g_Kd * Area_W_G1 * Math.Sqrt(ac * ClearHeight_Group1_m * TemperatureDifferenceInteriorExteriour_K / k) * 3600;

            //Berechnung des Luftaustausches durch Windlüftung
            double q_wind_G1 = a1 * Area_W_G1 * WindVelocity_m_s * 3600;

            // Gravity and wind flows are combined as the root of the sum of their squares and then
            // multiplied by the window count. The 3600 factors turn per-second flows into per-hour
            // flows. For example, one 1 m × 1.2 m window at 4 K and 1 m/s gives about 349 m³/h of
            // gravity flow and 86.4 m³/h of wind flow, so Q1 is about 360 m³/h.
            double Q1 = QuantityWindows_Group1 * Math.Sqrt(Math.Pow(q_grav_G1, 2) + Math.Pow(q_wind_G1, 2));

            // A negative temperature difference makes Math.Sqrt return NaN. Setting such a part to
            // 0 stops it from turning the total into NaN.
            if (double.IsNaN(Q1))
            {
                Q1 = 0;
            }
            #endregion

            #region Gruppe 2

            //Gewonnene Großen
            double Area_W_kipp_G1 = ClearWidth_Group1_m * OpeningWidthForTiltingWindows_Group1_m + ClearHeight_Group1_m
                                     * OpeningWidthForTiltingWindows_Group1_m * b; //Fensterfläche KIPPFENSTER

            // The width-to-height ratio feeds Fz. Because the denominator in Fz is at least 1 for
            // positive ratios, Fz lies between exp(-0.37), about 0.69, and 1.
            double azw_G1 = ClearWidth_Group1_m / ClearHeight_Group1_m;

            double Fz_G1 = Math.Exp(-0.37 / (1 + azw_G1 / b + Math.Pow(azw_G1 / b, 2)));

            //Berechung des Luftaustausches durch Schwerkraftlüftung
            double q_grav_kipp_G1 = 8.0 / 15 * g_Kd * OpeningWidthForTiltingWindows_Group1_m * b * Math.Sqrt(2 * ac / k) * Math.Pow(Fz_G1, 2.5) * Math.Pow(ClearHeight_Group1_m, 1.5) * Math.Sqrt(TemperatureDifferenceInteriorExteriour_K) * 3600;

            //Berechnung des Luftaustausches durch Windlüftung
            double q_wind_kipp_G1 = a1 * Area_W_kipp_G1 * WindVelocity_m_s * 3600;

            // This is the tilted variant of group 1, so it uses the group 1 window count. It
            // replaces Q1 when group 1 is marked as tilting.
            double Q2 = QuantityWindows_Group1 * Math.Sqrt(Math.Pow(q_grav_kipp_G1, 2) + Math.Pow(q_wind_kipp_G1, 2));

            if (double.IsNaN(Q2))
            {
                Q2 = 0;
            }

            #endregion

            #region Gruppe  3

            #region für TOP Fenster

            //Gewonnene Größen
            double Area_W_G2 = ClearWidth_Group2_m * ClearHeight_Group2_m; //Fensterfläche

            //Berechung des Luftaustausches durch Schwerkraftlüftung
            double q_grav_G2 = 1.0 / 3 * g_Kd * Area_W_G2 * Math.Sqrt(ac * ClearHeight_Group2_m * TemperatureDifferenceInteriorExteriour_K / k) * 3600;

            //Berechnung des Luftaustausches durch Windlüftung
            double q_wind_G2 = a1 * Area_W_G2 * WindVelocity_m_s * 3600;

            // Group 2 repeats the group 1 formulas with its own dimensions: Q3_TOP is for fully
            // opened windows and Q3_KIPP for tilted ones.
            double Q3_TOP = QuantityWindows_Group2 * Math.Sqrt(Math.Pow(q_grav_G2, 2) + Math.Pow(q_wind_G2, 2));

            if (double.IsNaN(Q3_TOP))
            {
                Q3_TOP = 0;
            }
            #endregion

            #region für KIPP Fenster

            //Gewonnene Größen
            double Area_W_kipp_G2 = ClearWidth_Group2_m * OpeningWidthForTiltingWindowsGroup2_m + ClearHeight_Group2_m
                                     * OpeningWidthForTiltingWindowsGroup2_m * b; //Fensterfläche KIPPFENSTER

            double azw_G2 = ClearWidth_Group2_m / ClearHeight_Group2_m;

            double Fz_G2 = Math.Exp(-0.37 / (1 + azw_G2 / b + Math.Pow(azw_G2 / b, 2)));

            //Berechung des Luftaustausches durch Schwerkraftlüftung
            double q_grav_kipp_G2 = 8.0 / 15 * g_Kd * OpeningWidthForTiltingWindowsGroup2_m * b * Math.Sqrt(2 * ac / k) * Math.Pow(Fz_G2, 2.5) * Math.Pow(ClearHeight_Group2_m, 1.5) * Math.Sqrt(TemperatureDifferenceInteriorExteriour_K) * 3600;

            //Berechnung des Luftaustausches durch Windlüftung
            double q_wind_kipp_G2 = a1 * Area_W_kipp_G2 * WindVelocity_m_s * 3600;

            double Q3_KIPP = QuantityWindows_Group2 * Math.Sqrt(Math.Pow(q_grav_kipp_G2, 2) + Math.Pow(q_wind_kipp_G2, 2));
            if (double.IsNaN(Q3_KIPP))
            {
                Q3_KIPP = 0;
            }
            #endregion

            #endregion

            #region Gesamt

            //Berechung der Fensterfläche G1
            double A1;

            // The effective opening area of each group follows its tilting flag: the tilted area
            // when the flag is 1, otherwise the full clear area.
            if (Check_TiltingWindows_Group1 == 1)
            {

                A1 = QuantityWindows_Group1 * Area_W_kipp_G1;
            }
            else
            {
                A1 = QuantityWindows_Group1 * Area_W_G1;
            }

            //Berechung der Fensterfläche G2
            double A2;

            if (Check_TiltingWindows_Group2 == 1)
            {
                A2 = QuantityWindows_Group2 * Area_W_kipp_G2;
            }
            else
            {
                A2 = QuantityWindows_Group2 * Area_W_G2;
            }

            //Verstmmung der Fensterflächen
            double AG = 1 / Math.Sqrt(1 / Math.Pow(A1, 2) + 1 / Math.Pow(A2, 2));

            //Niederschlagssicher Querlüftung
            double q_grav_tot = g_Kd * AG * Math.Sqrt(2 * ac * TemperatureDifferenceInteriorExteriour_K * DifferenceInHeightToWindowGroup1_m / k) * 3600;

            // AG, used in both cross-ventilation terms, combines the two group areas in series.
            // Equal areas of 2 m² give about 1.41 m². If either area is 0, its reciprocal square
            // becomes infinity and AG becomes 0, so cross ventilation adds nothing.
            double q_wind_tot = g_Kd * AG * Math.Sqrt(c) * WindVelocity_m_s * 3600;

            // The gravity and wind flows through the combined opening are joined the same way as
            // in the single-group parts.
            double Q_tot_nds = Math.Sqrt(Math.Pow(q_grav_tot, 2) + Math.Pow(q_wind_tot, 2));

            //Größere Gruppe finden:
            double Q_total_reg_temporary;
            double Q_total_kipp_temporary;

            // For each group, the flow variant that matches its tilting flag is chosen; the
            // non-matching variant is discarded.
            if (Check_TiltingWindows_Group1 == 1)
            {
                Q_total_reg_temporary = Q2;
            }
            else
            {
                Q_total_reg_temporary = Q1;
            }

            if (Check_TiltingWindows_Group2 == 1)
            {
                Q_total_kipp_temporary = Q3_KIPP;
            }
            else
            {
                Q_total_kipp_temporary = Q3_TOP;
            }

            // The single-sided flows of both groups are added together as the alternative to the
            // cross-ventilation flow.
            double Q_intermediate = Q_total_reg_temporary + Q_total_kipp_temporary;

            //Ausgabe
            double Q_phpp;

            // A NaN cross-ventilation flow, for example from a negative temperature difference or
            // height difference, counts as 0.
            if (double.IsNaN(Q_tot_nds))
            {
                Q_tot_nds = 0;
            }

            // The larger of the summed single-sided flow and the cross-ventilation flow is scaled
            // by the opening fraction. For example, 360 m³/h against 250 m³/h with a fraction of
            // 0.25 returns 90 m³/h.
            if (Q_intermediate > Q_tot_nds)
            {
                Q_phpp = Q_intermediate * FractionOfOpeningDuration;
            }
            else
            {
                Q_phpp = Q_tot_nds * FractionOfOpeningDuration;
            }

            return Q_phpp;

            #endregion

        }

      ///* GROUND */

        public void add_floorslab(double FloorSlabArea_m2_,
                                       double FloorSlabPerimeter_m_,
                                       double U_Value_FloorSlab_BasementCeiling_W_m2K_,
                                       Int32 Choice_FloorSlabType_,
                                       double BasementDepth_m_,
                                       double U_Value_WallBelowGround_W_m2K_,
                                       double AirChangeUnheatedBasement_1_h_,
                                       double BasementVolume_m3_,
                                       double HeightBasementWallAboveGround_m_,
                                       double U_Value_WallAboveGround_W_m2K_,
                                       double U_Value_Basement_FloorSlab_W_m2K_,
                                       double PerimeterInsulationWidthDepth_m_,
                                       double PerimeterInsulationThickness_m_,
                                       double ConductivityPerimeterInsulation_W_mK_,
                                       Int32 Choice_PositionOfThePerimeterInsulation_,
                                       double U_Value_CrawlSpace_W_m2_K_,
                                       double HeightOfCrawlSpaceWall_m_,
                                       double AverageU_Value_CrawlSpaceWall_W_m2_K_,
                                       double AreaOfVentilationOpeningsCrawlSpace_m2_,
                                       double PhaseShiftMonths_,
                                       double HarmonicFraction_W_K_,
                                       double DepthOfTheGroundwaterTable_m_,
                                       double GroundwaterFlowRate_m_d_
                                    )
        {
            // Appends one ground entry per call. The average wind speed and the wind shield factor
            // are read from this instance at call time, so they must be set before add_floorslab
            // is called.
            ground.Add(new c_ground(FloorSlabArea_m2_,
                                    FloorSlabPerimeter_m_,
                                    U_Value_FloorSlab_BasementCeiling_W_m2K_,
                                    Choice_FloorSlabType_,
                                    BasementDepth_m_,
                                    U_Value_WallBelowGround_W_m2K_,
                                    AirChangeUnheatedBasement_1_h_,
                                    BasementVolume_m3_,
                                    HeightBasementWallAboveGround_m_,
                                    U_Value_WallAboveGround_W_m2K_,
                                    U_Value_Basement_FloorSlab_W_m2K_,
                                    PerimeterInsulationWidthDepth_m_,
                                    PerimeterInsulationThickness_m_,
                                    ConductivityPerimeterInsulation_W_mK_,
                                    Choice_PositionOfThePerimeterInsulation_,
                                    U_Value_CrawlSpace_W_m2_K_,
                                    HeightOfCrawlSpaceWall_m_,
                                    AverageU_Value_CrawlSpaceWall_W_m2_K_,
                                    AreaOfVentilationOpeningsCrawlSpace_m2_,
                                    AverageWindVelocityAt10mHeight_m_s,
                                    WindShieldFactor_Input,
                                    PhaseShiftMonths_,
                                    HarmonicFraction_W_K_,
                                    DepthOfTheGroundwaterTable_m_,
                                    GroundwaterFlowRate_m_d_
                           ));
        }

        #endregion
    }
}
