using System;
using System.Linq;

/**
* calc_ventilation
*/
namespace phpp
{
    public partial class c_phpp
    {
        /// <summary>
        /// Calculation of the ventilation - heating and cooling values, incl. additional ventilation values -> calc_ventilation_additional
        /// </summary>
        private void calc_ventilation()
        {
            // Efficiencies above 1 are taken as percentages, e.g. 85 becomes 0.85, and an error
            // code is logged.
            if (this.HeatRecoveryUnit.HeatRecoveryEfficiency > 1) {
                this.HeatRecoveryUnit.HeatRecoveryEfficiency = this.HeatRecoveryUnit.HeatRecoveryEfficiency / 100;
                this.errorCodes.Add((int)c_phpp.Errors.HeatRecovery_Efficiency_And_SHX_BUGFIX2);
            }
            if (this.HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger > 1) {
                this.HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger = this.HeatRecoveryUnit.SHX_Efficiency_SubsoilHeatExchanger / 100;
                this.errorCodes.Add((int)c_phpp.Errors.HeatRecovery_Efficiency_And_SHX_BUGFIX3);
            }


            if (this.Choice_Version >= 4) {
                this.AverageAmbientTemperatureHeating_degreeC = this.Average_AmoundOfMaxLosses_AmbientTemperature;
            } else {
                // Older versions derive the mean heating ambient temperature from degree hours in
                // kKh, e.g. 20 − 72·1000/24/200 = 5 °C.
                this.AverageAmbientTemperatureHeating_degreeC = 20 -
                    this.HeatingDegreeHours * 1000 / 24 / this.HeatingDays;
            }


            if (Double.IsNaN(this.WindProtectionCoefficient_e)) {
                this.WindProtectionCoefficient_e = 0.07;        //'Shielding Coefficient e - Standard (0.7-2.2)
            }
            // The heating-load shielding coefficient is 2.5 times the annual one, e.g. 0.07 gives
            // 0.175.
            this.WindProtectionCoefficient_e_HeatingLoad = 2.5 * this.WindProtectionCoefficient_e; //'the coefficient is in the heating load increased by 2.5 times.
            if (Double.IsNaN(this.WindProtectionCoefficient_f)) {
                this.WindProtectionCoefficient_f = 15;        //'Shielding parameter f - Standard (~15)
            }
            double IAAR;
            // Type 1 is balanced supply and extract air: no imbalance, so no reduction of the
            // infiltration drive; extract air only (type 2) reduces it by its air change rate.
            if (this.Check_TypeOfVentilationSystem_PureExtractAir == 1) {
                IAAR = 0;
            } else {
                IAAR = this.AverageAirChangeRate_1_h / 1;
            }

            // Infiltration is n50 scaled by volume ratio and e, then reduced by
            // (f/e)(n_vent/n50)²; a zero n50 or zero volume gives a non-finite result.
            this.InfiltrationAirChangeRate_AnnualDemand_1_h = (this.NetAirVolumePressureTest_m3 / this.RoomVentilationVolume_m3) *
                this.InfiltrationPressureTest_1_h * this.WindProtectionCoefficient_e / (1 + this.WindProtectionCoefficient_f /
                    this.WindProtectionCoefficient_e * (Math.Pow((IAAR + 0) / this.InfiltrationPressureTest_1_h, 2))); //'Calculation of natural airchange rate for annual heat demand - reduction of drive due to ventilation airchange rate.
            this.InfiltrationAirChangeRate_HeatingLoad_1_h = (this.NetAirVolumePressureTest_m3 / this.RoomVentilationVolume_m3) *
                this.InfiltrationPressureTest_1_h * this.WindProtectionCoefficient_e_HeatingLoad / (1 + this.WindProtectionCoefficient_f /
                    this.WindProtectionCoefficient_e_HeatingLoad * (Math.Pow((IAAR + 0) / this.InfiltrationPressureTest_1_h, 2))); //'Calculation of natural airchange rate for heating load - reduction of drive due to ventilation airchange rate.

            this.AirPermeability_m3_hm2 = this.InfiltrationPressureTest_1_h * this.NetAirVolumePressureTest_m3 / this.AreaSumThermalEnvelope_m2; //'Calculation of air tightness (v50) - calculation is from the value of NAAR_50 Pa
            this.Occupancy_m2_P = this.TreatedFloorArea_m2 / this.NumberOfOccupants;           //'Specific area requirements per person

            this.SupplyAirDemand_m3_h = this.SupplyAirPerPerson_m3_Ph * this.NumberOfOccupants;  //'Calculation of required outdoor air quantity
            if (Double.IsNaN(this.DesignAirFlowRate_Max_m3_h)) {
                // If no maximum is given, the largest of supply demand, extract demand and 0.3·1.3
                // air changes of room volume is used.
                this.DesignAirFlowRate_Max_m3_h = Math.Max(this.SupplyAirDemand_m3_h,
                Math.Max(this.TotalExtractAirDemand_m3_h,//'Maximum air quantity is equal to the larger of the two values
                this.RoomVentilationVolume_m3 * 0.3 * 1.3));//'Maximum air quantity is equal to the larger of the two values
            }

            // Forced to ventilation system 2 before calc_ventilation_additional runs, whose
            // results are copied into the main fields below.
            this.Choice_Ventilation = 2;                   //'Calculation consistently base on ventilation system I (ventilation system with air handling unit)
            this.calc_ventilation_additional();      // 'Calling up the additional function calculation ventilation
            this.SpecificElectricEfficiency_Wh_m3 = this.AddVentElectricEfficiency_Wh_m3;
            this.HeatRecoveryEfficiencySHX = this.AddVentEffectiveSHXEfficiency;
            this.SHXEfficiency = this.AddVentSHXEfficiency;
            this.EffectiveHeatRecoveryEfficiency = this.AddVentEffectiveHeatRecoveryEfficiency;
            this.AverageAirChangeRate_1_h = this.AddVentDesignAirChangeRate_1_h;
            this.AverageAirFlowRate_m3_h = this.AddVentDesignAirFlowRate_m3_h;
            this.HeatRecoveryUnit.HeatRecoveryEfficiency = this.AddVentHeatRecoveryEfficiency;
            this.Check_FrostProtectionRequired = (int)this.Check_DefrosterHX;
        }
    }
}
