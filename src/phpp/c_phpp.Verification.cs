using System;

namespace phpp
{
    public partial class c_phpp
    {
        #region Verification
        /// <summary>
        /// Sets each Verification_* flag to 1 (requirement met), 2 (met through the alternative
        /// criterion, or not assessed) or 0 (failed). Heating and cooling values are rounded to
        /// whole numbers before comparing, so 15.4 passes a limit of 15 and 15.5 does not.
        /// </summary>
        private void calc_verification()
        {
            // Math.Round uses banker's rounding by default, so a value of exactly 14.5 rounds to
            // 14 and 15.5 rounds to 16.
            if (Math.Round(SpecificHeatingDemand_kWh_m2a) <= this.SpecificHeatingDemand_Requirement_kWh_m2a)
            {
              this.Verification_HeatingDemand = 1; //Die Vorgabe bezüglich des spezifischen Heizwärmebedarfs wird eingehalten
            }
            else
            {
                // The specific load is HeatingLoad_W / TreatedFloorArea_m2. With a floor area of 0
                // this gives Infinity or NaN, and both fail the comparison, so the result becomes
                // 0.
                if (Math.Round(HeatingLoad_W / TreatedFloorArea_m2) <= this.SpecificHeatingLoad_Requirement_W_m2)
                {
                  this.Verification_HeatingDemand = 2; //Die Vorgabe hinsichtlich der Heizlast bzw. des Heizlastenenergiekennwerts wird eingehalten
                }
                else
                {
                  this.Verification_HeatingDemand = 0; //Beide Vorgaben: weder spezifische Heizwärmebedarf noch die spezifische Heizlast werden eingehalten!
                }
            }
            // This mirrors the demand check above with the criteria swapped. The load is tried
            // first, then the demand. Both flags reach 0 only when neither criterion holds.
            if (Math.Round(HeatingLoad_W / TreatedFloorArea_m2) <= this.SpecificHeatingLoad_Requirement_W_m2)
            {
              this.Verification_HeatingLoad = 1; //Die Vorgabe hischtlich der Heizlast wird eingehalten
            }
            else
            {
                if (Math.Round(this.SpecificHeatingDemand_kWh_m2a) <= this.SpecificHeatingDemand_Requirement_kWh_m2a)
                {
                  this.Verification_HeatingLoad = 2; //Die Vorgabe bezüglich des spezifischen Heizwärmebedarfs wird eingehalten
                }
                else
                {
                  this.Verification_HeatingLoad = 0; //Beide Vorgaben: weder spezifischer Heizwärmebedarf noch die spezifische Heizlast werden eingehalten!
                }
            }

            // The cooling criteria are assessed only when at least one active cooling option is
            // set. Otherwise overheating frequency is the summer criterion.
            if (Check_PanelCooling == 1 || Check_SupplyAirCooling == 1 || Check_RecirculationCooling == 1 || Check_AdditionalDehumidification == 1)
            {
                if (Math.Round(SpecificAnnualCoolingDemand_kWh_m2a) <= this.SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                {
                  this.Verification_CoolingDemand = 1; //Die Vorgabe bezüglich des spezifischen Kühlwärmebedarfs wird eingehalten
                }
                else
                {
                    // CoolingLoad_Total_W was clamped to zero or more in calc_coolingload, so this
                    // quotient is never negative.
                    if (Math.Round(CoolingLoad_Total_W / TreatedFloorArea_m2) <= this.SpecificCoolingLoad_Requirement_W_m2)
                    {
                      this.Verification_CoolingDemand = 2; //Die Vorgabe hinsichtlich der Kühllast bzw. des Kühllastenenergiekennwerts wird eingehalten
                    }
                    else
                    {
                      this.Verification_CoolingDemand = 0; //Beide Vorgaben: weder spezifische Kühlwärmebedarf noch die spezifische Kühllast werden eingehalten!
                    }
                }
                if (Math.Round(CoolingLoad_Total_W / TreatedFloorArea_m2) <= this.SpecificCoolingLoad_Requirement_W_m2)
                {
                  this.Verification_CoolingLoad = 1; //Die Vorgabe hischtlich der Kühllast wird eingehalten
                }
                else
                {
                    if (Math.Round(this.SpecificAnnualCoolingDemand_kWh_m2a) <= this.SpecificAnnualCoolingDemand_Requirement_kWh_m2a)
                    {
                      this.Verification_CoolingLoad = 2; //Die Vorgabe bezüglich des spezifischen Kühlwärmebedarfs wird eingehalten
                    }
                    else
                    {
                      this.Verification_CoolingLoad = 0; //Beide Vorgaben: weder spezifischer Kühlwärmebedarf noch die spezifische Kühllast werden eingehalten!
                    }
                }
                // With active cooling, overheating frequency is not assessed. The value 2 marks it
                // as not applicable rather than passed.
                this.Verification_FrequencyOfOverheating = 2; //Bei Kühlung wird keine Abfrage der Geforderten Stundenanzahl der Überhitzung gemacht. Völlig egal wie häufig es zu einer Überhitzung kommt, es wird immer gekühlt.
            }
            else
            {
                // Overheating frequency is rounded to two decimals, so it is treated as a
                // fraction. For example, 0.104 rounds to 0.10 and passes a limit of 0.10.
                if (Math.Round(this.FrequencyOfOverheating,2) <= this.FrequencyOfOverheating_Requirement)
                {
                  this.Verification_FrequencyOfOverheating = 1;
                }
                else
                {
                  this.Verification_FrequencyOfOverheating = 0;
                }
                // The value 2 here means not assessed, so downstream code that treats 2 as
                // acceptable does not fail a building without cooling.
                this.Verification_CoolingDemand = 2;//Wenn keine Kühlung vorhanden ist, wird dieser Wert sowieso nicht in der Berechnung und Beurteilung einzelner KPI bzw. Zertifikat berücksichtigt.
                this.Verification_CoolingLoad = 2; //Wenn keine Kühlung vorhanden ist, wird dieser Wert sowieso nicht in der Berechnung und Beurteilung einzelner KPI bzw. Zertifikat berücksichtigt.
            }

            if (Math.Round(this.PE_Value_Total_kWh_m2a) <= this.PE_Value_Total_Requirement_kWh_m2a)
            {
              this.Verification_PE_Value_Total = 1; //Die Vorgabe bezüglich des spezifischen PE_Value_Totals wird eingehalten
            }
            else
            {
              this.Verification_PE_Value_Total = 0; //Vorgabe wird nicht eingehalten
            }

            // The pressure test is rounded to one decimal, so 0.64 counts as 0.6.
            if (Math.Round(this.InfiltrationPressureTest_1_h,1) <= this.InfiltrationPressureTest_Requirement_1_h)
            {
              this.Verification_Infiltration = 1; //Die Vorgabe bezüglich der Infiltration wird eingehalten
            }
            else
            {
              this.Verification_Infiltration = 0; //Vorgabe wird nicht eingehalten
            }
            // This is the only check where a higher value passes, so it uses >=. The value is
            // rounded to two decimals, so 0.745 may round to 0.74 under banker's rounding.
            if (Math.Round(this.EffectiveHeatRecoveryEfficiency, 2) >= this.EffectiveHeatRecoveryEfficiency_Requirement)
            {
              this.Verification_EffectiveHeatRecoveryEfficiency = 1; //Die Vorgabe bezüglich EffectiveHeatRecoveryEfficiency wird eingehalten
            }
            else
            {
              this.Verification_EffectiveHeatRecoveryEfficiency = 0; //Vorgabe wird nicht eingehalten!
            }
        }
        #endregion

    }
}
