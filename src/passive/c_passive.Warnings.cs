/*
 * Scans a building energy model's inputs and results and records warnings for the user, alongside
 * standalone helpers: R-value conversions, name sanitising, a code-to-category lookup,
 * Magnus-based humidity formulas and a type-keyed element lookup. checkforwarnings tests each
 * condition against the model's fields as they stand when it is called, and reports through the
 * addwarning overloads. Those overloads append a c_warningCodes to warningCodes, store their
 * arguments in its info list and compose its text, but only while Calculated_Once is below 1.
 * getErrorDescription turns a stored code into a category label from its hundreds, and the
 * humidity helpers chain into one another.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {

        
        #region Functions

        /// <summary>
        /// Converts resistance per inch into conductivity in W/(m·K) by dividing the conversion
        /// factor 0.1442 by it, since conductivity is the inverse of resistance per unit thickness.
        /// Example: R 4 per inch gives 0.1442 / 4 = 0.03605 W/(m·K). An input of zero yields
        /// infinity rather than an exception, because the arithmetic is in double.
        /// </summary>
        public double Convert_R_in_To_W_mK(double Value_in_R_per_inch)
        {
            return 0.1442/Value_in_R_per_inch;
        }

        /// <summary>
        /// Multiplying by 12 turns the per-inch resistance into a per-foot one, and the reciprocal
        /// gives conductivity in BTU/(hr·ft·°F). Example: R 4 per inch gives 1 / 48 ≈ 0.0208. Zero
        /// input again gives infinity.
        /// </summary>
        public double Convert_R_in_To_BTU_hrftF(double Value_in_R_per_inch)
        {
            return 1/(12*Value_in_R_per_inch);
        }



        /// <summary>
        /// Removes all characters that don't qualify as a Modelica variable or class name
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static string RemoveInvalidCharacters(string strIn)
        {
            // \w matches letters, digits and underscore, and is Unicode-aware in .NET, so the
            // negated class strips spaces, punctuation and symbols.
            string patternName = @"[^\w]";
            string strOut = Regex.Replace(strIn, patternName, "", RegexOptions.None);

            // The cleaned name is cut to at most 15 characters, and Math.Min keeps Substring in
            // range for shorter strings. Example: "Wall #1 (North)" becomes "Wall1North" (10
            // characters, kept whole), while a 20-character cleaned name keeps only its first 15.
            // An input with no word characters returns an empty string.
            return strOut.Substring(0, Math.Min(strOut.Length, 15));
        }

        public void addwarning(int index)
        {
            // Like every overload here, it records nothing once Calculated_Once reaches 1 or more;
            // this form stores the code only, with an empty info list and no text set.
            if (Calculated_Once < 1)
            {
            warningCodes.Add(new c_warningCodes(index));
            }
        }

        public void addwarning(int Index, string WarningMessage)
        {
            if (Calculated_Once < 1)
            {
            warningCodes.Add(new c_warningCodes(Index));
            // The entry just added is addressed as the last element, which relies on Add appending
            // at the end of warningCodes. The message goes unchanged into both info and text.
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage);
            warningCodes[warningCodes.Count - 1].text = WarningMessage;
            }
        }

        /// <summary>
        /// Adds one numeric value to the message. info receives message, value, unit code and
        /// decimals in that order. text is the message, then the value rounded to DecimalPlaces,
        /// then the unit code printed as a plain integer, all joined by spaces. Example: ("Internal
        /// Loads: ...", 21.347, 21, 2) gives text ending "21.35 21". Math.Round rounds midpoints to
        /// even and throws for DecimalPlaces outside 0 to 15.
        /// </summary>
        public void addwarning(int Index, string WarningMessage, double Value, int Unit, int DecimalPlaces)
        {
            if (Calculated_Once < 1)
            {
            warningCodes.Add(new c_warningCodes(Index));
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage);
            warningCodes[warningCodes.Count - 1].info.Add(Value);
            warningCodes[warningCodes.Count - 1].info.Add(Unit);
            warningCodes[warningCodes.Count - 1].info.Add(DecimalPlaces);
            // Concatenation formats the rounded double with the current culture, so the decimal
            // separator in text follows the machine's settings.
            warningCodes[warningCodes.Count - 1].text = WarningMessage + " " + Math.Round(Value, DecimalPlaces) + " " + Unit;
            }
        }

        /// <summary>
        /// Same as the single-value form, with a trailing message appended after the unit code. It
        /// becomes the fifth info item and the last part of text.
        /// </summary>
        public void addwarning(int Index, string WarningMessage, double Value, int Unit, int DecimalPlaces, string WarningMessage2)
        {
            if (Calculated_Once < 1)
            {
            warningCodes.Add(new c_warningCodes(Index));
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage);
            warningCodes[warningCodes.Count - 1].info.Add(Value);
            warningCodes[warningCodes.Count - 1].info.Add(Unit);
            warningCodes[warningCodes.Count - 1].info.Add(DecimalPlaces);
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage2);
            warningCodes[warningCodes.Count - 1].text = WarningMessage + " " + Math.Round(Value, DecimalPlaces) + " " + Unit + " " + WarningMessage2;
            }

        }

        /// <summary>
        /// Carries two value groups in one warning; checkforwarnings uses it for a value and its
        /// target. info holds nine items in argument order, and each value is rounded with its own
        /// decimals. Example: 17.46 with 1 decimal and 15 with 1 decimal read "... 17.5 40 is above
        /// the target value 15 40".
        /// </summary>
        public void addwarning(int Index, string WarningMessage, double Value, int Unit, int DecimalPlaces, string WarningMessage2, double Value2, int Unit2, int DecimalPlaces2)
        {
            if (Calculated_Once < 1)
            {
            warningCodes.Add(new c_warningCodes(Index));
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage);
            warningCodes[warningCodes.Count - 1].info.Add(Value);
            warningCodes[warningCodes.Count - 1].info.Add(Unit);
            warningCodes[warningCodes.Count - 1].info.Add(DecimalPlaces);
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage2);
            warningCodes[warningCodes.Count - 1].info.Add(Value2);
            warningCodes[warningCodes.Count - 1].info.Add(Unit2);
            warningCodes[warningCodes.Count - 1].info.Add(DecimalPlaces2);
            warningCodes[warningCodes.Count - 1].text = WarningMessage + " " + Math.Round(Value, DecimalPlaces) + " " + Unit + " " + WarningMessage2 + " " + Math.Round(Value2, DecimalPlaces2) + " " + Unit2;
            }
        }

        /// <summary>
        /// Extends the two-value form with a closing message, so info ends up with ten items and
        /// text ends with the third message.
        /// </summary>
        public void addwarning(int Index, string WarningMessage, double Value, int Unit, int DecimalPlaces, string WarningMessage2, double Value2, int Unit2, int DecimalPlaces2, string WarningMessage3)
        {
            if (Calculated_Once < 1)
            {
            warningCodes.Add(new c_warningCodes(Index));
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage);
            warningCodes[warningCodes.Count - 1].info.Add(Value);
            warningCodes[warningCodes.Count - 1].info.Add(Unit);
            warningCodes[warningCodes.Count - 1].info.Add(DecimalPlaces);
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage2);
            warningCodes[warningCodes.Count - 1].info.Add(Value2);
            warningCodes[warningCodes.Count - 1].info.Add(Unit2);
            warningCodes[warningCodes.Count - 1].info.Add(DecimalPlaces2);
            warningCodes[warningCodes.Count - 1].info.Add(WarningMessage3);
            warningCodes[warningCodes.Count - 1].text = WarningMessage + " " + Math.Round(Value, DecimalPlaces) + " " + Unit + " " + WarningMessage2 + " " + Math.Round(Value2, DecimalPlaces2) + " " + Unit2 + " " + WarningMessage3;
            }
        }

        /// <summary>
        /// Runs every check on each call and may add many warnings, including repeated codes: 1000
        /// comes from many checks, and 132, 203 and 205 each come from more than one. Nothing is
        /// cleared here, so a second call while Calculated_Once is below 1 adds the same warnings
        /// again.
        /// </summary>
        public void checkforwarnings()
        {
            //Passive house case
            if (Choice_BuildingType == 1)
            {
                // These hints apply to building type 1 under PHIUS criteria. Each one fires when
                // its choice differs from 2, adding one warning per choice.
                if (Check_CertificationCriteria_PHIUS() && Choice_TypeOfValuesUsed != 2)
                {
                    addwarning(1011, "PH case: General: For PHIUS+ Standard certification mode, internal heat gains are recommended to be calculated");

                }

                if (Check_CertificationCriteria_PHIUS() && Choice_PlanedNumberOfOccupants != 2)
                {
                    addwarning(1012, "PH case: General: For PHIUS+ Standard certification mode, the number of occupants is recommended to be designed (user defined)");

                }

            }

            // Here a Verification_* value of 0 marks a failed criterion. If any of the seven has
            // failed and WUFIplusCalculation is 1, a single summary warning is added.
            if (Verification_HeatingDemand == 0 | Verification_HeatingLoad == 0 | Verification_CoolingDemand == 0 | Verification_CoolingLoad == 0 | Verification_PE_Value_Total == 0 | Verification_FrequencyOfOverheating == 0 | Verification_Infiltration == 0)
            {
                if (WUFIplusCalculation == 1)
                {
                    addwarning(1000, "The building doesn't fulfill the passive house target (but the target + 15% bonus)");
                }
            }

            // The "not even with bonus" summary is raised when any one of the five hygrothermal
            // checks fails, as each of them already allows the 15% bonus.
            if (WUFIplusCalculation != 1 && (!HygrothermalOK_Heating || !HygrothermalOK_Cooling || !HygrothermalOK_PE_Value_Total || !HygrothermalOK_Infiltration || !HygrothermalOK_FrequencyOfOverheating))
            {
                addwarning(1000, "The building doesn't fulfill the passive house target (not even with 15% bonus)");
            }

            // Each criterion follows the same pattern. A value of 0 reports the value and its
            // target. A value of 2 reports the same figures plus a closing remark naming the
            // paired quantity as below target.
            if (Verification_HeatingDemand == 0)
            {
                addwarning(1000, "Verification: heating demand", SpecificHeatingDemand_kWh_m2a, 40, 1, "is above the target value", SpecificHeatingDemand_Requirement_kWh_m2a, 40, 1);
            }
            else if (Verification_HeatingDemand == 2)
            {
                addwarning(1000, "Verification: heating demand", SpecificHeatingDemand_kWh_m2a, 40, 1, "is above the target value", SpecificHeatingDemand_Requirement_kWh_m2a, 40, 1, "but the heating load is below the target");
            }

            // The specific heating load is derived inline as HeatingLoad_W / TreatedFloorArea_m2,
            // so 2000 W over 100 m² prints as 20. A zero floor area turns it into infinity or NaN
            // in the text.
            if (Verification_HeatingLoad == 0)
            {
                addwarning(1000, "Verification: heating load", HeatingLoad_W / TreatedFloorArea_m2, 21, 1, "is above the target value", SpecificHeatingLoad_Requirement_W_m2, 21, 1);
            }
            else if (Verification_HeatingLoad == 2)
            {
                addwarning(1000, "Verification: heating load", HeatingLoad_W / TreatedFloorArea_m2, 21, 1, "is above the target value", SpecificHeatingLoad_Requirement_W_m2, 21, 1, "but the heating demand is below the target");
            }

            if (Verification_CoolingDemand == 0)
            {
                addwarning(1000, "Verification: cooling demand", SpecificAnnualCoolingDemand_kWh_m2a, 40, 2, "is above the target value", SpecificAnnualCoolingDemand_Requirement_kWh_m2a, 40, 1);
            }
            else if (Verification_CoolingDemand == 2 & Verification_FrequencyOfOverheating == 2)
            {
                // Reached only when cooling demand is 2 and Verification_FrequencyOfOverheating is
                // also 2. A 2 with any other overheating result adds nothing.
                addwarning(1000, "Verification: cooling demand", SpecificAnnualCoolingDemand_kWh_m2a, 40, 2, "is above the target value", SpecificAnnualCoolingDemand_Requirement_kWh_m2a, 40, 1, "but the cooling load is below the target");
            }

            if (Verification_CoolingLoad == 0)
            {
                addwarning(1000, "Verification: cooling load", CoolingLoad_Total_W / TreatedFloorArea_m2, 21, 2, "is above the target value", SpecificCoolingLoad_Requirement_W_m2, 21, 1);
            }
            else if (Verification_CoolingLoad == 2 & Verification_FrequencyOfOverheating == 2)
            {
                // Same rule as for cooling demand: the remark needs overheating verification equal
                // to 2 as well.
                addwarning(1000, "Verification: cooling load", CoolingLoad_Total_W / TreatedFloorArea_m2, 21, 2, "is above the target value", SpecificCoolingLoad_Requirement_W_m2, 21, 1, "but the cooling demand is below the target");
            }

            if (Verification_PE_Value_Total == 0)
            {
                addwarning(1000, "Verification: primary energy", PE_Value_Total_kWh_m2a, 40, 2, "is above the target value", PE_Value_Total_Requirement_kWh_m2a, 40, 1);
            }

            if (Verification_FrequencyOfOverheating == 0)
            {
                // Primary energy, overheating and infiltration are reported only when they are 0.
                // Overheating is the one whose warning adds a third message.
                addwarning(1000, "Verification: frequency of overheating", FrequencyOfOverheating, 22, 2, "is above the target value", FrequencyOfOverheating_Requirement, 22, 1, "Cooling system is required");
            }

            if (Verification_Infiltration == 0)
            {
                addwarning(1000, "Verification: Infiltration pressure test (ACH50)", InfiltrationPressureTest_1_h, 29, 2, "is above the target value", InfiltrationPressureTest_Requirement_1_h, 29, 1);
            }

            if (Choice_BuildingType == 2 && Choice_UtilisationPattern == 7)
            {
                // Building type 2 with utilisation pattern 7 reports the internal gains and the
                // air change rate together, as two value groups in one text.
                addwarning(1000, "PH case: Undefined/unfinished building, internal heat gains lock to", SpecificPowerInternal_W_m2, 21, 1, "and Ventilation rate to", AverageAirChangeRate_1_h, 29, 1);
            }

            // Checks the targets against the climate. It runs only when both degree-day values are
            // numbers and PHIUS criteria apply. Each target above its MAX_*_req limit warns
            // separately, so up to four warnings can appear. A NaN limit makes its comparison
            // false and adds nothing.
            if ((!double.IsNaN(HourlyClimate_HDD18_33_degreeC_days)) && (!double.IsNaN(HourlyClimate_CDD18_33_degreeC_days)) &&
                Check_CertificationCriteria_PHIUS())
            {
                if (MAX_HD_req < SpecificHeatingDemand_Requirement_kWh_m2a)
                {
                    addwarning(1000, "Verification: specific target for heating demand", SpecificHeatingDemand_Requirement_kWh_m2a, 40, 2, "is not suitable for chosen dynamic climate data", MAX_HD_req, 40, 2);
                }

                if (MAX_HL_req < SpecificHeatingLoad_Requirement_W_m2)
                {
                    addwarning(1000, "Verification: specific target for heating load", SpecificHeatingLoad_Requirement_W_m2, 21, 2, "is not suitable for chosen dynamic climate data", MAX_HL_req, 21, 2);
                }

                if (MAX_CD_req < SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                {
                    addwarning(1000, "Verification: specific target for cooling demand", SpecificAnnualCoolingDemand_Requirement_kWh_m2a, 40, 2, "is not suitable for chosen dynamic climate data", MAX_CD_req, 40, 2);
                }

                if (MAX_CL_req < SpecificCoolingLoad_Requirement_W_m2)
                {
                    addwarning(1000, "Verification: specific target for cooling load", SpecificCoolingLoad_Requirement_W_m2, 21, 2, "is not suitable for chosen dynamic climate data", MAX_CL_req, 21, 2);
                }
            }



            //Transparent Components
            for (int i = 0; i < window.Count; i++)
            {
                // The break allows at most one code 21 warning however many windows qualify. A
                // monthly-shading setting suppresses the warning entirely.
                if ((window[i].AutomaticSetOverhang == 1) & (!usemonthlyshading))
                {
                    addwarning(21, "Transparent components: some not defined window overhangs automatically set to window reveal depth");
                    break;
                }
            }

            for (int i = 0; i < window.Count; i++)
            {
                // A window is flagged when left plus right frame widths reach or exceed the rough
                // opening width, or top plus bottom reach its height. Because the test uses >=,
                // frames of 0.12 + 0.12 in a 0.24 m opening trigger it. Only the first such window
                // warns.
                if (window[i].FrameWidthLeft_m + window[i].FrameWidthRight_m >= window[i].WindowRoughOpening_Width_m || window[i].FrameWidthTop_m + window[i].FrameWidthBottom_m >= window[i].WindowRoughOpening_Height_m)
                {
                    addwarning(22, "Transparent components: check window frame dimensions. Some frame widths are bigger than the window rough opening");
                    break;
                }
            }

            // This else-if chain gives at most one of codes 100, 101 and 102, and only for
            // utilisation pattern 1. The first failing test wins, so a very low air change rate
            // hides the per-person and oversupply checks.
            if (AverageAirChangeRate_1_h < 0.2 & Choice_UtilisationPattern == 1)
            {
                addwarning(100, "Ventilation: average air change rate", AverageAirChangeRate_1_h, 29, 2, "is very low");
            }

            else if (AverageAirFlowRate_m3_h < (20 * NumberOfOccupants) & Choice_UtilisationPattern == 1)
            {
                // The limit is 20 m³/h per occupant: with 4 occupants it is 80, so a flow of 70
                // warns. The occupant count is passed with unit code 0 and no decimals.
                addwarning(101, "Ventilation: average air flow", AverageAirFlowRate_m3_h, 51, 1, "is probably too low for the occupants", NumberOfOccupants, 0, 0);
            } //"2018-07-10 changed to 20 instead of 25".  average air flow -> set limit to 20 m3/h per person


            else if (AverageAirFlowRate_m3_h > 1.5 * SupplyAirDemand_m3_h & Choice_UtilisationPattern == 1)
            {
                // The oversupply threshold is 1.5 times SupplyAirDemand_m3_h. A demand of 100
                // warns above 150, and the warning shows that 150 as its second value.
                addwarning(102, "Ventilation: fresh air supply", AverageAirFlowRate_m3_h, 51, 1, "is significant above the fresh air requirement", 1.5 * SupplyAirDemand_m3_h, 51, 1);
            } //average air flow -> set upper level to 1.5* SupplyAirDemand_m3_h

            //Checks if the flow rates described in ventilation unit and ventilation system choice are in line
            if (VentilationUnit.Count > 0 && VentilationRoom.Count > 0)
            {
                if (Check_TypeOfVentilationSystem_PureExtractAir == 1 && Count_SupplyVolumeFlowNotZero == 0)
                {
                    addwarning(103, "Ventilation: design supply air flow rate is missing (balanced ventilation is necessary for more than one ventilation unit)");
                }

                else if (Check_TypeOfVentilationSystem_PureExtractAir == 2 && Count_SupplyVolumeFlowNotZero > 0)
                {
                    addwarning(103, "Ventilation: design supply air flow rate is more than zero, but the system is set to exhaust only ventilation");
                }


                else if (Math.Round(AddVentDesignVolumeFlowRate_SupplyAir_m3_h, 1) != Math.Round(AddVentDesignVolumeFlowRate_ExhaustAir_m3_h, 1))
                {
                    addwarning(104, "Ventilation: design supply air flow rate", AddVentDesignVolumeFlowRate_SupplyAir_m3_h, 51, 1, "is not equal design exhaust air flow rate", AddVentDesignVolumeFlowRate_ExhaustAir_m3_h, 51, 1);

                }

            }


            //If the ach requirement of the ventilation according to air volume flow rate per person is not covered by the chosen air volume flow rate (input sum design volume flow rate)....
            if (InputSumDesignRoomVolumeFlowRate_m2_h < SupplyAirDemand_m3_h & Check_MinimalAirFlowPerPerson == 1 & Check_MinimalAirFlowVolume == 0)
            {
                addwarning(105, "Ventilation: design air flow rate", TotalExtractAirDemand_m3_h, 51, 1, "does not provide the required fresh air for occupants. It was increased to", AddVentDesignVolumeFlowRate_ExhaustAir_m3_h, 51, 1);
            }


            //If the ach requirement of the ventilation according to the volume of the zone, is not covered by the chosen air volume flow rate (input sum design volume flow rate)....
            if (InputSumDesignRoomVolumeFlowRate_m2_h < RoomVentilationVolume_m3 * 0.3 * 1.3 & Check_MinimalAirFlowPerPerson == 0 & Check_MinimalAirFlowVolume == 1 & Check_ACH_Volumetric_Requirement)
            {
                addwarning(106, "Ventilation: design air flow rate", TotalExtractAirDemand_m3_h, 51, 1, "does not provide the necessary volumetric requirement. It was increased to", AddVentDesignVolumeFlowRate_ExhaustAir_m3_h, 51, 1);

            }

            // With both criteria active, only the larger requirement is reported: code 105 when
            // the per-person demand exceeds the volumetric figure, code 106 when the volumetric
            // figure is larger. If the two are exactly equal, neither fires, because both tests
            // are strict.
            if (Check_MinimalAirFlowPerPerson == 1 & Check_MinimalAirFlowVolume == 1)
            { //If the ach requirement of the ventilation according to air volume flow rate per person is not covered by the chosen air volume flow rate (input sum design volume flow rate)....
                if (InputSumDesignRoomVolumeFlowRate_m2_h < SupplyAirDemand_m3_h && (SupplyAirDemand_m3_h > RoomVentilationVolume_m3 * 0.3 * 1.3))
                {
                    addwarning(105, "Ventilation: design air flow rate", TotalExtractAirDemand_m3_h, 51, 1, "does not provide the required fresh air for occupants. It was increased to", AddVentDesignVolumeFlowRate_ExhaustAir_m3_h, 51, 1);
                }


                if (InputSumDesignRoomVolumeFlowRate_m2_h < RoomVentilationVolume_m3 * 0.3 * 1.3 && (RoomVentilationVolume_m3 * 0.3 * 1.3 > SupplyAirDemand_m3_h) && Check_ACH_Volumetric_Requirement)
                {
                    addwarning(106, "Ventilation: design air flow rate", TotalExtractAirDemand_m3_h, 51, 1, "does not provide the necessary volumetric requirement. It was increased to", AddVentDesignVolumeFlowRate_ExhaustAir_m3_h, 51, 1);
                }

            }

            //Chosen design air flow rates (PH criteria) are too low
            if ((double)((AddVentDesignVolumeFlowRate_SupplyAir_m3_h + AddVentDesignVolumeFlowRate_ExhaustAir_m3_h) / 2) < SupplyAirDemand_m3_h && (SupplyAirDemand_m3_h > RoomVentilationVolume_m3 * 0.3 * 1.3))
            {
                addwarning(109, "Ventilation: design air flow rate", (double)((AddVentDesignVolumeFlowRate_SupplyAir_m3_h + AddVentDesignVolumeFlowRate_ExhaustAir_m3_h) / 2), 51, 1, "does not provide the required fresh air for occupants", SupplyAirDemand_m3_h, 51, 1, "and should be raised");
            }


            //Chosen design air flow rates (DIN 1946-6 criteria) are too low
            if ((double)((AddVentDesignVolumeFlowRate_SupplyAir_m3_h + AddVentDesignVolumeFlowRate_ExhaustAir_m3_h) / 2) < RoomVentilationVolume_m3 * 0.3 * 1.3 && (SupplyAirDemand_m3_h < RoomVentilationVolume_m3 * 0.3 * 1.3))
            {
                // This is the counterpart of code 109. It fires only when the volumetric figure is
                // the strictly larger requirement and the mean design flow is below it.
                addwarning(110, "Ventilation: design air flow rate", (double)((AddVentDesignVolumeFlowRate_SupplyAir_m3_h + AddVentDesignVolumeFlowRate_ExhaustAir_m3_h) / 2), 51, 1, "does not provide the necessary volumetric requirement", RoomVentilationVolume_m3 * 0.3 * 1.3, 51, 1, "and should be raised");
            }




            // Gives one warning at most: the loop stops at the first unit with NoSummerBypass
            // equal to 1 while the summer control choice is 1, 2 or 3.
            for (int i = 0; i < VentilationUnit.Count; i++)
            {
                if (VentilationUnit[i].NoSummerBypass == 1)
                {
                    if (Choice_HeatAndMoistureRecovery_ControlSummer == 1 || Choice_HeatAndMoistureRecovery_ControlSummer == 2 || Choice_HeatAndMoistureRecovery_ControlSummer == 3)
                    {
                        addwarning(131, "Summer Ventilation: without HRV/humidity recovery is chosen, but at least one ventilation unit got no bypass feature");
                        break;
                    }

                }
            }

            if (VentilationUnit.Count > 0 && VentilationDuctSection.Count < 1)
            {
                // Shares code 132 with the natural summer ventilation warning below, so the code
                // alone cannot tell the two apart.
                addwarning(132, "Ventilation: mechanical ventilation is without ducts. Check: System - Distribution - Ventilation");
            }

            // Applies only under Check_CertificationCriteria_PHIUS2018andLater. It needs positive
            // summer window plus natural air change rates and at least one cooling distribution.
            if (DesignNightWindowVentilationACHSummer_1_h + AirChangeRateByNatural_1_h_summer > 0 && CoolingDistributions.Count > 0 && Check_CertificationCriteria_PHIUS2018andLater()) //"2018-07-10 added: PHIUS2018: no naturalventilation in combination with cooling system
            {
                addwarning(132, "Ventilation: don't consider increased natural summer ventilation in combination with a cooling system.");
            }

            // Only index 1 of DewPoint is tested; a NaN there raises the missing-dew-point
            // warning.
            if (double.IsNaN(DewPoint[1]))
            {
                addwarning(136, "Climate: dew point temperatures missing. Calculation of latent cooling demand is not possible");
            }


            //Hot Water demand and distribution
            for (int i = 0; i < dhwDistribution.Count; i++)
            {

                // These per-distribution checks have no break, so a model with several
                // distributions can get codes 201 to 203 once per distribution. The explicit NaN
                // test is needed because NaN != 0 is true, so a NaN pipe length would otherwise
                // pass.
                if (dhwDistribution[i].TotalLengthOfIndividualPipes != 0 && (!double.IsNaN(dhwDistribution[i].TotalLengthOfIndividualPipes)))
                {
                    if (!HotWaterPipingIsUsed && dhwDistribution[i].InteriorIndPipeDiameter_m < 0)
                    {
                        addwarning(201, "DHW Distribution: individual pipes interior diameter is less than zero, check exterior pipe diameter in the DHW distribution tab");
                    }


                    if (double.IsNaN(dhwDistribution[i].DesignFlowTemperatureCircPipes_degreeC) || double.IsNaN(dhwDistribution[i].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC))
                    {
                        addwarning(202, "DHW Distribution: missing input for design flow temperature and/or temperature of the room the pipe pass, heat loss of pipes may calculate wrong");
                    }

                    // A zero temperature is caught separately from NaN. Code 203 is also used for
                    // the piping-calculator warning below.
                    if (dhwDistribution[i].DesignFlowTemperatureCircPipes_degreeC == 0 || dhwDistribution[i].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC == 0)
                    {
                        addwarning(203, "DHW Distribution: input for design flow temperature and/or temperature of the room the pipe pass is zero, heat loss of pipes may calculate wrong");
                    }
                }


                // Calculator choices 3 and 4 warn for building type 2, once for each distribution
                // that uses them.
                if (dhwDistribution[i].Choice_calcIndividualPipes == 4 || dhwDistribution[i].Choice_calcIndividualPipes == 3)
                {
                    if (Choice_BuildingType == 2)
                    {
                        addwarning(203, "DHW Distribution: Hot water piping calculator (unit method) and (floor method) is only valid for residential buildings");

                    }
                }
            }

            // The loss is compared per floor area against 15. For example, 1500 kWh/a over 100 m²
            // is exactly 15 and does not warn, while 1600 kWh/a does.
            if (AnnualHeatLossOfIndividualPipesSum_kWh_a / TreatedFloorArea_m2 > 15)
            {
                addwarning(204, "DHW Distribution: annual heat loss due to tap opening is very high. check individual pipe lengths and diameters");
            }

            if (dhwDistribution.Count == 0)
            {
                // Code 205 covers several distinct DHW messages and the auxiliary electricity one,
                // so it marks a group rather than a single condition.
                addwarning(205, "DHW Distribution: No or missing inputs for DHW distribution. Check: System - Distribution - DHW");

            }


            // Any of the three breaks ends the whole loop, so after the first code 205 here no
            // later distribution or test is examined. Example: if distribution 0 lacks circulation
            // inputs, a missing individual-pipe diameter in distribution 1 goes unreported in that
            // call.
            for (int i = 0; i < dhwDistribution.Count; i++)
            {
                if (dhwDistribution[i].LenghtOfCirculationPipes_m > 0)
                {
                    if (double.IsNaN(dhwDistribution[i].HeatLossCoefficientPerMeterCircPipe_W_m_K) || double.IsNaN(dhwDistribution[i].TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC) || double.IsNaN(dhwDistribution[i].DesignFlowTemperatureCircPipes_degreeC) || double.IsNaN(dhwDistribution[i].DailyRunningHoursOfTheCirculation_h_d))
                    {
                        addwarning(205, "DHW Distribution: No or missing inputs for DHW circulation pipes. Check: System - Distribution - DHW");
                        break;
                    }
                }


                if (dhwDistribution[i].TotalLengthOfIndividualPipes > 0)
                {
                    if (double.IsNaN(dhwDistribution[i].ExteriorIndividualPipeDiameter_m) || double.IsNaN(dhwDistribution[i].DesignFlowTemperatureCircPipes_degreeC))
                    {
                        addwarning(205, "DHW Distribution: No or missing inputs for DHW individual pipes. Check: System - Distribution - DHW");
                        break;
                    }
                }

                // The pipe-length warning applies only with fewer than two distributions and when
                // HotWaterPipingIsUsed is false.
                if (dhwDistribution[i].NoLengthInput == true && !HotWaterPipingIsUsed && (dhwDistribution.Count < 2))
                {
                    addwarning(205, "DHW Distribution: No or missing inputs for DHW distribution Pipe Lengths. Check: System - Distribution - DHW");

                    break;
                }


            }



            // The test divides by floor area against 15, but the warning prints the annual total
            // with no decimals. The printed number is therefore not the one tested.
            if (ElectricityDemand_AuxElectricity_kWh_a / TreatedFloorArea_m2 > 15)
            {
                addwarning(205, "Supportive device / Auxiliary energy: Total electricity demand", ElectricityDemand_AuxElectricity_kWh_a, 95, 0, "is very high, check supportive device energy norm demands and their period of operation");
            }


            // A flag value of 1 adds code 151 here; the cooling flag below adds code 152 in the
            // same way.
            if (WarningHeatingLoad == 1)
            {
                addwarning(151, "Heating load was calculated less than zero");
            }

            if (WarningCoolingLoad == 1)
            {
                addwarning(152, "Cooling load was calculated less than zero");
            }

            // Both unsatisfied demands are rounded to one decimal first, so > 0.001 means at least
            // 0.1 in either part: 0.04 becomes 0.0 and is ignored, while 0.06 becomes 0.1 and
            // counts. It also needs overheating above 10 or any cooling option checked. The text
            // reports the unrounded sum.
            if ((Math.Round(UnsatisfiedCoolingDemand_sensibel_kWh_m2a, 1) > 0.001 || Math.Round(UnsatisfiedCoolingDemand_latent_kWh_m2a, 1) > 0.001) && (FrequencyOfOverheating > 10 || Check_SupplyAirCooling == 1 || Check_RecirculationCooling == 1 || Check_AdditionalDehumidification == 1 || Check_PanelCooling == 1))
            {
                addwarning(153, "Cooling: The cooling system does not cover the cooling demand. The unsatisfied cooling demand is", UnsatisfiedCoolingDemand_sensibel_kWh_m2a + UnsatisfiedCoolingDemand_latent_kWh_m2a, 74, 2);
            }



            // The supply-air cooling check reads a different rate for each calculation method: the
            // mechanical summer ACH when Choice_2015_CoolingCalc is true, otherwise ambient plus
            // additional summer rates. Either way it warns below 0.01.
            if (Choice_2015_CoolingCalc == true)
            {
                if (Check_SupplyAirCooling == 1 && DesignSupplyVentilationACHSummer_1_h < 0.01)
                {
                    addwarning(154, "Cooling: Cooling via ventilation air is checked, but there is no input for ACH via mechanical ventilation");
                }
            }
            else
            {
                if (Check_SupplyAirCooling == 1 && ((AmbientAirChangeRate_Summer_1_h + AdditionalAirChangeRateSummer_1_h) < 0.01))
                {
                    addwarning(154, "Cooling: Cooling via air ventilation is checked, but there is no input for summer ventilation rates");
                }
            }


            // Internal loads outside 0.4 to 20 are flagged. The bounds are exclusive, so exactly
            // 20 or exactly 0.4 passes.
            if (SpecificPowerInternal_W_m2 > 20)
            { addwarning(160, "Internal Loads: Very high specific internal loads", SpecificPowerInternal_W_m2, 21, 2); }

            if (SpecificPowerInternal_W_m2 < 0.4)
            { addwarning(161, "Internal Loads: Very low specific internal loads", SpecificPowerInternal_W_m2, 21, 2); }



            // Only application types 3 and 4 are checked. The first item whose energy-saving hours
            // exceed its annual hours adds one code 233 warning and stops the loop.
            for (int i = 0; i < officeEquipment.Count; i++)
            {

                if (officeEquipment[i].ApplicationType == 3 || officeEquipment[i].ApplicationType == 4)
                {
                    if (officeEquipment[i].UtilizationHoursPerYear_EnergySavingMode_h_a > officeEquipment[i].UtilizationHoursPerYear_h_a)
                    {
                        addwarning(233, "Internal Loads: Utilizsation hours per year in energy savin mode where more than annual utilization hours");
                        break;

                    }

                }
            }
        }

        /// <summary>
        /// Maps a warning code to a category label by its hundreds. Example: 205 gives 2, "auxulary
        /// electricity", and 1011 gives 10. Zero returns an empty string. Codes of 2900 or more and
        /// codes of -100 or less fall to the default label, while -1 to -99 land in "general".
        /// </summary>
        public string getErrorDescription(int IDError)
        {
            string ret;
            int pIDError = 0;
            if (IDError == 0) { return ""; }

            // Subtracting the remainder before dividing drops the last two digits. Example: 1011 −
            // 11 = 1000, then 1000 / 100 = 10.
            pIDError = (IDError - IDError % 100) / 100;
            switch (pIDError)
            {
                case 0:
                    ret = "general";
                    break;
                case 1:
                    ret = "area";
                    break;
                case 2:
                    ret = "auxulary electricity";
                    break;
                case 3:
                    ret = "boiler";
                    break;
                case 4:
                    ret = "climate";
                    break;
                case 5:
                    ret = "compact unit";
                    break;
                case 6:
                    ret = "database";
                    break;
                case 7:
                    ret = "domestic hot water distribution";
                    break;
                case 8:
                    ret = "district heating";
                    break;
                case 9:
                    ret = "electricity";
                    break;
                case 10:
                    ret = "non domestic electricity";
                    break;
                case 11:
                    ret = "floor slab";
                    break;
                case 12:
                    ret = "annual heating demand";
                    break;
                case 13:
                    ret = "heating load";
                    break;
                case 14:
                    ret = "combined heat pump";
                    break;
                case 15:
                    ret = "internal heat gains";
                    break;
                case 16:
                    ret = "internal heat gains non domestic";
                    break;
                case 17:
                    ret = "input";
                    break;
                case 18:
                    ret = "monthly heating demand";
                    break;
                case 19:
                    ret = "primary energy demand";
                    break;
                case 20:
                    ret = "shading";
                    break;
                case 21:
                    ret = "shading summer";
                    break;
                case 22:
                    ret = "domestic hot water solar";
                    break;
                case 23:
                    ret = "summer";
                    break;
                case 24:
                    ret = "summer ventilation";
                    break;
                case 25:
                    ret = "utilisation pattern";
                    break;
                case 26:
                    ret = "ventilation";
                    break;
                case 27:
                    ret = "windows";
                    break;
                case 28:
                    ret = "cooling unit";
                    break;

                default:
                    ret = "unknown warning.";
                    break;
            }
            return ret;
        }


        #region humidity

        /// <summary>
        /// Compute the vapour pressure in Pa at a given temperature in degree Celsius. uses Magnus'e model
        /// </summary>
        /// <param name="temperature_C"></param>
        /// <returns></returns>
        public static double vapor_pressure_saturated_Pa(double temperature_C)
        {
            double ret;
            double A;
            double m;
            double Tn;

            // Two coefficient sets are used, one for 0 °C and above and one for temperatures below
            // zero.
            if (temperature_C >= 0)
            {
                A = 610.78;
                m = 17.08085;
                Tn = 234.175;
            }
            else
            {

                A = 610.714;
                m = 22.44294;
                Tn = 272.44;
            }


            // Applies the Magnus form A·exp(m·T/(Tn+T)). Example at 20 °C: 17.08085·20/254.175 ≈
            // 1.3440, exp ≈ 3.835, times 610.78 ≈ 2342 Pa. At 0 °C the result is exactly A, 610.78
            // Pa.
            ret = A * Math.Exp(m * temperature_C / (Tn + temperature_C));

            return ret;

        }

        /// <summary>
        /// Compute the relative humidity RH in the range [0,1] given temperature and dewPointTemperature. Inputs and outputs are in Celsuis. uses Magnus'e model
        /// </summary>
        /// <param name="temperature_C"></param>
        /// <param name="dewpoint_temperature_C"></param>
        /// <returns></returns>
        public static double relative_humidity_fromdewpoint__(double temperature_C, double dewpoint_temperature_C)
        {

            // Relative humidity is the saturation pressure at the dew point divided by that at the
            // air temperature. Example: 20 °C air with a 10 °C dew point gives about 1229 / 2342 ≈
            // 0.525.
            double ret = vapor_pressure_saturated_Pa(dewpoint_temperature_C) / vapor_pressure_saturated_Pa(temperature_C);
            // The cap stops a dew point above the air temperature from exceeding saturation; no
            // lower bound is applied.
            if (ret > 1)
            {
                ret = 1;
            }

            return ret;

        }

        /// <summary>
        /// compute the absolute humidity in kg_humidity/kg_dryair given temperature (in degree C), the relative humidity RH in the range [0,1]  and barometric pressure (in Pa)
        /// </summary>
        /// <param name="temperature_C"></param>
        /// <param name="relative_humidity__"></param>
        /// <param name="barometric_pressure_Pa"></param>
        /// <returns></returns>
        public static double absolute_humidity_kg_kg(double temperature_C, double relative_humidity__, double barometric_pressure_Pa)
        {
            // The partial vapour pressure is RH times the saturation pressure, and 0.62198 is the
            // ratio of the molar masses of water and dry air. Example: 1229 Pa at 101325 Pa gives
            // 0.62198·1229/(101325−1229) ≈ 0.00764 kg/kg. The result grows without limit as the
            // partial pressure nears the barometric pressure.
            double esat = relative_humidity__ * vapor_pressure_saturated_Pa(temperature_C);
            return 0.62198 * esat / (barometric_pressure_Pa - esat);
        }

        /// <summary>
        /// Given the temperature and dewpoint temperature (inumidity Ratio wair/wair,sat), the bar pressure,
        /// compute the humidity intaio w_air/wair sat
        /// </summary>
        /// <param name="temperature_C"></param>
        /// <param name="dewpoint_temperature_C"></param>
        /// <param name="patm"></param>
        /// <returns></returns>
        public static double humidity_ratio_g_kg(double temperature_C, double dewpoint_temperature_C, double patm)
        {
            // Chains dew point to relative humidity to kg/kg, then scales by 1000 to get grams per
            // kilogram. The example above gives about 7.64 g/kg. Because of the humidity cap, a
            // dew point above the air temperature yields the saturated ratio.
            return absolute_humidity_kg_kg(temperature_C,
                relative_humidity_fromdewpoint__(temperature_C, dewpoint_temperature_C), patm) * 1000;//*1000 in kg/kg
        }




        public void saveState()
        {
        }

        public static c_passive getState(string fileName)
        {
            c_passive passive = new c_passive();
            return passive;
        }


        /// <summary>
        /// get object parameters via index
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="ObjectType"></param>
        /// <returns></returns>
        public object c_getit(int Index, Type ObjectType)
        {

            // Dispatch compares exact Type objects, so a subclass of a listed type matches
            // nothing. An unmatched type returns this boxed integer 0 rather than null, and
            // callers must cast whatever comes back.
            object ret = 0;
            if (ObjectType == typeof(c_ElectricAuxiliary))
            {
                // Index goes straight to the collection's indexer with no range check in this
                // method, so an invalid index fails there.
                ret = electricAuxiliary[Index];
            }
            else if (ObjectType == typeof(c_area))
            {
                ret = area[Index];
            }
            else if (ObjectType == typeof(c_ThermalBridge))
            {
                ret = thermalBridge[Index];
            }
            else if (ObjectType == typeof(c_Photovoltaic))
            {
                ret = PhotovoltaicModules[Index];
            }
            else if (ObjectType == typeof(c_ElectricHeating))
            {
                ret = ElectricHeating[Index];
            }
            else if (ObjectType == typeof(c_UserDefinedDevice))
            {
                ret = UserDefinedDevice[Index];
            }
            else if (ObjectType == typeof(c_SimpleHeatPump))
            {
                ret = SimpleHeatPump[Index];
            }

            else if (ObjectType == typeof(c_Lighting_Zone))
            {
                ret = lightingZone[Index];
            }
            else if (ObjectType == typeof(c_OfficeEquipment))
            {
                ret = officeEquipment[Index];
            }
            else if (ObjectType == typeof(c_NonDomAuxElectricity))
            {
                ret = nonDomAuxElectricity[Index];
            }
            else if (ObjectType == typeof(c_hvac_system))
            {
                ret = hvacSystem[Index];
            }
            else if (ObjectType == typeof(c_MeasurePoint))
            {
                ret = MeasurePointList[Index];
            }
            else if (ObjectType == typeof(c_SummerVentilation))
            {
                ret = summerVentilation[Index];
            }
            else if (ObjectType == typeof(c_MJload))
            {
                ret = MJload[Index];
            }
            else if (ObjectType == typeof(c_window))
            {
                ret = window[Index];
            }
            else if (ObjectType == typeof(c_ExhaustVentilation))
            {
                ret = ExhaustVentilation[Index];
            }
            else if (ObjectType == typeof(c_VentilationUtilisationPattern))
            {
                ret = VentilationUtilisationPattern[Index];
            }
            else if (ObjectType == typeof(c_VentilationRoom))
            {
                ret = VentilationRoom[Index];
            }
            else if (ObjectType == typeof(c_VentilationUnit))
            {
                ret = VentilationUnit[Index];
            }
            else if (ObjectType == typeof(c_VentilationDuctSection))
            {
                ret = VentilationDuctSection[Index];
            }
            else if (ObjectType == typeof(c_CoolingDistribution))
            {
                ret = CoolingDistributions[Index];
            }
            else if (ObjectType == typeof(c_CoolingUnit))
            {
                ret = CoolingUnits[Index];
            }
            else if (ObjectType == typeof(c_UtilizationPattern))
            {
                ret = utilisationPattern[Index];
            }

            else if (ObjectType == typeof(c_ground))
            {
                ret = ground[Index];
            }
            else if (ObjectType == typeof(c_ElectricDemand))
            {
                ret = electricityDemand[Index];
            }
            else if (ObjectType == typeof(c_Solarcollector))
            {
                ret = Solarcollectors[Index];
            }
            else if (ObjectType == typeof(c_Solarstorage))
            {
                ret = Waterstorages[Index];
            }
            else if (ObjectType == typeof(c_StorageConnection))
            {
                ret = SolarStorageConnection[Index];
            }
            else if (ObjectType == typeof(c_Persons))
            {
                ret = persons[Index];
            }
            else if (ObjectType == typeof(c_hydronicHeating))
            {
                ret = hydronicHeating[Index];
            }
            else if (ObjectType == typeof(c_dhwDistribution))
            {
                ret = dhwDistribution[Index];
            }

            return ret;

        }

        #endregion
        #endregion
    }
}
