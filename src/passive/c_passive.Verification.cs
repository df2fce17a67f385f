/*
 * Computes pass/fail verification codes for passive house certification, together with the
 * requirement values they are judged against, by reading and writing fields of the partial
 * c_passive class. Demands, loads, overheating frequency and primary energy are first cleared of
 * NaN and negative values. Then the classic block (criteria 1 or 4), the PHIUS 2015 block
 * (criteria 2) and the block guarded by Check_CertificationCriteria_PHIUS2018andLater each run
 * when their condition holds, and each sets the requirement fields and the Verification_* codes.
 * After that, per-person primary energy figures, HygrothermalOK flags checked against limits
 * scaled by HygrothermalOK_AboveRequirement, and degree-day regressions for maximum allowed values
 * are computed. The regression near the end reads Envelope_iCFA_ratio_ft2_ft2 and
 * Occupant_Density_ft2_Person, which only the PHIUS 2018 block sets, and every flag plus the
 * shared errorCodes list decides WUFIplusCalculation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// This method does the PHPP verification calculation.
        /// </summary> 
	    private void calc_verification()
        {
            //   Calculates the verification values and the referenced requirement values.
            //   Verification_HeatingDemand = 0      specific heating demand doesn't reach the target
            //   Verification_HeatingDemand = 1      specific heating demand < specific heating demand requirement
            //   Verification_HeatingDemand = 2      specific heating load < specific heating load requirement
            //
            //   Verification_HeatingLoad = 0      specific heating load doesn't reach the target
            //   Verification_HeatingLoad = 1      specific heating load < specific heating load requirement
            //   Verification_HeatingLoad = 2      specific heating demand < specific heating demand requirement
            //
            //   Verification_CoolingDemand = 0      specific cooling demand doesn't reach the target
            //   Verification_CoolingDemand = 1      specific cooling demand < specific cooling demand requirement
            //   Verification_CoolingDemand = 2      specific cooling load < specific cooling load requirement
            //
            //   Verification_CoolingLoad = 0      specific cooling load doesn't reach the target
            //   Verification_CoolingLoad = 1      specific cooling load < specific cooling load requirement
            //   Verification_CoolingLoad = 2      specific cooling demand < specific cooling demand requirement
            //
            //   Verification_FrequencyOfOverheating = 0      frequency of overheating doesn't reach the target
            //   Verification_FrequencyOfOverheating = 1      frequency of overheating < frequency of overheating 10% or 20% of the hours exceeded requirement
            //   Verification_FrequencyOfOverheating = 2      passiveHouse with active cooling system. In countries where cooling energy demand is not established (Passive House classic), the active systems verification applies 
            //
            //   Verification_PE_Value_Total = 0             PE_Value_Total_kWh_m2a doesn't reach the target
            //   Verification_PE_Value_Total = 1             PE_Value_Total_kWh_m2a < PE_Value_Total_Requirement_kWh_m2a
            //   Verification_PE_Value_Total = 3             PE_Value_Total_kWh_m2a <= (PE_Value_Total_Requirement_kWh_m2a + 0.0001)
            //
            //   Verification_Infiltration = 0             infiltration doesn't reach the target
            //   Verification_Infiltration = 1             InfiltrationPressureTest < InfiltrationPressureTest_Requirement
            //
            //   Verification_EffectiveHeatRecoveryEfficiency = 0      effective heat recovery efficiency doesn't reach the target
            //   Verification_EffectiveHeatRecoveryEfficiency = 1      effective heat recovery efficiency > effective heat recovery efficiency requirement
            //
            //   PE_Value_Unit = 1 = kWh/m²a
            //   PE_Value_Unit = 2 = kWh/person

            if ((SpecificHeatingDemand_kWh_m2a < 0) || (double.IsNaN(SpecificHeatingDemand_kWh_m2a))) {
                // A negative or NaN heating demand is replaced by 0 before any comparison. NaN
                // compares false with everything and would give 0 in every check, whereas 0 passes
                // any non-negative requirement.
                SpecificHeatingDemand_kWh_m2a = 0;
            }

            // Same clamp for the total heating load. The specific heating load is not stored; each
            // check below derives it as HeatingLoad_W / TreatedFloorArea_m2.
            if ((HeatingLoad_W < 0) || (double.IsNaN(HeatingLoad_W))) {
                HeatingLoad_W = 0;
            }

            // The cooling demand is clamped before the annual total is computed from it, so that
            // total never picks up a NaN or negative value from this input.
            if ((SpecificAnnualCoolingDemand_kWh_m2a < 0) || (double.IsNaN(SpecificAnnualCoolingDemand_kWh_m2a))) {
                SpecificAnnualCoolingDemand_kWh_m2a = 0;
            }
            // Annual cooling demand is the specific value times the treated floor area, e.g. 8
            // kWh/m²a × 150 m² = 1200 kWh/a.
            SpecificAnnualCoolingDemand_kWh_a = SpecificAnnualCoolingDemand_kWh_m2a * TreatedFloorArea_m2;

            // Only NaN is replaced here; a negative total cooling load is kept as it is.
            if ((double.IsNaN(CoolingLoad_Total_W))) {
                CoolingLoad_Total_W = 0;
            }
            // This is double division, so a zero TreatedFloorArea_m2 throws no exception: it gives
            // positive infinity for a positive load, or NaN when the load is also 0.
            SpecificCoolingLoad_W_m2 = CoolingLoad_Total_W / TreatedFloorArea_m2;

            // A negative or NaN overheating frequency becomes 0, which then passes any overheating
            // limit.
            if ((FrequencyOfOverheating < 0) || (double.IsNaN(FrequencyOfOverheating))) {
                FrequencyOfOverheating = 0;
            }

            // Primary energy is clamped the same way before the rounded comparisons below.
            if ((PE_Value_Total_kWh_m2a < 0) || (double.IsNaN(PE_Value_Total_kWh_m2a))) {
                PE_Value_Total_kWh_m2a = 0;
            }

            //////////////////////////////////////////////////////////////////////////////
            // classic PassiveHouse ///////////////////////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////////


            if ((Choice_CertificationCriteria == 1) || (Choice_CertificationCriteria == 4))
            {
                // Classic passive house standard requirements

                SpecificHeatingDemand_Requirement_kWh_m2a = 15;
                // Fixed classic limits: heating load and cooling load both use 10 W/m², and the
                // total primary energy limit starts at 120 kWh/m²a.
                SpecificHeatingLoad_Requirement_W_m2 = 10;
                SpecificCoolingLoad_Requirement_W_m2 = 10;
                PE_Value_Total_Requirement_kWh_m2a = 120;

                // In the classic block only building type 2 gets the process-load allowance. The
                // base value is saved first, so the limit without process loads stays available.
                if (Choice_BuildingType == 2)

                {
                    PE_Value_WithoutProcessLoads_Requirement_kWh_m2a = PE_Value_Total_Requirement_kWh_m2a;

                    // Example: a base of 120 plus an increase target of 15 gives a total
                    // requirement of 135 kWh/m²a.
                    PE_Value_Total_Requirement_kWh_m2a = PE_Value_Total_Requirement_kWh_m2a + PrimaryEnergyDemand_ProcessLoads_IncreaseTarget_kWh_m2a;

                }


                // Unit code 1 marks the requirement as per square metre. The per-person figures
                // computed after all blocks follow Choice_BuildingType, not this code.
                PE_Value_Unit = 1;


                // Limit for the pressure-test air change rate and minimum effective heat recovery
                // efficiency. They are compared below against measured values rounded to one and
                // two decimals.
                InfiltrationPressureTest_Requirement_1_h = 0.6;
                EffectiveHeatRecoveryEfficiency_Requirement = 0.75d;

                // additionals to passive house standard
                FrequencyOfOverheating_Requirement = 10;
                // This envelope-based infiltration limit is only stored; nothing in this method
                // compares against it.
                InfiltrationPressureTest_Requirement_m3_hm2 = 0.19144;

                // verification_heating_2 1 or 0

                if (System.Math.Round(SpecificHeatingDemand_kWh_m2a, 0) <= SpecificHeatingDemand_Requirement_kWh_m2a)
                {
                    // Comparisons in this block use Math.Round's default round-half-to-even on
                    // whole numbers. So 15.4 becomes 15 and passes a limit of 15, while 15.5
                    // becomes 16 and fails. Code 1 means the demand itself met its limit.
                    Verification_HeatingDemand = 1;
                }
                else if (System.Math.Round(HeatingLoad_W / TreatedFloorArea_m2, 0) <= SpecificHeatingLoad_Requirement_W_m2)
                {
                    // If the demand fails but the rounded heating load passes, the demand is still
                    // verified with code 2. Example: demand 18 and load 9.6 W/m² (rounded to 10)
                    // gives 2.
                    Verification_HeatingDemand = 2;
                }
                else
                {
                    // Neither the demand nor the load meets its limit.
                    Verification_HeatingDemand = 0;
                }

                // Mirror of the demand check: 1 if the load passes, otherwise 2 if the demand
                // passes. If both pass, both fields read 1; if only one passes, both are non-zero;
                // if neither passes, both are 0.
                if (System.Math.Round(HeatingLoad_W / TreatedFloorArea_m2, 0) <= SpecificHeatingLoad_Requirement_W_m2)
                {
                    Verification_HeatingLoad = 1;
                }
                else if (System.Math.Round(SpecificHeatingDemand_kWh_m2a, 0) <= SpecificHeatingDemand_Requirement_kWh_m2a)
                {
                    Verification_HeatingLoad = 2;
                }
                else
                {
                    Verification_HeatingLoad = 0;
                }


                // If any of the four active cooling or dehumidification flags equals 1, the
                // cooling demand and load checks are used instead of the overheating-frequency
                // check.
                if ((Check_PanelCooling == 1) || (Check_SupplyAirCooling == 1) || (Check_RecirculationCooling == 1) || (Check_AdditionalDehumidification == 1))

                {
                    // Same either/or pattern as heating: code 1 if the rounded cooling demand
                    // passes, otherwise 2 if the rounded specific cooling load passes.
                    if (System.Math.Round(SpecificAnnualCoolingDemand_kWh_m2a, 0) <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                        Verification_CoolingDemand = 1;
                    }
                    else if (System.Math.Round(CoolingLoad_Total_W / TreatedFloorArea_m2, 0) <= SpecificCoolingLoad_Requirement_W_m2)
                    {
                        Verification_CoolingDemand = 2;
                    }
                    else
                    {
                        Verification_CoolingDemand = 0;
                    }

                    // Cooling load counterpart: code 1 if the load passes itself, code 2 if only
                    // the cooling demand does.
                    if (System.Math.Round(CoolingLoad_Total_W / TreatedFloorArea_m2, 0) <= SpecificCoolingLoad_Requirement_W_m2)
                    {
                        Verification_CoolingLoad = 1;
                    }
                    else if (System.Math.Round(SpecificAnnualCoolingDemand_kWh_m2a, 0) <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                        Verification_CoolingLoad = 2;
                    }
                    else
                    {
                        Verification_CoolingLoad = 0;
                    }

                    // With active cooling, overheating frequency is not evaluated and is recorded
                    // as code 2.
                    Verification_FrequencyOfOverheating = 2;
                }
                else
                {
                    // Without active cooling, overheating is checked on the frequency rounded to
                    // two decimals. For example, 10.004 rounds to 10.00 and passes a limit of 10.
                    if (System.Math.Round(FrequencyOfOverheating, 2) <= FrequencyOfOverheating_Requirement)
                    {
                        Verification_FrequencyOfOverheating = 1;
                    }
                    else
                    {
                        Verification_FrequencyOfOverheating = 0;

                    }
                    // When no active cooling is selected, both cooling codes are set to 2 without
                    // any comparison.
                    Verification_CoolingDemand = 2;
                    Verification_CoolingLoad = 2;

                }


                // Total primary energy is rounded to a whole number before comparing, so 120.4
                // passes a limit of 120 while 120.6 fails.
                if (System.Math.Round(PE_Value_Total_kWh_m2a, 0) <= PE_Value_Total_Requirement_kWh_m2a)
                {
                    Verification_PE_Value_Total = 1;
                }
                else
                {
                    Verification_PE_Value_Total = 0;
                }



                // The measured air change rate is rounded to one decimal. So 0.64 becomes 0.6 and
                // passes the 0.6 limit, while 0.66 becomes 0.7 and fails.
                if (System.Math.Round(InfiltrationPressureTest_1_h, 1) <= InfiltrationPressureTest_Requirement_1_h)
                {
                    Verification_Infiltration = 1;
                }
                else
                {
                    Verification_Infiltration = 0;
                }

                // The efficiency, rounded to two decimals, must reach at least the limit. So 0.746
                // rounds to 0.75 and passes, while 0.744 rounds to 0.74 and fails.
                if (System.Math.Round(EffectiveHeatRecoveryEfficiency, 2) >= EffectiveHeatRecoveryEfficiency_Requirement)
                {
                    Verification_EffectiveHeatRecoveryEfficiency = 1;
                }
                else
                {
                    Verification_EffectiveHeatRecoveryEfficiency = 0;
                }
            }


            //////////////////////////////////////////////////////////////////////////////
            // USA - Passive House Institute ////////////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////////

            if (Choice_CertificationCriteria == 2)
            {

                // USA - PHIUS 2015

                HeatingDesignTemperature_F = 32 + 1.8 * HeatingDesignClimateTemperature_degreeC;

                // Design temperatures are converted with F = 32 + 1.8·C, e.g. -10 °C gives 14 °F.
                // The heating value feeds met2 and the cooling value feeds met4.
                CoolingDesignTemperature_F = 32 + 1.8 * CoolingDesignClimateTemperature_degreeC;

                // DDHR in g/kg is divided by 0.45359237 and multiplied by 0.06479891 to get the
                // grains-per-pound value used in met3 and met4.
                DDHR_grains_lb = DDHR_g_kg / 0.45359237 * 0.06479891;

                // met1, the heating demand basis, is floored at 1, so the derived limit stays
                // positive even when the climate terms sum below 1.
                double met1 = System.Math.Max(1, 4.92 + (HDD65_F_days / 1341) - (GlobalSolarRadiation_kWh_m2yr / 482) - (ElectricityPrice_Dollar_kWh / 0.155));
                // met2 has no floor, so in some climates it can reach zero or go negative, and so
                // can the heating load limit derived from it.
                double met2 = 5.5 - 0.058096250852498 * HeatingDesignTemperature_F - 4.58981761914439 * ElectricityPrice_Dollar_kWh + (HDD65_F_days - 4705.23547400612) * (CDD65_F_days - 1375.70642201835) * 0.0000000628799503401;

                // met3, the cooling demand basis, is floored at 1 like met1. It grows with cooling
                // degree days and DDHR and adds a cross term of both, centred on fixed values.
                double met3 = System.Math.Max(1, -5.29 + (CDD65_F_days / 292) + (DDHR_grains_lb / 21.6) + ((CDD65_F_days - 1375.7) * (DDHR_grains_lb - 120.04) / 34812));
                // met4 is the whole cooling load regression scaled by 0.7, with no floor.
                double met4 = (-8.12 + (CoolingDesignTemperature_F / 7.32) + (CDD65_F_days / 2562) + (DDHR_grains_lb / 86.3) + ((CDD65_F_days - 1376) * (CoolingDesignTemperature_F - 92.4) / 27432)) * 0.7;

                // If Choice_RequirementData is 1, all four limits come from the regressions. Any
                // other value copies the user-entered *_Input requirement fields unchanged.
                if (Choice_RequirementData == 1)
                {
                    // Each regression result is scaled by a fixed factor of about 3.154. For the
                    // demands it is 1000 × 0.0002930011… / 0.3048²; for the loads it is 0.2930011…
                    // / 0.3048². For example, met1 = 1 gives a heating demand limit of about 3.15.
                    SpecificHeatingDemand_Requirement_kWh_m2a = met1 * 1000.0 * (0.0002930011111111111 / System.Math.Pow(0.30479999999999996, 2.0));
                    SpecificHeatingLoad_Requirement_W_m2 = met2 * (0.2930011111111111 / System.Math.Pow(0.30479999999999996, 2));
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = met3 * 1000.0 * (0.0002930011111111111 / System.Math.Pow(0.30479999999999996, 2.0));
                    SpecificCoolingLoad_Requirement_W_m2 = met4 * (0.2930011111111111 / System.Math.Pow(0.30479999999999996, 2));
                }
                else
                {
                    SpecificHeatingDemand_Requirement_kWh_m2a = SpecificHeatingDemand_Requirement_Input_kWh_m2a;
                    SpecificHeatingLoad_Requirement_W_m2 = SpecificHeatingLoad_Requirement_Input_W_m2;
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = SpecificAnnualCoolingDemand_Requirement_Input_kWh_m2a;
                    SpecificCoolingLoad_Requirement_W_m2 = SpecificCoolingLoad_Requirement_Input_W_m2;
                }

                // PHIUS 2015 uses an overheating limit of 6 instead of the classic 10.
                FrequencyOfOverheating_Requirement = 6;
                // 0.05 × 0.3048³ × 60 / 0.3048² reduces to 0.05 × 18.288 = 0.9144. Scaled by
                // envelope area over ventilated volume it becomes an air change limit; e.g. 500 m²
                // and 400 m³ give 1.143 1/h. A zero volume makes it infinite.
                InfiltrationPressureTest_Requirement_1_h = ((0.05 * (System.Math.Pow(0.3048, 3) * 60) / System.Math.Pow(0.3048, 2)) * AreaSumEnvelopeArea_m2) / RoomVentilationVolume_m3;
                // The same 0.9144 figure, stored per envelope area; it is not compared within this
                // method.
                InfiltrationPressureTest_Requirement_m3_hm2 = 0.05 * (System.Math.Pow(0.3048, 3) * 60) / System.Math.Pow(0.3048, 2);

                // Residential buildings (type 1) get a per-occupant budget of 6200 spread over the
                // floor area, with unit code 2. For example, 4 occupants on 150 m² give 165.3
                // kWh/m²a. All other types get a flat 120 per m².
                if (Choice_BuildingType == 1)
                {
                    PE_Value_Total_Requirement_kWh_m2a = 6200 * NumberOfOccupants / TreatedFloorArea_m2;
                    PE_Value_Unit = 2;
                }
                else
                {
                    PE_Value_Total_Requirement_kWh_m2a = 120;
                    PE_Value_Unit = 1;

                }

                // The base is stored before the process-load increase. Unlike the classic block,
                // this addition applies to every building type.
                PE_Value_WithoutProcessLoads_Requirement_kWh_m2a = PE_Value_Total_Requirement_kWh_m2a;

                PE_Value_Total_Requirement_kWh_m2a = PE_Value_Total_Requirement_kWh_m2a + PrimaryEnergyDemand_ProcessLoads_IncreaseTarget_kWh_m2a;


                // PHIUS 2015 compares heating and cooling values without rounding and has no
                // either/or fallback, so each code is only 1 or 0.
                if (SpecificHeatingDemand_kWh_m2a <= SpecificHeatingDemand_Requirement_kWh_m2a)
                {
                    Verification_HeatingDemand = 1;
                }
                else
                {
                    Verification_HeatingDemand = 0;
                }

                // The specific heating load is the total load divided by the floor area at
                // comparison time; a zero area gives infinity or NaN, and both fail.
                if (HeatingLoad_W / TreatedFloorArea_m2 <= SpecificHeatingLoad_Requirement_W_m2)
                {
                    Verification_HeatingLoad = 1;
                }
                else
                {
                    Verification_HeatingLoad = 0;
                }

                // With active cooling, overheating is not evaluated and gets code 2. Without it,
                // overheating is checked and the cooling demand and load are still compared,
                // unlike in the classic block.
                if ((Check_PanelCooling == 1) || (Check_SupplyAirCooling == 1) || (Check_RecirculationCooling == 1) || (Check_AdditionalDehumidification == 1))

                {
                    if (SpecificAnnualCoolingDemand_kWh_m2a <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                        Verification_CoolingDemand = 1;
                    }
                    else
                    {
                        Verification_CoolingDemand = 0;
                    }


                    if (CoolingLoad_Total_W / TreatedFloorArea_m2 <= SpecificCoolingLoad_Requirement_W_m2)
                    {
                        Verification_CoolingLoad = 1;
                    }
                    else
                    {
                        Verification_CoolingLoad = 0;
                    }

                    Verification_FrequencyOfOverheating = 2;
                }
                else
                {
                    // Frequency rounded to two decimals against the limit of 6.
                    if (System.Math.Round(FrequencyOfOverheating, 2) <= FrequencyOfOverheating_Requirement)
                    {
                        Verification_FrequencyOfOverheating = 1;
                    }
                    else
                    {
                        Verification_FrequencyOfOverheating = 0;

                    }



                    // Even without active cooling, the cooling limits are checked here, so a
                    // failing cooling demand gives 0 in both branches.
                    if (SpecificAnnualCoolingDemand_kWh_m2a <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                        Verification_CoolingDemand = 1;
                    }
                    else
                    {
                        Verification_CoolingDemand = 0;
                    }


                    if (CoolingLoad_Total_W / TreatedFloorArea_m2 <= SpecificCoolingLoad_Requirement_W_m2)
                    {
                        Verification_CoolingLoad = 1;
                    }
                    else
                    {
                        Verification_CoolingLoad = 0;
                    }

                }


                // Primary energy rounded to a whole number against the total limit, which includes
                // the process-load increase.
                if (System.Math.Round(PE_Value_Total_kWh_m2a, 0) <= PE_Value_Total_Requirement_kWh_m2a)
                {
                    Verification_PE_Value_Total = 1;
                }
                else
                {
                    Verification_PE_Value_Total = 0;
                }



                // Both sides are rounded to one decimal. A computed limit of 1.143 becomes 1.1, so
                // a measured 1.14 (rounded to 1.1) passes and 1.16 (rounded to 1.2) fails.
                if (System.Math.Round(InfiltrationPressureTest_1_h, 1) <= System.Math.Round(InfiltrationPressureTest_Requirement_1_h, 1))
                {
                    Verification_Infiltration = 1;
                }
                else
                {
                    Verification_Infiltration = 0;
                }

                // Same two-decimal rounding of the efficiency as in the classic block.
                if (System.Math.Round(EffectiveHeatRecoveryEfficiency, 2) >= EffectiveHeatRecoveryEfficiency_Requirement)
                {
                    Verification_EffectiveHeatRecoveryEfficiency = 1;
                }
                else
                {
                    Verification_EffectiveHeatRecoveryEfficiency = 0;
                }

            }


            //////////////////////////////////////////////////////////////////////////////
            // PHIUS2018 and latest systems calculations /////////////////////////////////
            //////////////////////////////////////////////////////////////////////////////

            if (Check_CertificationCriteria_PHIUS2018andLater())
            {

                //////////////////////////////////////////////////////////////////////////////
                // CALCULATIONS FOR PASSIVE HOUSE CERTIFICATION IN USA FROM 2018 /////////////
                //////////////////////////////////////////////////////////////////////////////

                DDHR_grains_lb = c_UNIT.convert(UNIT_id.g_kg__grain_lb, DDHR_g_kg, UNIT_SYSTEM.SI);  //(in grains/pound)
                // Ratio of envelope area to treated floor area. Because it divides area by area,
                // the value is the same in m² or ft². It is then clamped to 0.71..3.07; e.g. 900 /
                // 200 = 4.5 becomes 3.07.
                Envelope_iCFA_ratio_ft2_ft2 = AreaSumEnvelopeArea_m2 / TreatedFloorArea_m2;

                if (Envelope_iCFA_ratio_ft2_ft2 < 0.71)
                    Envelope_iCFA_ratio_ft2_ft2 = 0.71;

                // After both clamps the ratio lies in [0.71, 3.07]. That span of 2.36 is what XXX
                // in the regression near the end maps onto 0..1.
                if (Envelope_iCFA_ratio_ft2_ft2 > 3.07)
                    Envelope_iCFA_ratio_ft2_ft2 = 3.07;


                // Floor area in ft² per occupant. With zero occupants the division gives positive
                // infinity, which the upper clamp caps at 877. With zero area and zero occupants,
                // the NaN result passes both clamps unchanged.
                Occupant_Density_ft2_Person = (c_UNIT.convert(UNIT_id.m2__ft2, TreatedFloorArea_m2, UNIT_SYSTEM.SI) / NumberOfOccupants);

                if (Occupant_Density_ft2_Person < 235)
                    Occupant_Density_ft2_Person = 235;

                // After both clamps the density lies in [235, 877]. That span of 642 is what YYY
                // in the regression near the end maps onto 1..0.
                if (Occupant_Density_ft2_Person > 877)
                    Occupant_Density_ft2_Person = 877;

                // The heating design temperature is the average of the first two heating-load
                // ambient inputs, so the array needs at least two entries.
                HeatingDesignClimateTemperature_degreeC = (HeatingLoad_AmbientTemperature_Input_degreeC[0] + HeatingLoad_AmbientTemperature_Input_degreeC[1]) / 2.0;

                // If the second cooling case is NaN, only the first is used; e.g. inputs 32 and
                // NaN give 32 instead of NaN.
                if (double.IsNaN(CoolingLoad2_AmbientTemperature_Input_degreeC[1]))
                {
                    CoolingDesignClimateTemperature_degreeC = CoolingLoad2_AmbientTemperature_Input_degreeC[0];
                }
                else
                {
                    CoolingDesignClimateTemperature_degreeC = (CoolingLoad2_AmbientTemperature_Input_degreeC[0] + CoolingLoad2_AmbientTemperature_Input_degreeC[1]) / 2.0;

                }


                // Both design temperatures are converted to °F through c_UNIT here, not with the
                // inline formula of the PHIUS 2015 block.
                HeatingDesignTemperature_F = c_UNIT.convert(UNIT_id.C__F, HeatingDesignClimateTemperature_degreeC, UNIT_SYSTEM.SI);

                CoolingDesignTemperature_F = c_UNIT.convert(UNIT_id.C__F, CoolingDesignClimateTemperature_degreeC, UNIT_SYSTEM.SI);

                // The annual total is reset before summing, so repeated calls do not accumulate.
                DehumidificationDegreeDays_lb_lbDays = 0; //(lb per pound - days) 

                double[] HumidityRation = new double[12];

                for (int mon = 0; mon < 12; mon++)

                {
                    // A month without a dew point keeps a humidity ratio of 0 and adds no
                    // dehumidification.
                    HumidityRation[mon] = 0;

                    if (!double.IsNaN(DewPoint[mon]))
                    {
                        // Humidity ratio at 101325 Pa, computed from the month's ambient
                        // temperature and dew point. The loop reads twelve entries from each
                        // monthly array.
                        HumidityRation[mon] = humidity_ratio_g_kg(AmbientTemperature_degreeC[mon], DewPoint[mon], 101325);
                    }

                    double HumidityRation_lb = c_UNIT.convert(UNIT_id.g_kg__lbw_lba, HumidityRation[mon], UNIT_SYSTEM.SI);

                    // Only humidity above 0.01 lb/lb counts, as the excess times the days of the
                    // month. For example, 0.012 in a 31-day month adds 0.062.
                    if (HumidityRation_lb > 0.01)
                    {
                        DehumidificationDegreeDays_lb_lb[mon] = (HumidityRation_lb - 0.01) * DaysInMonths[mon];
                    }
                    else
                    {
                        DehumidificationDegreeDays_lb_lb[mon] = 0;
                    }

                    // This running total is the dehumidification input to hm3.
                    DehumidificationDegreeDays_lb_lbDays = DehumidificationDegreeDays_lb_lbDays + System.Math.Max(0, DehumidificationDegreeDays_lb_lb[mon]);
                }

                // Annual global radiation is rebuilt as the plain sum of the twelve monthly
                // RadiationGlobal values, overwriting any previous value; it feeds hm1 and hm3.
                GlobalSolarRadiation_kWh_m2yr = 0;

                for (int mon = 0; mon < 12; mon++)

                {
                    GlobalSolarRadiation_kWh_m2yr = GlobalSolarRadiation_kWh_m2yr + RadiationGlobal[mon];

                }


                // Average of the two heating-load global radiation values. It is converted below
                // into the heating design-day irradiance used by hm2.
                double SpecificHeatLoad_W_m2 = (HeatingLoad_RadiationGloba_W_m2[0] + HeatingLoad_RadiationGloba_W_m2[1]) / 2.0;


                // Average of the two cooling-load global radiation values. It becomes the cooling
                // design-day irradiance used by hm4.
                double GlobalHeatingDesignCondition_W_m2 = (CoolingLoad_RadiationGlobal_W_m2[0] + CoolingLoad_RadiationGlobal_W_m2[1]) / 2.0;


                Solar_Irradiance_global_heating_load_design_day_Btu_hft2 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, SpecificHeatLoad_W_m2, UNIT_SYSTEM.SI);

                Solar_Irradiance_global_cooling_load_design_day_Btu_hft2 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, GlobalHeatingDesignCondition_W_m2, UNIT_SYSTEM.SI);


                // Heating demand limit regression. It has linear terms in envelope ratio, HDD65,
                // annual radiation and electricity price, plus squares and pairwise products of
                // these inputs, each taken about a fixed centre. Math.Max floors the result at 0.
                double hm1 = System.Math.Max(0, 3.07417863532519 + 1.75707441789629 * Envelope_iCFA_ratio_ft2_ft2 + 0.000609467336442595 * HDD65_F_days - 0.00223676543128347 * GlobalSolarRadiation_kWh_m2yr - 10.2678756739417 * ElectricityPrice_Dollar_kWh + 1.19672487871849 * System.Math.Pow(Envelope_iCFA_ratio_ft2_ft2 - 1.766, 2) + 0.000273539553140481 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (HDD65_F_days - 5860.0833333) - 0.0000000552023621756 * System.Math.Pow(HDD65_F_days - 5860.0833333, 2) + -0.00148051545958801 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (GlobalSolarRadiation_kWh_m2yr - 1451.0633333) + -0.0000004578713869235 * (HDD65_F_days - 5860.0833333) * (GlobalSolarRadiation_kWh_m2yr - 1451.0633333) + -2.77312074345106 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (ElectricityPrice_Dollar_kWh - 0.2029333333) + -0.00150735362094061 * (HDD65_F_days - 5860.0833333) * (ElectricityPrice_Dollar_kWh - 0.2029333333));
                // Heating load limit regression. It adds occupant density as 294.93 / density, the
                // heating design temperature and the heating design-day irradiance, with squared
                // and cross terms about fixed centres. It is floored at 0.
                double hm2 = System.Math.Max(0, 5.20010655574837 + 1.09106026982445 * Envelope_iCFA_ratio_ft2_ft2 + 294.929131955597 / Occupant_Density_ft2_Person - 0.000169584536410226 * HDD65_F_days - 0.0857144320284813 * HeatingDesignTemperature_F - 0.0433016379045913 * Solar_Irradiance_global_heating_load_design_day_Btu_hft2 - 3.92089692177664 * ElectricityPrice_Dollar_kWh + 1.01012706788482 * System.Math.Pow(Envelope_iCFA_ratio_ft2_ft2 - 1.766, 2) + -0.023102880903475 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (HeatingDesignTemperature_F - 19.736433333) + 0.0000025574756034637 * (HDD65_F_days - 5860.0833333) * (HeatingDesignTemperature_F - 19.736433333) + -0.021908845654925 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (Solar_Irradiance_global_heating_load_design_day_Btu_hft2 - 22.692412967) + 0.00102146813867059 * System.Math.Pow(Solar_Irradiance_global_heating_load_design_day_Btu_hft2 - 22.692412967, 2) + -0.000748239994968271 * (HDD65_F_days - 5860.0833333) * (ElectricityPrice_Dollar_kWh - 0.2029333333));
                // Cooling demand limit regression using envelope ratio, density, CDD50, annual
                // radiation, dehumidification days and electricity price, with squared and cross
                // terms. It is floored at 0.
                double hm3 = System.Math.Max(0, -13.1605454916948 + 1.07573901915358 * Envelope_iCFA_ratio_ft2_ft2 + 922.182381599834 / Occupant_Density_ft2_Person + 0.000657641937806611 * CDD50_F_days + 0.00538867559704946 * GlobalSolarRadiation_kWh_m2yr + 9.35720583060318 * DehumidificationDegreeDays_lb_lbDays + 1.39156121009311 * ElectricityPrice_Dollar_kWh + 3.57252189087684 * System.Math.Pow(Envelope_iCFA_ratio_ft2_ft2 - 1.766, 2) + 307900.651062216 * System.Math.Pow(1 / Occupant_Density_ft2_Person - 0.0027218, 2) + 0.00362810114862265 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (GlobalSolarRadiation_kWh_m2yr - 1451.0633333) + 0.0000013446194723382 * (CDD50_F_days - 4104.8333333) * (GlobalSolarRadiation_kWh_m2yr - 1451.0633333) + 0.0000036899449914839 * System.Math.Pow(GlobalSolarRadiation_kWh_m2yr - 1451.0633333, 2) + 1763.43494106642 * (1 / Occupant_Density_ft2_Person - 0.0027218) * (DehumidificationDegreeDays_lb_lbDays - 0.3233057481) + -20.4802233179153 * (DehumidificationDegreeDays_lb_lbDays - 0.3233057481) * (ElectricityPrice_Dollar_kWh - 0.2029333333));
                // Cooling load limit regression using envelope ratio, density, CDD50, cooling
                // design temperature and cooling design-day irradiance. It is floored at 0.
                double hm4 = System.Math.Max(0, -8.8942578573686 + 0.477916504135181 * Envelope_iCFA_ratio_ft2_ft2 + 178.127696650367 / Occupant_Density_ft2_Person + 0.0000019044550807772 * CDD50_F_days + 0.101996323142475 * CoolingDesignTemperature_F + 0.0170829233398532 * Solar_Irradiance_global_cooling_load_design_day_Btu_hft2 + 1.04060685040275 * System.Math.Pow(Envelope_iCFA_ratio_ft2_ft2 - 1.766, 2) + 0.0235455021450612 * (1 / Occupant_Density_ft2_Person - 0.0027218) * (CDD50_F_days - 4104.8333333) + 0.0000000218163858763 * System.Math.Pow(CDD50_F_days - 4104.8333333, 2) + 0.0284904137403039 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (CoolingDesignTemperature_F - 78.127) + 0.000944072880372564 * System.Math.Pow(CoolingDesignTemperature_F - 78.127, 2) + 0.0083066461565822 * (Envelope_iCFA_ratio_ft2_ft2 - 1.766) * (Solar_Irradiance_global_cooling_load_design_day_Btu_hft2 - 71.844689133));



                //////////////////////////////////////////////////////////////////////////////
                // passive house REQUIREMENTS ////////////////////////////////////////////////
                //////////////////////////////////////////////////////////////////////////////

                if (Choice_RequirementData == 1)
                {

                    //Heating demand_Requirement

                    SpecificHeatingDemand_Requirement_kWh_m2a = c_UNIT.convert(UNIT_id.kWh_m2__kBtu_ft2, hm1, UNIT_SYSTEM.IP);

                    //Heating load_Requirement

                    SpecificHeatingLoad_Requirement_W_m2 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, hm2, UNIT_SYSTEM.IP);

                    //Cooling demand_Requirement

                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = c_UNIT.convert(UNIT_id.kWh_m2__kBtu_ft2, hm3, UNIT_SYSTEM.IP);


                    //Cooling load_Requirement

                    SpecificCoolingLoad_Requirement_W_m2 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, hm4, UNIT_SYSTEM.IP);

                }
                else
                {

                    // Manual path: the four user-entered limits are used without conversion.
                    SpecificHeatingDemand_Requirement_kWh_m2a = SpecificHeatingDemand_Requirement_Input_kWh_m2a;
                    SpecificHeatingLoad_Requirement_W_m2 = SpecificHeatingLoad_Requirement_Input_W_m2;
                    SpecificAnnualCoolingDemand_Requirement_kWh_m2a = SpecificAnnualCoolingDemand_Requirement_Input_kWh_m2a;
                    SpecificCoolingLoad_Requirement_W_m2 = SpecificCoolingLoad_Requirement_Input_W_m2;

                }

                // PHIUS 2018 and later also use an overheating limit of 6.
                FrequencyOfOverheating_Requirement = 6;

                // Buildings of five or more floors with Choice_NonCombustible above 0 get the 0.08
                // factor, i.e. 0.08 × 18.288 = 1.46304. All others get 0.06 × 18.288 = 1.09728.
                // Each is then scaled by envelope area over ventilated volume.
                if ((NumberOfFloors >= 5) && (Choice_NonCombustible > 0))
                {
                    InfiltrationPressureTest_Requirement_1_h = ((((0.08 * (System.Math.Pow(0.3048, 3) * 60) / System.Math.Pow(0.3048, 2)))) * AreaSumEnvelopeArea_m2) / RoomVentilationVolume_m3;
                    InfiltrationPressureTest_Requirement_m3_hm2 = 0.08 * (System.Math.Pow(0.3048, 3) * 60) / System.Math.Pow(0.3048, 2);
                }
                else
                {
                    // Example: 500 m² of envelope and 400 m³ of volume give 1.09728 × 1.25 =
                    // 1.3716 1/h.
                    InfiltrationPressureTest_Requirement_1_h = ((0.06 * (System.Math.Pow(0.3048, 3) * 60) / System.Math.Pow(0.3048, 2)) * AreaSumEnvelopeArea_m2) / RoomVentilationVolume_m3;
                    InfiltrationPressureTest_Requirement_m3_hm2 = 0.06 * (System.Math.Pow(0.3048, 3) * 60) / System.Math.Pow(0.3048, 2);
                }

                // Residential budgets are per occupant and converted to per m² as × occupants ÷
                // floor area. Criteria 6 and 8 set a zero budget.
                if (Choice_BuildingType == 1)
                {
                    if (Choice_CertificationCriteria == 5)      //PHIUS 2021
                    {
                        // Example: 5500 × 4 occupants / 150 m² = 146.7 kWh/m²a.
                        PE_Value_Total_Requirement_kWh_m2a = 5500 * NumberOfOccupants / TreatedFloorArea_m2; //at 58% electric and 42% onsite renew, 3500 for 45% electric FERA(0.916,1.36)
                    }
                    else if (Choice_CertificationCriteria == 6)   //PHIUS_ZERO_NET_ENERGY_OCCUPIED_365_2021_ENERGY_STAR_MFH
                    {
                        PE_Value_Total_Requirement_kWh_m2a = 0;
                    }
                    else if (Choice_CertificationCriteria == 7)   //PHIUS_PASSIVE_INSTITUTE_CMP_2023
                    {
                        // Floor area per household is clamped to 146..2058 ft². Zero households
                        // give infinity, which becomes 2058.
                        double STP_PE_Value_per_occupant_UsingAreaPerceUnit = System.Math.Min(2058, System.Math.Max(146, ((TreatedFloorArea_ft2 / NumberOfHouseholds)))); //ft2 per household
                        // Floor area per occupant is clamped to 86..750 ft²; the formulas below
                        // raise it again to at least 255.
                        double STP_PE_Value_per_occupant_UsingAreaPerceOccupant = System.Math.Min(750, System.Math.Max(86, ((TreatedFloorArea_ft2 / NumberOfOccupants)))); //ft2 per person
                        // The reciprocal of area per household is the second regressor and appears
                        // in the cross term centred at 0.0013443514999395.
                        double STP_PE_Value_per_occupant_UsingAreaPerceUnit_Ratio = 1 / STP_PE_Value_per_occupant_UsingAreaPerceUnit;
                        double STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE2;

                        // Choice_LocationCountry 4 uses a weight of 0.7, and any other value uses
                        // 0.6428571428571429. Both use the same per-occupant regression.
                        if (Choice_LocationCountry == 4)
                        {
                            //New Construction_Single Family
                            double STP_debug_PE_Value_per_occupant_UsingAreaPerceUnit_Single = (-3816.869529543 + 15.6669769500801 * System.Math.Max(STP_PE_Value_per_occupant_UsingAreaPerceOccupant, 255) + 3748420.72515021 * STP_PE_Value_per_occupant_UsingAreaPerceUnit_Ratio + (System.Math.Max(STP_PE_Value_per_occupant_UsingAreaPerceOccupant, 255) - 478.090751960646) * (STP_PE_Value_per_occupant_UsingAreaPerceUnit_Ratio - 0.0013443514999395) * 8337.21401923741 + 921.4) * 0.7000000000000001; //0.7 electric lighting weighting
                            // Converted to per m² as the per-occupant value × occupants ÷ floor
                            // area.
                            PE_Value_Total_Requirement_kWh_m2a = STP_debug_PE_Value_per_occupant_UsingAreaPerceUnit_Single * NumberOfOccupants / TreatedFloorArea_m2;
                        }
                        else
                        {
                            //New Construction_Multifamily
                            double STP_PE_Value_per_occupant_UsingAreaPerceUnit_Multi = (-3816.869529543 + 15.6669769500801 * System.Math.Max(STP_PE_Value_per_occupant_UsingAreaPerceOccupant, 255) + 3748420.72515021 * STP_PE_Value_per_occupant_UsingAreaPerceUnit_Ratio + (System.Math.Max(STP_PE_Value_per_occupant_UsingAreaPerceOccupant, 255) - 478.090751960646) * (STP_PE_Value_per_occupant_UsingAreaPerceUnit_Ratio - 0.0013443514999395) * 8337.21401923741 + 921.4) * 0.6428571428571429; //0.642857142857142884579387 electric lighting weighting
                            PE_Value_Total_Requirement_kWh_m2a = STP_PE_Value_per_occupant_UsingAreaPerceUnit_Multi * NumberOfOccupants / TreatedFloorArea_m2;
                        }
                        // Reversing that conversion recovers the per-occupant value, which is then
                        // rounded to a multiple of 25.
                        double STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE1 = PE_Value_Total_Requirement_kWh_m2a / NumberOfOccupants * TreatedFloorArea_m2;
                        // Math.Round rounds the quotient half to even. So 1237 / 25 = 49.48 → 49 →
                        // 1225, and 1262.5 / 25 = 50.5 → 50 → 1250.
                        STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE2 = System.Math.Round((double)(STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE1 / 25), 0);    //rounding is the official procedure
                        STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE2 = STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE2 * 25;
                        // The rounded per-occupant figure is spread back over the floor area.
                        PE_Value_Total_Requirement_kWh_m2a = STP_PE_Value_per_occupant_UsingAreaPerceOccupant_rounded_PE2 * NumberOfOccupants / TreatedFloorArea_m2;

                    }
                    else if (Choice_CertificationCriteria == 8)   //Zero_NET_Energy_Occupied_8760_MFH
                    {
                        PE_Value_Total_Requirement_kWh_m2a = 0;
                    }
                    else
                    {
                        // Example: 3840 × 4 / 150 = 102.4 kWh/m²a.
                        PE_Value_Total_Requirement_kWh_m2a = 3840 * NumberOfOccupants / TreatedFloorArea_m2;    //at 52% electric and 48% onsite renew
                    }

                    // Unit code 2 is set for every residential criterion here, including the zero
                    // budgets.
                    PE_Value_Unit = 2;

                }
                else
                {
                    // non residential PHIUS2018 and PHIUS2021
                    if (Choice_CertificationCriteria == 5)      //PHIUS 2021
                    {
                        // Non-residential limits are flat values given in IP units and converted
                        // through c_UNIT. Criteria 6 and 8 get 0.
                        PE_Value_Total_Requirement_kWh_m2a = c_UNIT.convert(UNIT_id.kWh_m2__kBtu_ft2, 38, UNIT_SYSTEM.IP); //at 58% electric and 42% onsite renew, 3500 for 45% electric FERA(0.916,1.36)

                    }
                    else if (Choice_CertificationCriteria == 6)   //PHIUS_ZERO_NET_ENERGY_OCCUPIED_365_2021_ENERGY_STAR_MFH
                    {
                        PE_Value_Total_Requirement_kWh_m2a = 0;
                    }
                    else if (Choice_CertificationCriteria == 7)   //PHIUS_PASSIVE_INSTITUTE_CMP_2023
                    {
                        // The same Choice_LocationCountry switch picks 26.7 or 24.5 before
                        // conversion.
                        if (Choice_LocationCountry == 4)
                        {
                            //New Construction_Single Family

                            PE_Value_Total_Requirement_kWh_m2a = c_UNIT.convert(UNIT_id.kWh_m2__kBtu_ft2, 26.7, UNIT_SYSTEM.IP);

                        }
                        else
                        {
                            //New Construction_Multifamily

                            PE_Value_Total_Requirement_kWh_m2a = c_UNIT.convert(UNIT_id.kWh_m2__kBtu_ft2, 24.5, UNIT_SYSTEM.IP);

                        }
                    }
                    else if (Choice_CertificationCriteria == 8)   //Zero_NET_Energy_Occupied_8760_MFH
                    {
                        PE_Value_Total_Requirement_kWh_m2a = 0;
                    }

                    else
                    {

                        PE_Value_Total_Requirement_kWh_m2a = c_UNIT.convert(UNIT_id.kWh_m2__kBtu_ft2, 34.8, UNIT_SYSTEM.IP); //at 52% electric and 48% onsite renew

                    }

                    // Non-residential budgets are per square metre, so unit code 1.
                    PE_Value_Unit = 1;
                }

                // The base is saved before the process-load increase, again for every building
                // type.
                PE_Value_WithoutProcessLoads_Requirement_kWh_m2a = PE_Value_Total_Requirement_kWh_m2a;

                PE_Value_Total_Requirement_kWh_m2a = PE_Value_Total_Requirement_kWh_m2a + PrimaryEnergyDemand_ProcessLoads_IncreaseTarget_kWh_m2a;

                //////////////////////////////////////////////////////////////////////////////
                // compare values ////////////////////////////////////////////////////////////
                //////////////////////////////////////////////////////////////////////////////

                //compare HeatingDemand

                if (SpecificHeatingDemand_kWh_m2a <= SpecificHeatingDemand_Requirement_kWh_m2a)
                {
                    // PHIUS 2018 and later compare unrounded values and produce only 1 or 0, with
                    // no either/or fallback.
                    Verification_HeatingDemand = 1;
                }
                else
                {
                    Verification_HeatingDemand = 0;
                }

                //compare heatingload

                if (HeatingLoad_W / TreatedFloorArea_m2 <= SpecificHeatingLoad_Requirement_W_m2)
                {
                    Verification_HeatingLoad = 1;
                }
                else
                {
                    Verification_HeatingLoad = 0;
                }

                //compare coolingdemand

				if ((Check_PanelCooling == 1) || (Check_SupplyAirCooling == 1) || (Check_RecirculationCooling == 1) || (Check_AdditionalDehumidification == 1))

                {
                    // Cooling demand compared without rounding against the regression or manual
                    // limit.
                    if (SpecificAnnualCoolingDemand_kWh_m2a <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                        Verification_CoolingDemand = 1;
                    }
                    else
                    {
                        Verification_CoolingDemand = 0;
                    }

                    //compare cooling load

                    if (CoolingLoad_Total_W / TreatedFloorArea_m2 <= SpecificCoolingLoad_Requirement_W_m2)
                    {
                        Verification_CoolingLoad = 1;
                    }
                    else
                    {
                        Verification_CoolingLoad = 0;
                    }

                    // With active cooling, overheating is not evaluated and gets code 2.
                    Verification_FrequencyOfOverheating = 2;


                }
                else
                {
                    // Without active cooling, overheating is rounded to two decimals and checked
                    // against 6, and both cooling limits are still compared below.
                    if (System.Math.Round(FrequencyOfOverheating, 2) <= FrequencyOfOverheating_Requirement)
                    {
                        Verification_FrequencyOfOverheating = 1;
                    }
                    else
                    {
                        Verification_FrequencyOfOverheating = 0;

                    }

                    // Same cooling comparison as in the active-cooling branch, so the cooling
                    // codes do not depend on the cooling flags.
                    if (SpecificAnnualCoolingDemand_kWh_m2a <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                        Verification_CoolingDemand = 1;
                    }
                    else
                    {
                        Verification_CoolingDemand = 0;
                    }

                    //compare cooling load

                    if (CoolingLoad_Total_W / TreatedFloorArea_m2 <= SpecificCoolingLoad_Requirement_W_m2)
                    {
                        Verification_CoolingLoad = 1;
                    }
                    else
                    {
                        Verification_CoolingLoad = 0;
                    }



                }


                //Compare primenergy
                if ((Choice_BuildingType == 2) && (Choice_UtilisationPattern == 7)) //constructed to increase cmp PE on the same spirit as increased cmp heating
                {
                    // For non-residential pattern 7, the requirement is replaced by the achieved
                    // primary energy plus 0.0001, so the stored requirement now follows the
                    // result. This value is what the per-person figures and the hygrothermal
                    // primary energy check further down read.
                    PE_Value_Total_Requirement_kWh_m2a = PE_Value_Total_kWh_m2a + 0.0001;   //accepted if not less than 0.0001 (in kWh/m2a) from target value(g)
                }


                // Primary energy rounded to a whole number; e.g. 40.4 becomes 40 and passes a
                // limit of 40.
                if (System.Math.Round(PE_Value_Total_kWh_m2a, 0) <= PE_Value_Total_Requirement_kWh_m2a)
                {
                    Verification_PE_Value_Total = 1;
                }
                else
                {
                    Verification_PE_Value_Total = 0;
                }

                //always overwrite Verification_PE_Value_Total to 3 on CMP
                if ((Choice_BuildingType == 2) && (Choice_UtilisationPattern == 7)) //constructed to increase cmp PE on the same spirit as increased cmp heating
                {
                    // For that building type and pattern, the code is forced to 3 whatever the
                    // comparison above gave.
                    Verification_PE_Value_Total = 3;    //for that CMP
                }

                //compare infiltration

                if (System.Math.Round(InfiltrationPressureTest_1_h, 1) <= System.Math.Round(InfiltrationPressureTest_Requirement_1_h, 1))
                {
                    Verification_Infiltration = 1;
                }
                else
                {
                    Verification_Infiltration = 0;
                }

                // Efficiency rounded to two decimals must reach the limit.
                if (System.Math.Round(EffectiveHeatRecoveryEfficiency, 2) >= EffectiveHeatRecoveryEfficiency_Requirement)
                {
                    Verification_EffectiveHeatRecoveryEfficiency = 1;
                }
                else
                {
                    Verification_EffectiveHeatRecoveryEfficiency = 0;
                }

            }


            //Primary energy per resident or unit

            if (Choice_BuildingType == 1)
            {
                // Residential per-person figures are the per-m² value × floor area ÷ occupants,
                // rounded to whole numbers; e.g. 60 × 150 / 4 = 2250. Zero occupants give
                // infinity, which Math.Round leaves unchanged.
                PE_Value_Total_Requirement_kWh_Persona = System.Math.Round(PE_Value_Total_Requirement_kWh_m2a * TreatedFloorArea_m2 / NumberOfOccupants, 0);
                PE_Value_Total_kWh_Persona = System.Math.Round(PE_Value_Total_kWh_m2a * TreatedFloorArea_m2 / NumberOfOccupants, 0);

            }
            else
            {
                // For other building types the per-m² values are copied into the Persona fields
                // unchanged.
                PE_Value_Total_Requirement_kWh_Persona = PE_Value_Total_Requirement_kWh_m2a;
                PE_Value_Total_kWh_Persona = PE_Value_Total_kWh_m2a;
            }

            if (Choice_CertificationCriteria == 4)
            {
                // Criterion 4 always reports per-m² values, replacing the residential per-person
                // figures set above.
                PE_Value_Total_Requirement_kWh_Persona = PE_Value_Total_Requirement_kWh_m2a;
                PE_Value_Total_kWh_Persona = PE_Value_Total_kWh_m2a;
            }


            //////////////////////////////////////////////////////////////////////////////
            //hygrothermal performance evaluation /////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////////

            if ((Choice_CertificationCriteria == 1) || (Choice_CertificationCriteria == 4)) //PassiveHouse
            {
                //verification to comfirm hygrothermal risk - heating demand
                if ((System.Math.Round(SpecificHeatingDemand_kWh_m2a, 0) <= SpecificHeatingDemand_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement) || (System.Math.Round(HeatingLoad_W / TreatedFloorArea_m2, 0) <= SpecificHeatingLoad_Requirement_W_m2 * HygrothermalOK_AboveRequirement))
                {
                    // Classic hygrothermal heating check: passes if either the rounded demand or
                    // the rounded specific load is within its limit times
                    // HygrothermalOK_AboveRequirement. For example, with a factor of 1.2 a limit
                    // of 15 admits demands that round to 18.
                    HygrothermalOK_Heating = true;
                }
                else
                {
                    HygrothermalOK_Heating = false;


                }

                //verification to comfirm hygrothermal risk - cooling demand
                if ((Check_PanelCooling == 1) || (Check_SupplyAirCooling == 1) || (Check_RecirculationCooling == 1) || (Check_AdditionalDehumidification == 1))

                {
                    // With active cooling, either the rounded cooling demand or the rounded load
                    // must be within its scaled limit.
                    if ((System.Math.Round(SpecificAnnualCoolingDemand_kWh_m2a, 0) <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement) || (System.Math.Round(CoolingLoad_Total_W / TreatedFloorArea_m2, 0) <= SpecificCoolingLoad_Requirement_W_m2 * HygrothermalOK_AboveRequirement))
                    {
                        HygrothermalOK_Cooling = true;
                    }
                    else
                    {
                        HygrothermalOK_Cooling = false;


                    }
                    // With active cooling, the overheating flag is set true without a check.
                    HygrothermalOK_FrequencyOfOverheating = true;
                }
                else
                {
                    // Without active cooling, only the rounded overheating frequency is checked
                    // against its scaled limit, and the cooling flag is set true.
                    if (System.Math.Round(FrequencyOfOverheating, 2) <= FrequencyOfOverheating_Requirement * HygrothermalOK_AboveRequirement)
                    {
                        HygrothermalOK_FrequencyOfOverheating = true;
                    }
                    else
                    {
                        HygrothermalOK_FrequencyOfOverheating = false;

                    }
                    HygrothermalOK_Cooling = true;

                }


                //verification to comfirm hygrothermal risk - primary energy demand
                if (System.Math.Round(PE_Value_Total_kWh_m2a, 0) <= PE_Value_Total_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement)
                {
                    // Rounded primary energy against the scaled total limit, which already
                    // includes any process-load increase.
                    HygrothermalOK_PE_Value_Total = true;
                }
                else
                {
                    HygrothermalOK_PE_Value_Total = false;


                }

                //verification to comfirm hygrothermal risk - infiltration
                if (System.Math.Round(InfiltrationPressureTest_1_h, 1) <= InfiltrationPressureTest_Requirement_1_h * HygrothermalOK_AboveRequirement)
                {
                    // Only the measured rate is rounded; the limit is scaled but not rounded.
                    HygrothermalOK_Infiltration = true;

                }
                else
                {
                    HygrothermalOK_Infiltration = false;


                }

                //verification to comfirm hygrothermal risk - mechanical ventilation
                if (System.Math.Round(EffectiveHeatRecoveryEfficiency * HygrothermalOK_AboveRequirement, 2) >= EffectiveHeatRecoveryEfficiency_Requirement)
                {
                    HygrothermalOK_EffectiveHeatRecoveryEfficiency = true;
                }
                else
                {
                    HygrothermalOK_EffectiveHeatRecoveryEfficiency = false;


                }

            }
            else    //Int'l Institute for Passive House Institute US / PHIUS Passive and Latest Systems
            {
                //verification to comfirm hygrothermal risk - heating demand
                if ((SpecificHeatingDemand_kWh_m2a <= SpecificHeatingDemand_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement) && (HeatingLoad_W / TreatedFloorArea_m2 <= SpecificHeatingLoad_Requirement_W_m2 * HygrothermalOK_AboveRequirement))
                {
                    // Other criteria: the demand and the load must both be within their scaled
                    // limits, without rounding, unlike the classic either/or.
                    HygrothermalOK_Heating = true;
                }
                else
                {
                    HygrothermalOK_Heating = false;


                }

                //verification to comfirm hygrothermal risk - cooling demand
                if ((Check_PanelCooling == 1) || (Check_SupplyAirCooling == 1) || (Check_RecirculationCooling == 1) || (Check_AdditionalDehumidification == 1))

                {
                    // Both cooling demand and cooling load must be within their scaled limits.
                    if ((SpecificAnnualCoolingDemand_kWh_m2a <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement) && (CoolingLoad_Total_W / TreatedFloorArea_m2 <= SpecificCoolingLoad_Requirement_W_m2 * HygrothermalOK_AboveRequirement))
                    {
                        HygrothermalOK_Cooling = true;
                    }
                    else
                    {
                        HygrothermalOK_Cooling = false;


                    }
                    // With active cooling, the overheating flag is set true.
                    HygrothermalOK_FrequencyOfOverheating = true;
                }
                else
                {
                    // Without active cooling, the same cooling test is still applied; overheating
                    // is not evaluated here and its flag is set true.
                    if ((SpecificAnnualCoolingDemand_kWh_m2a <= SpecificAnnualCoolingDemand_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement) && (CoolingLoad_Total_W / TreatedFloorArea_m2 <= SpecificCoolingLoad_Requirement_W_m2 * HygrothermalOK_AboveRequirement))
                    {
                        HygrothermalOK_Cooling = true;
                    }
                    else
                    {
                        HygrothermalOK_Cooling = false;


                    }
                    HygrothermalOK_FrequencyOfOverheating = true;

                }



                //verification to comfirm hygrothermal risk - primary energy demand
                if (System.Math.Round(PE_Value_Total_kWh_m2a, 0) <= PE_Value_Total_Requirement_kWh_m2a * HygrothermalOK_AboveRequirement)
                {
                    // Same rounded primary energy check as the classic branch.
                    HygrothermalOK_PE_Value_Total = true;
                }
                else
                {
                    HygrothermalOK_PE_Value_Total = false;


                }


                //verification to comfirm hygrothermal risk - infiltration
                if (System.Math.Round(InfiltrationPressureTest_1_h, 1) <= InfiltrationPressureTest_Requirement_1_h * HygrothermalOK_AboveRequirement)
                {
                    // Same infiltration check: rounded measurement against the scaled, unrounded
                    // limit.
                    HygrothermalOK_Infiltration = true;

                }
                else
                {
                    HygrothermalOK_Infiltration = false;


                }

                //verification to comfirm hygrothermal risk - mechanical ventilation
                if (System.Math.Round(EffectiveHeatRecoveryEfficiency * HygrothermalOK_AboveRequirement, 2) >= EffectiveHeatRecoveryEfficiency_Requirement)
                {
                    // Same efficiency check, with the factor applied to the measured value.
                    HygrothermalOK_EffectiveHeatRecoveryEfficiency = true;
                }
                else
                {
                    HygrothermalOK_EffectiveHeatRecoveryEfficiency = false;


                }

            }

            // Adds an error code when any of five values exceeds 1e7. A zero floor area turns a
            // positive load into infinity and triggers it, while 0 / 0 gives NaN and does not.
            if ((SpecificHeatingDemand_kWh_m2a > 10000000) || (HeatingLoad_W / TreatedFloorArea_m2 > 10000000) || (SpecificAnnualCoolingDemand_kWh_m2a > 10000000) || (CoolingLoad_Total_W / TreatedFloorArea_m2 > 10000000) || (PE_Value_Total_kWh_m2a > 10000000))
            {
                // errorCodes is a shared list; any entry in it, added here or elsewhere, later
                // prevents the OK result.
                errorCodes.Add((int)(ERRORCODE.ERRORCODE_OUTSIDE_RANGE));
            }


            //////////////////////////////////////////////////////////////////////////////
            // Input to output HH 2015 verification //////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////////



            HygrothermalOK_Requirement = false;

            double CDD10 = 0;
            double HDD18 = 0;
            double HDD10 = 0;

            for (int mon = 0; mon < 12; mon++)
            {


                if (AmbientTemperature_Input_degreeC[mon] < 18.3333)
                {
                    HDD18 = HDD18 + (18.3333 - AmbientTemperature_Input_degreeC[mon]) * DaysInMonths[mon];
                }
                else
                {
                    CDD10 = CDD10 + (AmbientTemperature_Input_degreeC[mon] - 18.3333) * DaysInMonths[mon];
                }

                if (AmbientTemperature_Input_degreeC[mon] < 10)
                {
                    HDD10 = HDD10 + (AmbientTemperature_Input_degreeC[mon] - 10) * DaysInMonths[mon];
                }

            }

            HDD18 = HDD18 * 9 / 5;
            CDD10 = CDD10 * 9 / 5;
            HDD10 = HDD10 * 9 / 5;

            if (Choice_CertificationCriteria == 1)
            {
                // Criterion 1 needs no climate regression, so the requirement flag is set true
                // directly. Criterion 4 takes the regression path below with the non-PHIUS-2015
                // points.
                HygrothermalOK_Requirement = true;

            }
            else
            {
                // Each of the four curves is defined by two degree-day thresholds (_0 and _5) and
                // by the limit at each: _x1 at _0 and _y1 at _5.
                double regr_HD_0, regr_HD_5, regr_HD_x1, regr_HD_y1;
                double regr_CD_0, regr_CD_5, regr_CD_x1, regr_CD_y1;
                double regr_HL_0, regr_HL_5, regr_HL_x1, regr_HL_y1;
                double regr_CL_0, regr_CL_5, regr_CL_x1, regr_CL_y1;

                if (Choice_CertificationCriteria == 2)      //PassiveHouse US
                {
                    //PHIUS+2015

                    //regression. fahrenheit to celcius
                    regr_HD_0 = 0;
                    // PHIUS 2015 uses these fixed points with no further conversion.
                    regr_HD_5 = 19020;
                    regr_HD_x1 = 17.25;
                    regr_HD_y1 = 55;
                    regr_CD_0 = 333.33;
                    regr_CD_5 = 2555.56;
                    regr_CD_x1 = 17.25;
                    regr_CD_y1 = 76.01;
                    regr_HL_0 = 0;
                    regr_HL_5 = 4444.44;
                    regr_HL_x1 = 15;
                    regr_HL_y1 = 21;
                    regr_CL_0 = 0;
                    regr_CL_5 = 2666.67;
                    regr_CL_x1 = 14.2;
                    regr_CL_y1 = 31.54;
                }
                else
                {

                    //PHIUS 2018

                    //regression. fahrenheit to celcius
                    double XXX = System.Math.Pow((System.Math.Max(System.Math.Min((Envelope_iCFA_ratio_ft2_ft2 - 0.71) / 2.36, 1), 0)), 1.5);
                    // XXX maps an envelope ratio of 0.71..3.07 onto 0..1 and raises it to 1.5,
                    // e.g. 1.89 → 0.5 → 0.354. YYY maps a density of 235..877 onto 1..0 and cubes
                    // it, e.g. 556 → 0.5 → 0.125. Both read fields set only in the PHIUS 2018
                    // block.
                    double YYY = System.Math.Pow((System.Math.Max(System.Math.Min((1 - ((Occupant_Density_ft2_Person - 235) / 642)), 1), 0)), 3);

                    regr_HD_0 = 1300;
                    regr_HD_5 = 11000;
                    regr_HD_x1 = 5.47;
                    // The upper heating demand point grows with the envelope ratio: 5.47 + 1.4
                    // plus 14 times XXX.
                    regr_HD_y1 = regr_HD_x1 + 1.4 + YYY * 0 + XXX * 14;
                    // The lower cooling threshold falls from 2500 to 200 as XXX goes from 0 to 1.
                    regr_CD_0 = 2500 - XXX * 2300;
                    regr_CD_5 = 10500;
                    regr_CD_x1 = 10;
                    // The upper cooling demand point is 32 + 14·YYY + 8·XXX before conversion.
                    regr_CD_y1 = regr_CD_x1 + 22 + YYY * 14 + XXX * 8;
                    regr_HL_0 = 0;
                    regr_HL_5 = 6000;
                    // The load points rise with density and envelope ratio; the heating load _x1
                    // ranges from 5 to 6 as YYY goes from 0 to 1.
                    regr_HL_x1 = 5 + 1 * YYY;
                    regr_HL_y1 = 5.8 + YYY * 1 + XXX * 7.2;
                    regr_CL_0 = 0;
                    regr_CL_5 = 6000;
                    regr_CL_x1 = 4 + 1.25 * YYY;
                    regr_CL_y1 = 5 + YYY * 1.5 + XXX * 4.2;

                    // Degree-day thresholds are scaled by 5/9, e.g. 11000 becomes 6111.1. The
                    // limit values are converted through c_UNIT with the IP system.
                    regr_HD_0 = regr_HD_0 * 5 / 9;
                    regr_HD_5 = regr_HD_5 * 5 / 9;
                    regr_HD_x1 = c_UNIT.convert(UNIT_id.kWh_m2a__kBtu_ft2a, regr_HD_x1, UNIT_SYSTEM.IP);
                    regr_HD_y1 = c_UNIT.convert(UNIT_id.kWh_m2a__kBtu_ft2a, regr_HD_y1, UNIT_SYSTEM.IP);
                    regr_CD_0 = regr_CD_0 * 5 / 9;
                    regr_CD_5 = regr_CD_5 * 5 / 9;
                    regr_CD_x1 = c_UNIT.convert(UNIT_id.kWh_m2a__kBtu_ft2a, regr_CD_x1, UNIT_SYSTEM.IP);
                    regr_CD_y1 = c_UNIT.convert(UNIT_id.kWh_m2a__kBtu_ft2a, regr_CD_y1, UNIT_SYSTEM.IP);
                    regr_HL_0 = regr_HL_0 * 5 / 9;
                    regr_HL_5 = regr_HL_5 * 5 / 9;
                    regr_HL_x1 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, regr_HL_x1, UNIT_SYSTEM.IP);
                    regr_HL_y1 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, regr_HL_y1, UNIT_SYSTEM.IP);
                    regr_CL_0 = regr_CL_0 * 5 / 9;
                    regr_CL_5 = regr_CL_5 * 5 / 9;
                    regr_CL_x1 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, regr_CL_x1, UNIT_SYSTEM.IP);
                    regr_CL_y1 = c_UNIT.convert(UNIT_id.W_m2__Btu_hft2, regr_CL_y1, UNIT_SYSTEM.IP);

                }

                // Slope of the line through (x1, _0) and (y1, _5), in degree days per unit of
                // requirement. For PHIUS 2015 heating demand: (0 − 19020) / (17.25 − 55) = 503.84.
                double met1 = (regr_HD_0 - regr_HD_5) / (regr_HD_x1 - regr_HD_y1);
                double met2 = (regr_HL_0 - regr_HL_5) / (regr_HL_x1 - regr_HL_y1);
                double met3 = (regr_CD_0 - regr_CD_5) / (regr_CD_x1 - regr_CD_y1);
                double met4 = (regr_CL_0 - regr_CL_5) / (regr_CL_x1 - regr_CL_y1);

                // Intercept that puts limit x1 at threshold _0: 0 − 503.84 × 17.25 = −8691.2.
                double metb1 = regr_HD_0 - met1 * regr_HD_x1;
                double metb2 = regr_HL_0 - met2 * regr_HL_x1;
                double metb3 = regr_CD_0 - met3 * regr_CD_x1;
                double metb4 = regr_CL_0 - met4 * regr_CL_x1;

                //maximum heating demand
                if (HourlyClimate_HDD18_33_degreeC_days < regr_HD_0)
                {
                    // Below the lower threshold the limit is _x1; above the upper one it is _y1;
                    // in between, the line is inverted, which interpolates linearly.
                    MAX_HD_req = regr_HD_x1;
                }
                else if (HourlyClimate_HDD18_33_degreeC_days > regr_HD_5)
                {
                    MAX_HD_req = regr_HD_y1;
                }
                else
                {
                    // Example: 9510 degree days give (9510 + 8691.2) / 503.84 = 36.125, halfway
                    // between 17.25 and 55.
                    MAX_HD_req = (HourlyClimate_HDD18_33_degreeC_days - metb1) / met1;
                }



                //maximum heating load
                if (HourlyClimate_HDD18_33_degreeC_days < regr_HL_0)
                {
                    // The heating load uses the same heating degree days against its own points.
                    MAX_HL_req = regr_HL_x1;
                }
                else if (HourlyClimate_HDD18_33_degreeC_days > regr_HL_5)
                {
                    MAX_HL_req = regr_HL_y1;
                }
                else
                {
                    MAX_HL_req = (HourlyClimate_HDD18_33_degreeC_days - metb2) / met2;
                }



                //fall back to the CDD10 value when the cooling degree days are missing
                if (double.IsNaN(HourlyClimate_CDD18_33_degreeC_days) || (HourlyClimate_CDD18_33_degreeC_days == 0))
                {
                    // Both the NaN case and the zero case take the fallback.
                    if (double.IsNaN(HourlyClimate_CDD18_33_degreeC_days) || (HourlyClimate_CDD18_33_degreeC_days <= 0))
                    {
                        //  make a backup to avoid issue
                        double HourlyClimate_CDD10_degreeC_days_deg;

                        HourlyClimate_CDD10_degreeC_days_deg = HourlyClimate_CDD10_degreeC_days * 9.00 / 5.00;

                        HourlyClimate_CDD18_33_degreeC_days = HourlyClimate_CDD10_degreeC_days_deg * 5.00 / 9.00;

                    }
                }


                // PHIUS 2015 reads HourlyClimate_CDD18_33 after the fallback above; every other
                // criterion reads HourlyClimate_CDD10.
                if (Choice_CertificationCriteria == 2)
                {
                    //maximum cooling demand
                    if (HourlyClimate_CDD18_33_degreeC_days < regr_CD_0)
                    {
                        MAX_CD_req = regr_CD_x1;
                    }
                    else if (HourlyClimate_CDD18_33_degreeC_days > regr_CD_5)
                    {
                        MAX_CD_req = regr_CD_y1;
                    }
                    else
                    {
                        // Same interpolation as heating demand, on cooling degree days.
                        MAX_CD_req = (HourlyClimate_CDD18_33_degreeC_days - metb3) / met3;
                    }



                    //maximum cooling load
                    if (HourlyClimate_CDD18_33_degreeC_days < regr_CL_0)
                    {
                        MAX_CL_req = regr_CL_x1;
                    }
                    else if (HourlyClimate_CDD18_33_degreeC_days > regr_CL_5)
                    {
                        MAX_CL_req = regr_CL_y1;
                    }
                    else
                    {
                        // Cooling load interpolation between _x1 and _y1.
                        MAX_CL_req = (HourlyClimate_CDD18_33_degreeC_days - metb4) / met4;
                    }

                }
                else
                {
                    //maximum cooling demand
                    if (HourlyClimate_CDD10_degreeC_days < regr_CD_0)
                    {
                        MAX_CD_req = regr_CD_x1;
                    }
                    else if (HourlyClimate_CDD10_degreeC_days > regr_CD_5)
                    {
                        MAX_CD_req = regr_CD_y1;
                    }
                    else
                    {
                        // Cooling demand interpolated on HourlyClimate_CDD10 for PHIUS 2018 and
                        // later.
                        MAX_CD_req = (HourlyClimate_CDD10_degreeC_days - metb3) / met3;
                    }



                    //maximum cooling load
                    if (HourlyClimate_CDD10_degreeC_days < regr_CL_0)
                    {
                        MAX_CL_req = regr_CL_x1;
                    }
                    else if (HourlyClimate_CDD10_degreeC_days > regr_CL_5)
                    {
                        MAX_CL_req = regr_CL_y1;
                    }
                    else
                    {
                        // Cooling load interpolated on the same degree days.
                        MAX_CL_req = (HourlyClimate_CDD10_degreeC_days - metb4) / met4;
                    }

                }





                //REQUIREMENT OK ?

                if ((SpecificAnnualCoolingDemand_kWh_m2a < MAX_CD_req) && (SpecificHeatingDemand_kWh_m2a < MAX_HD_req) && (HeatingLoad_W / TreatedFloorArea_m2 < MAX_HL_req) && (CoolingLoad_Total_W / TreatedFloorArea_m2 < MAX_CL_req))
                {
                    // All four values must be strictly below their maximum, so a value equal to a
                    // maximum fails here even though the verification codes above accept equality.
                    HygrothermalOK_Requirement = true;
                }
                else
                {
                    HygrothermalOK_Requirement = false;

                }


            }



            if (Choice_CertificationCriteria == 1)
            {

                //verify floor area - classic
                if (TreatedFloorArea_m2 * ClearRoomHeight_m > Enclosed_Volumen_Ve_m3 + Enclosed_Volumen_Ve_m3 * 1.5)
                {
                    // Fails when floor area × clear room height exceeds 2.5 times the enclosed
                    // volume (Ve + 1.5·Ve). For example, 200 m² × 2.5 m = 500 m³ fails for Ve
                    // below 200 m³.
                    HygrothermalOK_FloorArea = false;
                }
                else
                {
                    HygrothermalOK_FloorArea = true;
                }
            }
            else
            {

                //verify floor area - others
                if (TreatedFloorArea_m2 * 2.5 > RoomVentilationVolume_m3 + RoomVentilationVolume_m3 * 1.5)
                {
                    // Fixed height of 2.5 against 2.5 × ventilated volume, so this fails whenever
                    // the floor area exceeds the ventilated volume, e.g. 200 m² with under 200 m³.
                    HygrothermalOK_FloorArea = false;
                }
                else
                {
                    HygrothermalOK_FloorArea = true;
                }

            }


            //wufi ok 
            if (HygrothermalOK_Input && HygrothermalOK_Heating && HygrothermalOK_Cooling && HygrothermalOK_PE_Value_Total && HygrothermalOK_Infiltration && HygrothermalOK_FrequencyOfOverheating && HygrothermalOK_Requirement && HygrothermalOK_FloorArea && (errorCodes.Count <= 0))
            {
                // OK only when every listed flag is true, including HygrothermalOK_Input set
                // outside this method, and errorCodes is empty.
                WUFIplusCalculation = WUFIplusEvaluation.WUFI_CALCULATION_OK;
            }
            else
            {
                // Any false flag or any recorded error code marks a WUFI calculation as needed.
                WUFIplusCalculation = WUFIplusEvaluation.WUFI_CALCULATION_NEEDED;
            }

            //////////////////////////////////////////////////////////////////////////////
            //END   Input to output 2015 verification ///////////////////////////////////
            //////////////////////////////////////////////////////////////////////////////

        }
    }
}
