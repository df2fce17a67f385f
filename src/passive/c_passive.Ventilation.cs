using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using passive;
namespace passive
{
	public partial class c_passive 
	{
		// ************************
		// * User interface input *
		// ************************
        public void add_MeasurePoint(double Temperature_Source_degree_, double Temperature_Sink_degree_, double Temperature_Heating_Power_kW_, double Measured_HP_COP_)
        {
            // List for the temperature and the heating power of the installations
            MeasurePointList.Add(new c_MeasurePoint(Temperature_Source_degree_, Temperature_Sink_degree_, Temperature_Heating_Power_kW_, Measured_HP_COP_));
        }
        public void add_utilisationPattern(int ID_Utilization_Pattern_, double BeginUtilization_h_, double EndUtilization_h_, double AnnualUtilizationDays_day_a_, double IlluminationLevel_lux_, int HeightOfUtilizationLevel_1_m_, double RelativeAbsenteeism_, double PartUseFactorOfBuildingOperatingPeriodForLighting_, double AverageOccupancy_m2_Pers_, double RoomSetpointTemperature_degreeC_, double HeatingTemperatureReduction_K_, double DailyUtilizationHours_h_day_, double AnnualUtilizationHours_h_a_, double AnnualUtilizationHoursDaytime_h_a_, double AnnualUtilizationHoursNighttime_h_a_, double DailyHeatingOperationHours_h_day_, double DailyVentilationOperatingHours_h_day_, double NumberOfMaxTabsPerDay_, double Latitude_degree_)
        {
            // Height of the utilization level
            double tmpUtilizationLevel = 0;
            // Input 1 maps to height 0. Every other value maps to 0.8 m.
            if (HeightOfUtilizationLevel_1_m_ == 1) 
                tmpUtilizationLevel = 0; // centre: output, everything in the middle of the room
            else tmpUtilizationLevel = 0.8;

            // NaN fills one constructor slot for which this input has no value.
            utilisationPattern.Add(new c_UtilizationPattern(ID_Utilization_Pattern_, BeginUtilization_h_, EndUtilization_h_, AnnualUtilizationDays_day_a_, IlluminationLevel_lux_, 
                tmpUtilizationLevel, RelativeAbsenteeism_, PartUseFactorOfBuildingOperatingPeriodForLighting_, AverageOccupancy_m2_Pers_, RoomSetpointTemperature_degreeC_, HeatingTemperatureReduction_K_, 
                DailyUtilizationHours_h_day_, AnnualUtilizationHours_h_a_, AnnualUtilizationHoursDaytime_h_a_, AnnualUtilizationHoursNighttime_h_a_, DailyHeatingOperationHours_h_day_,
                DailyVentilationOperatingHours_h_day_, NumberOfMaxTabsPerDay_, double.NaN, Latitude_degree_));
        }
        // AHRI calculation procedure for the heat recovery efficiency according to "ANSI/AHRI Standard 1060-2017 I-P"
        public double calc_AHRI_heatrecoveryefficiency(double DesignAirflow, double Airflow100, double sensheating100, double sensheating75, double senscooling100, double senscooling75, double latheating100, double latheating75, double latcooling100, double latcooling75,
            out double DesignSensHeating, out double DesignSensCooling, out double DesignLatHeating, out double DesignLatCooling)
        {
            double slopesh, slopesc, sloplh, slopelc, tempsh, tempsc, templh, templc;
            // The reference points are 100 % and 75 % of rated flow, so the step is 0.25 *
            // Airflow100 and Airflow100 must not be zero. For example, 0.80 at 200 m³/h and 0.84
            // at 150 m³/h give a slope of 0.0008 per m³/h. At a design flow of 160 m³/h this
            // yields 0.80 + 40 * 0.0008 = 0.832.
            slopesh = (sensheating75 - sensheating100) / (Airflow100 - 0.75 * Airflow100); // interpolation
            slopesc = (senscooling75 - senscooling100) / (Airflow100 - 0.75 * Airflow100); // interpolation
            sloplh = (latheating75 - latheating100) / (Airflow100 - 0.75 * Airflow100); // interpolation
            slopelc = (latcooling75 - latcooling100) / (Airflow100 - 0.75 * Airflow100); //interoplation

            // Calc
            tempsh = sensheating100 + (Airflow100 - DesignAirflow) * slopesh;
            // Linear extrapolation also applies outside the 75–100 % range. Nothing limits the
            // result.
            tempsc = senscooling100 + (Airflow100 - DesignAirflow) * slopesc;
            templh = latheating100 + (Airflow100 - DesignAirflow) * sloplh;
            templc = latcooling100 + (Airflow100 - DesignAirflow) * slopelc;

            // Catch
            DesignSensHeating = tempsh;
            DesignSensCooling = tempsc;
            DesignLatHeating = templh;
            DesignLatCooling = templc;

            // Catch errors
            if (DesignSensHeating > 1) DesignSensHeating = DesignSensHeating / 100;

            // Only the sensible heating value is returned, and only that value is rescaled from
            // percent. The other three are passed out through the out parameters as computed.
            return DesignSensHeating;
        }
        public void add_ExhaustVentilation(int Type_, double ExhaustVolumeFlowRate_m3_h_, double RunTimePerUse_min_, double RunTimePerYear_min_, out double RunTimePerUse_Output_min, out double RunTimePerYear_Output_min_, out double RunTimePerDay_Output_min_, out double DailyExhaustTotal_m3, out double DailyExhaustRateTotal_m3_h)
        {
            double VolFactor;

            VolFactor = 1;
            // Choice 2 scales by the number of occupants. Otherwise the factor is one per 35 m² of
            // treated floor area, so 140 m² gives 4. A zero input keeps the factor at 1.
            if (Choice_PlanedNumberOfOccupants == 2)
            {
                if (NumberOfOccupantsInput != 0)
                {
                    VolFactor = NumberOfOccupantsInput;
                }
            }
            else
            {
                if (TreatedFloorArea_m2 != 0)
                {
                    VolFactor = TreatedFloorArea_m2 / 35;
                }
            }
            
            ExhaustVentilation.Add(new c_ExhaustVentilation(Type_, ExhaustVolumeFlowRate_m3_h_, RunTimePerUse_min_, RunTimePerYear_min_, VolFactor));

            // Outputs
            if (ExhaustVentilation.Count >= 1)
            {
                // The per-run outputs describe the entry just added, while the totals cover all
                // entries.
                RunTimePerUse_Output_min = ExhaustVentilation[ExhaustVentilation.Count - 1].RunTimePerUse_min;
                RunTimePerYear_Output_min_ = ExhaustVentilation[ExhaustVentilation.Count - 1].RunTimePerYear_min;
                RunTimePerDay_Output_min_ = ExhaustVentilation[ExhaustVentilation.Count - 1].RunTimePerDay_min;

                ExhaustVentilation_DailyExhaustTotal_m3 = 0;
                ExhaustVentilation_DailyExhaustRateTotal_m3_h = 0;
                for (int i = 0; i < ExhaustVentilation.Count; i++)
                {
                    // The sums use the stored daily values of each entry, which calc_ventilation
                    // recomputes.
                    ExhaustVentilation_DailyExhaustTotal_m3 = ExhaustVentilation_DailyExhaustTotal_m3 + ExhaustVentilation[i].DailyExhaust_m3;
                    ExhaustVentilation_DailyExhaustRateTotal_m3_h = ExhaustVentilation_DailyExhaustRateTotal_m3_h + ExhaustVentilation[i].DailyExhaustRate_m3_h;
                }
                DailyExhaustTotal_m3 = ExhaustVentilation_DailyExhaustTotal_m3;
                DailyExhaustRateTotal_m3_h = ExhaustVentilation_DailyExhaustRateTotal_m3_h;
            }
            else
            {
                // Since an entry is added just above, the list is never empty here and this branch
                // does not run.
                RunTimePerUse_Output_min = 0;
                RunTimePerYear_Output_min_ = 0;
                RunTimePerDay_Output_min_ = 0;
                DailyExhaustTotal_m3 = 0;
                DailyExhaustRateTotal_m3_h = 0;
            }
        }
        private void calc_ventilation()
        {
            // Check whether efficiency value is entered as fraction (0.75) or in percent (75) -> transform into fraction
            if (HeatRecoveryUnit.HeatRecoveryEfficiency > 1)
            {
                HeatRecoveryUnit.HeatRecoveryEfficiency = HeatRecoveryUnit.HeatRecoveryEfficiency / 100;
                // The value is still converted; the code only records that percent input was
                // detected.
                errorCodes.Add(2611);
            }
            // Check whether efficiency value is entered as fraction (0.75) or in percent (75) -> transform into fraction
            if (HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger > 1)
            {
                HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger = HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger / 100;
                // Same handling as above: the value is converted to a fraction and the code is
                // recorded.
                errorCodes.Add(2612);
            }

            // Value for the external climate, if earth tubes are installed, 
            // then the whole time initial temperature from the hourly balance is used and for an ideal building the value of the climate is inserted each time,  
            // knowing that this will simply raise the temperature profile to a higher level
            if (Choice_Version >= 4)
            {
                // From version 4 on, the ambient temperature for ventilation is used directly
                // instead of being derived from degree hours.
                AverageAmbientTemperatureHeating_degreeC = Average_AmbientTemperature_Ventilation_degreeC;
            }
            else
            {
                // HeatingDegreeHours is taken in kKh, hence the factor 1000. For example, 66 kKh
                // over 220 days gives 66000 / 24 / 220 = 12.5 K, so the average is 20 - 12.5 = 7.5
                // °C. Zero HeatingDays divides by zero here.
                AverageAmbientTemperatureHeating_degreeC = 20 - (HeatingDegreeHours * 1000 / 24 / HeatingDays);
            };

            //Protection coefficient factors for the leakage
            // 2.3.4 Input characteristics of the building
            // Check: is there a value for the protection coefficient factor?
            if (double.IsNaN(WindProtectionCoefficient_e))
            {
                // No: take the standard value which is recommended by the DIN 4701 or ISO 13790
                WindProtectionCoefficient_e = 0.07; // (1) shielded for normal passive house, standard 13790 0.07, DIN 4701-10 0.03
            }
            // Protection coefficients for the calculation of the heating demands are different values
            WindProtectionCoefficient_e_HeatingLoad = WindProtectionCoefficient_e * 2.5; // 2.5 factor for heat (1) strong local/ (2) heavy shielding
            // Special protection coefficient for the leakage balance ventilation/infiltration
            if (double.IsNaN(WindProtectionCoefficient_f))
            {
                // Default shielding coefficient f when none is given.
                WindProtectionCoefficient_f = 15;
            }

            // Convert leakiness into air change rates or the other way round
            // Air change rates as input
            if (Choice_InfiltrationUnit == 1)
            {
                // Air change rate is given, so it is converted to permeability. For example, 0.6
                // 1/h * 500 m³ / 600 m² = 0.5 m³/(h m²).
                InfiltrationPressureTest_m3_hm2 = InfiltrationPressureTest_1_h * RoomVentilationVolume_m3 / AreaSumEnvelopeArea_m2;
            }
            // Flow rate as input
            else
            {
                // Permeability is given, so it is converted back to an air change rate with the
                // same volume and envelope area.
                InfiltrationPressureTest_1_h = InfiltrationPressureTest_m3_hm2 * AreaSumEnvelopeArea_m2 / RoomVentilationVolume_m3;
            }
            // Used also for the klimtisierung
            AirPermeability_m3_hm2 = InfiltrationPressureTest_1_h * RoomVentilationVolume_m3 / AreaSumEnvelopeArea_m2;

            // Average area of occupancy
            Occupancy_m2_P = TreatedFloorArea_m2 / NumberOfOccupants;

            // Supply air demand per person
            SupplyAirDemand_m3_h = SupplyAirPerPerson_m3_Ph * NumberOfOccupants;
            // 0.3 1/h raised by the factor 1.3, so 0.39 1/h times the ventilated volume. For
            // example, 500 m³ gives 195 m³/h.
            VolumetricAirDemand_m3_h = RoomVentilationVolume_m3 * 0.3 * 1.3;

            // Laundry, dish washing and bathroom exhaust is entered by the user manually
            
            // Sum of the customer based exhaust air flow rates
            if (ExhaustVentilation.Count >= 1)
            {
                // Totals restart at zero, so repeated calls do not accumulate.
                ExhaustVentilation_DailyExhaustTotal_m3 = 0;
                ExhaustVentilation_DailyExhaustRateTotal_m3_h = 0;
                for (int i = 0; i < ExhaustVentilation.Count; i++)
                {
                    if (ExhaustVentilation[i].Type == 1) // bathrooms
                    {
                        ExhaustVentilation[i].RunTimePerUse_min = 45;
                        // Bathroom entries always get 45 min per use, which overrides the user
                        // input, times 50.16 uses per occupant per year. For example, 2 occupants
                        // give 45 * 2 * 50.16 = 4514.4 min/a, or about 12.37 min per day.
                        ExhaustVentilation[i].RunTimePerYear_min = ExhaustVentilation[i].RunTimePerUse_min * NumberOfOccupants * 50.160000000000004;
                        ExhaustVentilation[i].RunTimePerDay_min = ExhaustVentilation[i].RunTimePerYear_min / 365;
                    }
                    else if (ExhaustVentilation[i].Type == 2) // kitchen
                    {
                        ExhaustVentilation[i].RunTimePerUse_min = 20;
                        // Kitchen entries always get 20 min per use, 100 times per occupant per
                        // year. For example, 2 occupants give 4000 min/a, or about 10.96 min per
                        // day.
                        ExhaustVentilation[i].RunTimePerYear_min = ExhaustVentilation[i].RunTimePerUse_min * 100 * NumberOfOccupants; // times a year, factor 100
                        ExhaustVentilation[i].RunTimePerDay_min = ExhaustVentilation[i].RunTimePerYear_min / 365;
                    }
                    else if (ExhaustVentilation[i].Type == 3) // others
                    {
                        // if no time set is available of total running hours per year, multiplay run time per use with 365 days
                        if (double.IsNaN(ExhaustVentilation[i].RunTimePerYear_min))
                        {
                            // Other appliances without a yearly run time are assumed to run once
                            // per day all year.
                            ExhaustVentilation[i].RunTimePerYear_min = ExhaustVentilation[i].RunTimePerUse_min * 365;
                        }
                        // operation hours per day
                        ExhaustVentilation[i].RunTimePerDay_min = ExhaustVentilation[i].RunTimePerYear_min / 365;
                    }

                    // Calculate daily exhaust air volume ->
                    ExhaustVentilation[i].DailyExhaust_m3 = ExhaustVentilation[i].RunTimePerDay_min * ExhaustVentilation[i].ExhaustVolumeFlowRate_m3_h / 60; // minutes into hour
                    // Daily minutes times flow, spread over 24 h. For example, 12.37 min at 60
                    // m³/h gives 12.37 m³ per day, or about 0.52 m³/h averaged.
                    ExhaustVentilation[i].DailyExhaustRate_m3_h = ExhaustVentilation[i].RunTimePerDay_min * ExhaustVentilation[i].ExhaustVolumeFlowRate_m3_h / (60 * 24);
                    // NaN values from missing input are set to zero, so a single entry cannot turn
                    // the sums below into NaN.
                    if (double.IsNaN(ExhaustVentilation[i].DailyExhaust_m3))
                    {
                        ExhaustVentilation[i].DailyExhaust_m3 = 0;
                    }
                    if (double.IsNaN(ExhaustVentilation[i].DailyExhaustRate_m3_h))
                    {
                        ExhaustVentilation[i].DailyExhaustRate_m3_h = 0;
                    }

                    ExhaustVentilation_DailyExhaustTotal_m3 = ExhaustVentilation_DailyExhaustTotal_m3 + ExhaustVentilation[i].DailyExhaust_m3;
                    ExhaustVentilation_DailyExhaustRateTotal_m3_h = ExhaustVentilation_DailyExhaustRateTotal_m3_h + ExhaustVentilation[i].DailyExhaustRate_m3_h;
                }
            }

            //Calculation of the additional ventilation units
            Choice_Ventilation = 2; // switch to the ventilation model
            // This must run after the exhaust totals above and after the model switch. The AddVent
            // values read below are taken from its results.
            this.calc_ventilation_additional();

            // Averaging of the input of the ventilation units in question
            // Leftover from the normal model
            // The aim is to reach further uniform shapes, as one end result for all models; in this case regard the averaging
            // Averaging of the moisture recovery rates
            double div;
            div = 0;
            EfficiencyHumidityRecUsed = 0;
            for (int i = 0; i < VentilationUnit.Count; i++)
            {
                // The moisture recovery is weighted by each unit's average operating flow. For
                // example, 0.6 at 100 m³/h and 0 at 50 m³/h give 0.4.
                EfficiencyHumidityRecUsed = EfficiencyHumidityRecUsed + VentilationUnit[i].HumidityRecoveryEfficiency * VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h;
                div = div + VentilationUnit[i].AverageVolumeFlowRateDuringOperationPerUnit_m3_h;
            }
            // division by the quantity of the unit until errors are getting possible
            if (div > 0)
            {
                // If there are no units or their total flow is zero, the moisture recovery stays
                // 0.
                EfficiencyHumidityRecUsed = EfficiencyHumidityRecUsed / div;
            }
            // Rename of the variable that is passed on to the subprograms
            // Connection of the additional ventilation units for the calculation of the spp impact and the heat conversion from electricity required for the ventilation system
            SpecificElectricEfficiency_Wh_m3 = AddVentElectricEfficiency_Wh_m3;

            // Effective air exchange to determine the air change rate
            // Effective heat recovery rate to determine the balance of the whole building
            // Effective shx efficiency rate to determine the energy demand  
            // Catch connected additional ventilation unit to balance building
            HeatRecoveryEfficiencySHX = AddVentEffectiveSHXEfficiency;
            // The subsoil heat exchanger efficiency is also taken from the additional ventilation
            // result, replacing the normalised input.
            SHXEfficiency = AddVentSHXEfficiency; // missing for some products
            EffectiveHeatRecoveryEfficiency = AddVentEffectiveHeatRecoveryEfficiency;

            // Calculation of the ACH through the appliances being calculated within the additional ventilation aggregates
            AverageAirChangeRate_1_h = AddVentDesignAirChangeRate_1_h;
            AverageAirFlowRate_m3_h = AddVentDesignAirFlowRate_m3_h;
            // This overwrites the efficiency that was normalised from percent at the start of this
            // method. From here on the additional ventilation result applies.
            HeatRecoveryUnit.HeatRecoveryEfficiency = AddVentHeatRecoveryEfficiency;

            // Formatting the output
            Check_FrostProtectionRequired = (int)Check_DefrosterHX;

            // Overpressure of the extract air via the infiltration
            if (Check_TypeOfVentilationSystem_PureExtractAir == 1)
                ExhaustAirOverFLow_1_h = 0;
            else
                ExhaustAirOverFLow_1_h = AverageAirChangeRate_1_h;

                
            // Under PHIUS criteria the net volume ratio of the pressure test is left out.
            if (Check_CertificationCriteria_PHIUS())
            {
                // With e = 0.07, f = 15, n50 = 0.6 1/h and no exhaust overflow (pure extract air),
                // this gives 0.6 * 0.07 = 0.042 1/h. With an overflow of 0.3 1/h the ratio is 0.5
                // and its square is 0.25. The denominator becomes 1 + 15 / 0.07 * 0.25 ≈ 54.6, so
                // the result is about 0.00077 1/h. A zero pressure-test rate gives NaN here, and
                // NaN is reset to zero below.
                InfiltrationAirChangeRate_AnnualDemand_1_h = InfiltrationPressureTest_1_h * WindProtectionCoefficient_e / (1 + WindProtectionCoefficient_f / WindProtectionCoefficient_e * Math.Pow(ExhaustAirOverFLow_1_h / InfiltrationPressureTest_1_h, 2));
                // The heating-load variant uses e * 2.5, so with the default e it works with 0.175
                // instead of 0.07.
                InfiltrationAirChangeRate_HeatingLoad_1_h = InfiltrationPressureTest_1_h * WindProtectionCoefficient_e_HeatingLoad / (1 + WindProtectionCoefficient_f / WindProtectionCoefficient_e_HeatingLoad * Math.Pow(ExhaustAirOverFLow_1_h / InfiltrationPressureTest_1_h, 2));
            }
            else
            {
                // Array 18: balance ventilation infiltration, special case for opposite pressures of pressure test - and in use
                // Input: at a faster pressured building by the passive house duct fan
                // Pretty much useless for output calculation
                if (NetAirVolumePressureTest_m3 == 0 || double.IsNaN(NetAirVolumePressureTest_m3))
                {
                    // Premise that the pressure of the pne-off is the same as during operation.
                    NetAirVolumePressureTest_m3 = RoomVentilationVolume_m3;
                }
                // The same formula, scaled by the ratio of the pressure-test net volume to the
                // ventilated volume. The default set just above makes that ratio 1.
                InfiltrationAirChangeRate_AnnualDemand_1_h = NetAirVolumePressureTest_m3 / RoomVentilationVolume_m3 * InfiltrationPressureTest_1_h * WindProtectionCoefficient_e / (1 + WindProtectionCoefficient_f / WindProtectionCoefficient_e * Math.Pow(ExhaustAirOverFLow_1_h / InfiltrationPressureTest_1_h, 2));
                InfiltrationAirChangeRate_HeatingLoad_1_h = NetAirVolumePressureTest_m3 / RoomVentilationVolume_m3 * InfiltrationPressureTest_1_h * WindProtectionCoefficient_e_HeatingLoad / (1 + WindProtectionCoefficient_f / WindProtectionCoefficient_e_HeatingLoad * Math.Pow(ExhaustAirOverFLow_1_h / InfiltrationPressureTest_1_h, 2));
            }
            // Block against division errors through 0 as it can be approxitmated inside the code in this area
            // Only infiltration upslope or completely close without inputs or ventilation systems
            // A (practically improbable) overpressure of minus 10 does not carry that much into the weight
            // Division by zero is not possible as the input value for the daily ventilation hour is not possible with the value 0
            // As an alternative possibility the durable deactivation of an installation with "NaN" possible
            // nonetheless not yet implementable within the user interface
            // Still not implementable within the user interface, hence "NaN" is possible as variable
            if (double.IsNaN(InfiltrationAirChangeRate_AnnualDemand_1_h))
            {
                // Always assume for place holding no infiltration
                InfiltrationAirChangeRate_AnnualDemand_1_h = 0;
            }
            // A NaN rate, for example from a zero pressure-test value, counts as no infiltration.
            // Without this the NaN would carry into the heating load.
            if (double.IsNaN(InfiltrationAirChangeRate_HeatingLoad_1_h))
            {
                InfiltrationAirChangeRate_HeatingLoad_1_h = 0;
            }


            // Array 12: specified design air flow rate for extract air classes and the extract air system
            if (double.IsNaN(DesignAirFlowRate_Max_m3_h))
            {
                // Premise that turn off means 0, as it also could be with the standard 
                DesignAirFlowRate_Max_m3_h = 0;
                // Variable boundary value, residential optimisation: also other standards are possible, i.e. 54005
                // Does not really care how the situation is with not residential use of 54005
                // Besides that no air exchange is standard as primary factor
                if (Choice_BuildingType == 1)
                {
                    // intermitten exchange possible until only the minimum outdoor air supply air ventilation rate was present
                    if (!Check_ACH_Volumetric_Requirement)
                    {
                        // Lastly the maximum of the supply and extract air demand
                        DesignAirFlowRate_Max_m3_h = Math.Max(SupplyAirDemand_m3_h, TotalExtractAirDemand_m3_h);
                    }
                    else
                    {
                        // Turn off as an output, it is written only within the output within the given standard
                        // Formatting for the rooms other than living rooms from the standard with the settings for the factors for the desgin flow rate
                        DesignAirFlowRate_Max_m3_h = Math.Max(SupplyAirDemand_m3_h, Math.Max(TotalExtractAirDemand_m3_h, RoomVentilationVolume_m3 * 0.3 * 1.3));
                    }
                }
                // Design air flow rate for non residential
                else
                {
                    // For not residential
                    DesignAirFlowRate_Max_m3_h = TotalExtractAirDemand_m3_h;
                }
            }

            // Array 18.1: shutter control
            // Post-processing: summer ventilation of the supply air
            if (double.IsNaN(DesignSupplyVentilationACHSummer_1_h))
            {
                // Explicit setting in case a certain air flow rate is to be used
                DesignSupplyVentilationACHSummer_1_h = AverageAirChangeRate_1_h;
                // This should be put in to the verification!
                if (!Check_2015_OldGUI_Input)
                {
                    // The summer rate is derived only when no explicit summer value was entered
                    // and only for the current input form.
                    MechanicalVentilationSummer_1_h = DesignSupplyVentilationACHSummer_1_h + DesignExhaustVentilationACHSummer_1_h;
                };
            };

        }
        // Description is to be found within the project documentation
        public void add_VentilationUtilisationPattern(int ID_, double DailyHoursMaximum_, double DailyHoursStandard_, double DailyHoursBasic_, double DailyHoursMinimum_, double ReductionOperationStandard_, double ReductionOperationBasic_, double ReductionOperationMinimum_, double UtilisationWeeksPerYear_Weeks_, double UtilisationDaysPerWeek_d_)
        {
            VentilationUtilisationPattern.Add(new c_VentilationUtilisationPattern(ID_, DailyHoursMaximum_, DailyHoursStandard_, DailyHoursBasic_, DailyHoursMinimum_, ReductionOperationStandard_, ReductionOperationBasic_, ReductionOperationMinimum_, UtilisationWeeksPerYear_Weeks_, UtilisationDaysPerWeek_d_ ));
        }
        // Description is to be found within the project documentation
        public void add_VentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, int Assigned_ID_UtilisationPattern_)
        {

            // check whether for the ID of the input pattern exists
            int index;
            index = -1;
            // The first pattern with a matching ID is used.
            for (int i = 0; i < VentilationUtilisationPattern.Count; i++)
            {
                if (Assigned_ID_UtilisationPattern_ == VentilationUtilisationPattern[i].ID)
                {
                    index = i;
                    break;
                }
                else
                    index = -1;
            }

            if (index >= 0)
            {
                // The room copies the pattern values at this point. Later changes to the pattern
                // do not reach it.
                VentilationRoom.Add(new c_VentilationRoom(Quantity_, Assigned_ID_Ventilation_Unit_, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, VentilationUtilisationPattern[index].UtilisationHoursPerDay_h, VentilationUtilisationPattern[index].UtilisationDaysPerWeek_d, 
                    VentilationUtilisationPattern[index].UtilisationWeeksPerYear_Weeks, VentilationUtilisationPattern[index].ReductionFaktor1, VentilationUtilisationPattern[index].ReductionOperationDuration1, VentilationUtilisationPattern[index].ReductionFaktor2, VentilationUtilisationPattern[index].ReductionOperationDuration2, VentilationUtilisationPattern[index].ReductionFaktor3, VentilationUtilisationPattern[index].ReductionOperationDuration3, Assigned_ID_UtilisationPattern_));
            }
            else
                VentilationRoom.Add(new c_VentilationRoom(Quantity_, Assigned_ID_Ventilation_Unit_, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, 24, 7, 52, 1, 1, 0,0,0,0,0));
        }
        // Description is to be found within the project documentation
        public void add_VentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, double DailyHoursMaximum, double DailyHoursStandard, double DailyHoursBasic, double DailyHoursMinimum, double ReductionOperationStandard, double ReductionOperationBasic, double ReductionOperationMinimum, double UtilisationWeeksPerYear_Weeks_, double UtilisationDaysPerWeek_d_)
        {
            int tempID;

            // Add ventilation room with specific input values
            tempID = VentilationUtilisationPattern.Count + 1;
            // Select new utilisation pattern
            VentilationUtilisationPattern.Add(new c_VentilationUtilisationPattern(tempID, DailyHoursMaximum, DailyHoursStandard, DailyHoursBasic, DailyHoursMinimum, ReductionOperationStandard, ReductionOperationBasic, ReductionOperationMinimum, UtilisationWeeksPerYear_Weeks_, UtilisationDaysPerWeek_d_ ));
            // The pattern just added is always the last one in the list.
            var index = VentilationUtilisationPattern.Count - 1;

            VentilationRoom.Add(new c_VentilationRoom(Quantity_, Assigned_ID_Ventilation_Unit_, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, VentilationUtilisationPattern[index].UtilisationHoursPerDay_h, VentilationUtilisationPattern[index].UtilisationDaysPerWeek_d, 
                VentilationUtilisationPattern[index].UtilisationWeeksPerYear_Weeks, VentilationUtilisationPattern[index].ReductionFaktor1, VentilationUtilisationPattern[index].ReductionOperationDuration1, VentilationUtilisationPattern[index].ReductionFaktor2, VentilationUtilisationPattern[index].ReductionOperationDuration2, VentilationUtilisationPattern[index].ReductionFaktor3, VentilationUtilisationPattern[index].ReductionOperationDuration3, tempID));
        }
        // User interface auxiliary calculation: input air flow rates of the ventilation rooms
        // The rooms with all their attributes must be passed
        public double calc_AirFlowRateVentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, int Assigned_ID_UtilisationPattern_)
        {
            // check whether for the ID of the input pattern exists
            int index = -1;
            // No break here, so with duplicate IDs the last match is used. The add method instead
            // uses the first.
            for (int i = 0; i < VentilationUtilisationPattern.Count; i++)
            {
                if (Assigned_ID_UtilisationPattern_ == VentilationUtilisationPattern[i].ID)
                {
                    index = i;
                }
            }

            // -1 tells the caller that the pattern ID was not found, since it cannot be a valid
            // flow.
            if (index < 0)
                return index;
            else
            {
                c_VentilationRoom tempVentilationRoom;
                // This room is built only to compute its value and is never added to the list. The
                // unit ID is fixed at 1.
                tempVentilationRoom = new c_VentilationRoom(Quantity_, 1, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, VentilationUtilisationPattern[index].UtilisationHoursPerDay_h, VentilationUtilisationPattern[index].UtilisationDaysPerWeek_d,
                VentilationUtilisationPattern[index].UtilisationWeeksPerYear_Weeks, VentilationUtilisationPattern[index].ReductionFaktor1, VentilationUtilisationPattern[index].ReductionOperationDuration1, VentilationUtilisationPattern[index].ReductionFaktor2, VentilationUtilisationPattern[index].ReductionOperationDuration2, VentilationUtilisationPattern[index].ReductionFaktor3, VentilationUtilisationPattern[index].ReductionOperationDuration3, 1); // Placeholding ID = 1
                                                                                                                                                                       
                return tempVentilationRoom.AverageAirFlowRate_m3_h;
            }
        }
        // User interface auxiliary calculation: input air change rates of the ventilation rooms
        // The rooms with all their attributes must be passed
        public double calc_AirChangeRateVentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, int Assigned_ID_UtilisationPattern)
        {
            // check whether for the ID of the input pattern exists
            int index = -1;
            for (int i = 0; i < VentilationUtilisationPattern.Count; i++)
            {
                if (Assigned_ID_UtilisationPattern == VentilationUtilisationPattern[i].ID)
                {
                    index = i;
                }
            }

            // Returns -1 when the pattern ID is unknown, as above.
            if (index < 0)
                return index;

            //define object
            c_VentilationRoom tempVentilationRoom;
            
            // define room using utilization code
            tempVentilationRoom = new c_VentilationRoom(Quantity_, 1, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, VentilationUtilisationPattern[index].UtilisationHoursPerDay_h, VentilationUtilisationPattern[index].UtilisationDaysPerWeek_d,
            VentilationUtilisationPattern[index].UtilisationWeeksPerYear_Weeks, VentilationUtilisationPattern[index].ReductionFaktor1, VentilationUtilisationPattern[index].ReductionOperationDuration1, VentilationUtilisationPattern[index].ReductionFaktor2, VentilationUtilisationPattern[index].ReductionOperationDuration2, VentilationUtilisationPattern[index].ReductionFaktor3, VentilationUtilisationPattern[index].ReductionOperationDuration3, -1); // Placeholding ID = -1
            // The utilisation factor is returned, not an air change rate.
            return tempVentilationRoom.UtilisationFactor;
        }
        // User interface auxiliary calculation: input air flow rates of the ventilation rooms
        // The rooms with all their attributes must be passed
        // Utilisation pattern input as parameters
        public double calc_AirFlowRateVentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, double DailyHoursMaximum, double DailyHoursStandard, double DailyHoursBasic, double DailyHoursMinimum, double ReductionOperationStandard, double ReductionOperationBasic, double ReductionOperationMinimum, double UtilisationWeeksPerYear_Weeks_, double UtilisationDaysPerWeek_d_)
        {
            // Calculate utilisation factor
            // *** The following is an initial input parameter ****
            // any percentage of the DailyHoursMaximum is with 50% of the operating hours of the standard room temperature
            double factorMax;
            // Each time share is its hours over 24. For example, 8 h gives 0.333.
            factorMax = (DailyHoursMaximum / 24);
            // set back temperature of standard Phase I and basic Phase II cumulated in one variable with an average reduction of operation time of (Standard * SetBack_Standard + Basic * SetBack_Basic) / (Basic + Standard)
            double factorStandard;
            // Standard and basic hours share one band. For example, 6 + 4 h gives 0.417.
            factorStandard = (DailyHoursStandard + DailyHoursBasic) / (24);
            // set back temperature of low time
            double factorXMin;
            factorXMin= (DailyHoursMinimum / 24);
            // Operation hours of maximum area per day run without reduction
            double ReductionDaytimeMaximum;
            // The maximum band runs without reduction.
            ReductionDaytimeMaximum = 1;
            // Operation hours of standard area of reduction factor 1 und reduction factor 2 to calculate the average reduction
            double ReductionDaytimeStandard;
            // Hour-weighted mean reduction. For example, (0.8 * 6 + 0.6 * 4) / 10 = 0.72.
            ReductionDaytimeStandard = (DailyHoursStandard + DailyHoursBasic) == 0 ? 0 : (ReductionOperationStandard * DailyHoursStandard + ReductionOperationBasic * DailyHoursBasic) / (DailyHoursStandard + DailyHoursBasic);
            // average reduction Program operation hours low
            double ReductionDaytimeMinimum;
            ReductionDaytimeMinimum = ReductionOperationMinimum;
            //**** Application of the attributes on the design of the variable with utilisation code ****
            // Sum of all daily operation hours
            double OperatingHoursSyMin; // Symbol-Min
            // Total daily operating hours across all four bands. For example, 8 + 6 + 4 + 6 = 24.
            OperatingHoursSyMin = DailyHoursMaximum + DailyHoursStandard + DailyHoursBasic + DailyHoursMinimum;
            // A temporary room used only for its result, with unit ID 1.
            c_VentilationRoom dummy = new c_VentilationRoom(Quantity_, 1, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, 
                OperatingHoursSyMin, // the sum of the opening hours, important for the operation hours output
                UtilisationDaysPerWeek_d_, // the days proportion of the application time in a year comparative interval week for availability of the sub installation
                UtilisationWeeksPerYear_Weeks_,
                ReductionDaytimeMaximum, factorMax, // maximum range without reduction
                ReductionDaytimeStandard, factorStandard, // standard and basic range with the averaged reduction
                ReductionDaytimeMinimum, factorXMin, // low time range
                1);
            // The day split up operating hours with the reductions characterise the set back time phases within the room utilisation
            return dummy.AverageAirFlowRate_m3_h;
        }
        // User interface auxiliary calculation: input air change rates of the ventilation rooms
        // The rooms with all their attributes must be passed
        // Utilisation pattern input as parameters
        public double calc_AirChangeRateVentilationRoom(int Quantity_, int Assigned_ID_Ventilation_Unit_, double RoomArea_m2_, double ClearRoomHeight_m_, double VolumeFlowRateSupplyAir_m3_h_, double VolumeFlowRateExhaustAir_m3_h_, double VolumeFLowRateBetweenRooms_m3_h_, double DailyHoursMaximum, double DailyHoursStandard, double DailyHoursBasic, double DailyHoursMinimum, double ReductionOperationStandard, double ReductionOperationBasic, double ReductionOperationMinimum, double UtilisationWeeksPerYear_Weeks_, double UtilisationDaysPerWeek_d_)
        {
            // Calculate utilisation factor
            // *** The following is an initial input parameter ****
            // any percentage of the DailyHoursMaximum is with 50% of the operating hours of the standard room temperature
            double factorMax;
            // Same band split as the air flow variant above; both must stay in step.
            factorMax = (DailyHoursMaximum / 24);
            // set back temperature of standard Phase I and basic Phase II cumulated in one variable with an average reduction of operation time of (Standard * SetBack_Standard + Basic * SetBack_Basic) / (Basic + Standard)
            double factorStandard;
            factorStandard = (DailyHoursStandard + DailyHoursBasic) / (24);
            // set back temperature of low time
            double factorXMin;
            factorXMin= (DailyHoursMinimum / 24);
            // Operation hours of maximum area per day run without reduction
            double ReductionDaytimeMaximum;
            ReductionDaytimeMaximum = 1;
            // Operation hours of standard area of reduction factor 1 und reduction factor 2 to calculate the average reduction
            double ReductionDaytimeStandard;
            // Hour-weighted mean reduction of the standard and basic bands.
            ReductionDaytimeStandard = (DailyHoursStandard + DailyHoursBasic) == 0 ? 0 : (ReductionOperationStandard * DailyHoursStandard + ReductionOperationBasic * DailyHoursBasic) / (DailyHoursStandard + DailyHoursBasic);
            // average reduction Program operation hours low
            double ReductionDaytimeMinimum;
            ReductionDaytimeMinimum = ReductionOperationMinimum;
            //**** Application of the attributes on the design of the variable with utilisation code ****
            // Sum of all daily operation hours
            double OperatingHoursSyMin; // Symbol-Min
            OperatingHoursSyMin = DailyHoursMaximum + DailyHoursStandard + DailyHoursBasic + DailyHoursMinimum;
            // Same temporary room as in the flow variant; only the air change rate is returned.
            c_VentilationRoom dummy = new c_VentilationRoom(Quantity_, 1, RoomArea_m2_, ClearRoomHeight_m_, VolumeFlowRateSupplyAir_m3_h_, VolumeFlowRateExhaustAir_m3_h_, VolumeFLowRateBetweenRooms_m3_h_, 
                OperatingHoursSyMin, // the sum of the opening hours, important for the operation hours output
                UtilisationDaysPerWeek_d_, // the days proportion of the application time in a year comparative interval week for availability of the sub installation
                UtilisationWeeksPerYear_Weeks_,
                ReductionDaytimeMaximum, factorMax, // maximum range without reduction
                ReductionDaytimeStandard, factorStandard, // standard and basic range with the averaged reduction
                ReductionDaytimeMinimum, factorXMin, // low time range
                1);
            // The day split up operating hours with the reductions characterise the set back time phases within the room utilisation
            return dummy.AverageAirChangeRate_1_h;
        }
        // Description is to be found within the project documentation
        public void add_VentilationUnit(int ID_, int Quantity_, int WithinThermalEnvelope_, double PressureLoss_ODA_SUP_Pa_, double PressureLoss_ETA_EHA_Pa_, double PressureLoss_Additional_Pa_, double SHX_Efficiency_SubsoilHeatExchanger_, double RangeVolumeFlowRateFrom_m3_h_, double RangeVolumeFlowRateTo_m3_h_, double ExternalPressurePerLine_Pa_, double PressureSubtraction_Pa_, double HeatRecoveryEfficiency_, double ElectricEfficiency_Wh_m3_, int Check_FrostProtectionRequired_, int NoSummerBypass_, int Check_DefrostRequired_, double TemperatureBelowDefrostMustBeUsed_, double HumidityRecoveryEfficiency_)
        {
            VentilationUnit.Add(new c_VentilationUnit(ID_, Quantity_, WithinThermalEnvelope_, PressureLoss_ODA_SUP_Pa_, PressureLoss_ETA_EHA_Pa_, PressureLoss_Additional_Pa_, SHX_Efficiency_SubsoilHeatExchanger_, RangeVolumeFlowRateFrom_m3_h_, RangeVolumeFlowRateTo_m3_h_, ExternalPressurePerLine_Pa_, PressureSubtraction_Pa_, HeatRecoveryEfficiency_, ElectricEfficiency_Wh_m3_, Check_FrostProtectionRequired_, NoSummerBypass_, Check_DefrostRequired_, TemperatureBelowDefrostMustBeUsed_, HumidityRecoveryEfficiency_));
        }
        // Description is to be found within the project documentation
        public void add_VentilationUnit(int ID_, int Quantity_, int WithinThermalEnvelope_, double PressureLoss_ODA_SUP_Pa_, double PressureLoss_ETA_EHA_Pa_, double PressureLoss_Additional_Pa_, double SHX_Efficiency_SubsoilHeatExchanger_, double RangeVolumeFlowRateFrom_m3_h_, double RangeVolumeFlowRateTo_m3_h_, double ExternalPressurePerLine_Pa_, double PressureSubtraction_Pa_, double HeatRecoveryEfficiency_, double ElectricEfficiency_Wh_m3_, int Check_FrostProtectionRequired_, int NoSummerBypass_, int Check_DefrostRequired_, double TemperatureBelowDefrostMustBeUsed_)
        {
            // Without a moisture recovery input, that value is NaN.
            VentilationUnit.Add(new c_VentilationUnit(ID_, Quantity_, WithinThermalEnvelope_, PressureLoss_ODA_SUP_Pa_, PressureLoss_ETA_EHA_Pa_, PressureLoss_Additional_Pa_, SHX_Efficiency_SubsoilHeatExchanger_, RangeVolumeFlowRateFrom_m3_h_, RangeVolumeFlowRateTo_m3_h_, ExternalPressurePerLine_Pa_, PressureSubtraction_Pa_, HeatRecoveryEfficiency_, ElectricEfficiency_Wh_m3_, Check_FrostProtectionRequired_, NoSummerBypass_, Check_DefrostRequired_, TemperatureBelowDefrostMustBeUsed_, double.NaN));
        }
        // User interface auxiliary calculation: effective heat recovery of a ventilation unit
        public double get_VentilationUnitHeatRecovery_Percent(int VentilationUnitID)
        {
            double output;
            output = 0;

            // Returns 0 when no unit has the ID. With duplicate IDs the last match is used.
            if (VentilationUnit.Count > 0)
            {
                for (int i = 0; i < VentilationUnit.Count; i++)
                {
                    if (VentilationUnit[i].ID == VentilationUnitID)
                    {
                        output = VentilationUnit[i].EffectiveHeatRecoveryEfficiency;
                    }
                }
            }
            return output;
        }
        //***************************************************************
        // User interface: add ventilation duct of the ventilaiton system
        //***************************************************************
        // Description is to be found within the project documentation
        public void add_VentilationDuctSection(int ID_, int Quantity_, int DuctShape_, int DuctType_, double RoundDuctDiameter_mm_, double RectangularDuctWidth_mm_, double RectangularDuctHeight_mm_, double LenghtOfDuct_m_, double InsulationThickness_mm_, double ThermalConductivity_W_mK_, int IsReflective_)
        {
            VentilationDuctSection.Add(new c_VentilationDuctSection(ID_, Quantity_, DuctShape_, DuctType_, RoundDuctDiameter_mm_, RectangularDuctWidth_mm_, RectangularDuctHeight_mm_, InsulationThickness_mm_, ThermalConductivity_W_mK_, IsReflective_, LenghtOfDuct_m_));

        }
        // Description is to be found within the project documentation
        public void AssignVentilationUnitToDuct(int VentilationDuctID, int VentilationUnitID)
        {
            bool VentilationUnitIDExist;
            VentilationUnitIDExist = false;

            // Nothing is connected when either list is empty or the unit ID is not registered.
            if ((VentilationUnit.Count > 0) && (VentilationDuctSection.Count > 0))
            {
                for (int i = 0; i < VentilationUnit.Count; i++)
                {
                    if (VentilationUnit[i].ID == VentilationUnitID)
                    {
                        VentilationUnitIDExist = true;
                    }
                }
                for (int i = 0; i < VentilationDuctSection.Count; i++)
                {
                    if ((VentilationDuctSection[i].ID == VentilationDuctID) & VentilationUnitIDExist)
                    {
                        // Every duct section with the matching ID is connected, including
                        // duplicates.
                        VentilationDuctSection[i].connect_VentilationUnit(VentilationUnitID);
                    }
                }
            }

        }
    }
    //---end of module---
}
