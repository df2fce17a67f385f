using System;

namespace passive
{
    public partial class c_passive
    {
        // ***********************************************
        // District heat, in the same steps as calc_boiler: the covered parts of space heating
        // and DHW (less solar) pass the heat transfer station (UtilisationFactorOfHeatTransferStation)
        // and are weighted with the factors of the energy carrier HeatSource_DistrictHeating.
        // ***********************************************

        private void calc_districtheating()
        {
            // A missing value, or one this method filled in on an earlier run (the flag is then
            // set), is taken from the estimated solar fraction. A repeated calculation therefore
            // follows a changed estimate instead of keeping the old one.
            if (double.IsNaN(SolarFractionForSpaceHeating_DistrictHeat) || SolarFractionForSpaceHeating_DistrictHeatWasInput)
            {
                SolarFractionForSpaceHeating_DistrictHeat = EstimatedSolarFractionOfHeatingProduction;
                SolarFractionForSpaceHeating_DistrictHeatWasInput = true;
            }
            else if (SolarFractionForSpaceHeating_DistrictHeat > 1)
            {
                // A value above 1 is read as a percentage, so 40 becomes 0.4, and error 801 is
                // logged for the report.
                SolarFractionForSpaceHeating_DistrictHeat = SolarFractionForSpaceHeating_DistrictHeat / 100.0;
                errorCodes.Add(801); // Solar Fraction Space Heating need to be bewteen 0 and 1. Corrected.
            }
            // The estimate itself can be NaN, and then no solar share is deducted.
            if (double.IsNaN(SolarFractionForSpaceHeating_DistrictHeat))
            {
                SolarFractionForSpaceHeating_DistrictHeat = 0;
            }
            // The DHW solar fraction is always the estimate and has no input to override it.
            SolarFractionForDHW_DistrictHeat = EstimatedSolarFractionOfDHWProduction;

            AnnualHeatingDemand_DistrictHeat_kWh_a = TreatedFloorArea_m2 * SpaceHeatingDemandInclusiveDistribution_kWh_m2a;
            // For example, 100 m2 at 15 kWh/m2a is 1500 kWh, and with solar fraction 0.2 and
            // covered fraction 0.5 this gives 1500 * 0.8 * 0.5 = 600 kWh.
            EffectiveAnnualHeatingDemand_DistrictHeat_kWh = AnnualHeatingDemand_DistrictHeat_kWh_a * (1 - SolarFractionForSpaceHeating_DistrictHeat) * CovererdFractionOfSpaceHeatingDemand_DistrictHeat;
            EffectiveDHWDemand_DistrictHeat_kWh = TotalHeatDemandOfDHWSystem_kWh_a * (1 - SolarFractionForDHW_DistrictHeat) * CoveredFractionOfDHWDemand_DistrictHeat;

            PrimaryEnergyFactor_DistrictHeat_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.get_Value((e_HeatSourceType)HeatSource_DistrictHeating);
            // Scaled by 1000 here and divided by 1000 again below to give kg, so 0.25 becomes 250
            // g/kWh, and 1050 kWh then give 262.5 kg.
            CO2_Emissionsfactor_DistrictHeat_g_kWh = (1000.0) * CO2EmissionsFactor_g_kWh.get_Value((e_HeatSourceType)HeatSource_DistrictHeating);

            // The station factor multiplies the demand, so 600 + 400 kWh at 1.05 need 1050 kWh of
            // final energy.
            FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a = (EffectiveAnnualHeatingDemand_DistrictHeat_kWh + EffectiveDHWDemand_DistrictHeat_kWh) * UtilisationFactorOfHeatTransferStation;
            AnnualPrimaryEnergyDemand_DistrictHeat_kWh_a = FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a * PrimaryEnergyFactor_DistrictHeat_kWh_kWh;
            AnnualCO2EquivalentEmissions_DistrictHeat_kg_a = FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a * CO2_Emissionsfactor_DistrictHeat_g_kWh / 1000;
        }

        public void add_ElectricHeating(double CoveredFractionHeating_, double CoveredFractionDHW_)
        {
            this.ElectricHeating.Add(new c_ElectricHeating(CoveredFractionHeating_, CoveredFractionDHW_));
        }

        public void add_UserDefinedDevice(double CoveredFractionHeating_, double CoveredFractionDHW_, double PerformanceRatioOfHeatGenerator_Other_, double PrimaryEnergyFactor_Other_kWh_kWh_, double CO2_Emissionsfactor_Other_g_kWh_)
        {
            this.UserDefinedDevice.Add(new c_UserDefinedDevice(CoveredFractionHeating_, CoveredFractionDHW_, PerformanceRatioOfHeatGenerator_Other_, PrimaryEnergyFactor_Other_kWh_kWh_, CO2_Emissionsfactor_Other_g_kWh_));
        }

        public void add_SimpleHeatPump(int IdentNr_, double CoveredFractionHeating_, double CoveredFractionDHW_, double AnnualCoefficientOfPerformance_HeatPump_, double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_)
        {
            // NaN marks the rated points and HPWH_EF as not given.
            add_SimpleHeatPump(IdentNr_, CoveredFractionHeating_, CoveredFractionDHW_, AnnualCoefficientOfPerformance_HeatPump_, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
        }

        // the rated points come as two temperatures, then the two COPs at them
        public void add_SimpleHeatPump(int IdentNr_, double CoveredFractionHeating_, double CoveredFractionDHW_, double AnnualCoefficientOfPerformance_HeatPump_, double TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_, double AmbientTemperature_Point1_, double AmbientTemperature_Point2_, double RatedCOP_Point1_, double RatedCOP_Point2_, double HPWH_EF_)
        {
            // The constructor takes the two COPs before the two temperatures, hence the changed
            // order.
            this.SimpleHeatPump.Add(new c_SimpleHeatPump(IdentNr_, CoveredFractionHeating_, CoveredFractionDHW_, AnnualCoefficientOfPerformance_HeatPump_, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump_, RatedCOP_Point1_, RatedCOP_Point2_, AmbientTemperature_Point1_, AmbientTemperature_Point2_, HPWH_EF_));
        }

        c_SimpleHeatPump get_SimpleHeatPump(int IdentNr_)
        {
            foreach (c_SimpleHeatPump hp in SimpleHeatPump) if (hp.IdentNr == IdentNr_) return hp;
            // The first device with this number wins, and an unknown number gives a new default
            // device, never null.
            return new c_SimpleHeatPump();
        }

        public double[] get_SimpleHeatPump_HeatingDemand(int IdentNr_) { return get_SimpleHeatPump(IdentNr_).MonthlyHeatingDemand_kWh_m2; }
        public double[] get_SimpleHeatPump_HotWaterDemand(int IdentNr_) { return get_SimpleHeatPump(IdentNr_).MonthlyDHWDemand_kWh_m2; }
        public double[] get_SimpleHeatPump_MonthlyRatedCOP(int IdentNr_) { return get_SimpleHeatPump(IdentNr_).MonthlyRatedCOP_Heating; }
    }
}
