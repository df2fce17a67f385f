/*
 * Holds cooling inputs for the c_phpp model in two nested data classes. The first keeps the
 * distribution options as integer flags, together with the coil surface temperature limits and a
 * recirculating air flow. The second keeps a unit's covered fraction and annual COP. Neither class
 * computes anything, and each constructor copies its arguments into public fields.
 */
namespace phpp
{
    public partial class c_phpp
    {

        public class c_CoolingDistribution
        {
            /// <summary>
            /// Options are stored as int, not bool, and the constructor copies whatever value is
            /// passed, so no range is enforced here.
            /// </summary>
            public int Check_SupplyAirCooling;
            public int Check_RecirculationCooling;
            public int Check_AdditionalDehumidification;
            public int Check_PanelCooling;
            public int Check_SupplyAirCoolingOnOff;
            public int Check_RecirculatingAirOnOff;
            /// <summary>
            /// The initial values 5 and 10 last only until the constructor runs, because it always
            /// overwrites both fields with its arguments.
            /// </summary>
            public double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = 5;
            public double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = 10;
            public double VolumeFlowRate_RecirculatingAir_m3_h;
            public c_CoolingDistribution(int Check_SupplyAirCooling_, int Check_RecirculationCooling_, int Check_AdditionalDehumidification_, int Check_PanelCooling_, int Check_SupplyAirCoolingOnOff_, int Check_RecirculatingAirOnOff_, double MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_, double MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_, double VolumeFlowRate_RecirculatingAir_m3_h_)
            {
                Check_SupplyAirCooling = Check_SupplyAirCooling_;
                Check_RecirculationCooling = Check_RecirculationCooling_;
                Check_AdditionalDehumidification = Check_AdditionalDehumidification_;
                Check_PanelCooling = Check_PanelCooling_;
                Check_SupplyAirCoolingOnOff = Check_SupplyAirCoolingOnOff_;
                Check_RecirculatingAirOnOff = Check_RecirculatingAirOnOff_;
                MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC_;
                MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC_;
                VolumeFlowRate_RecirculatingAir_m3_h = VolumeFlowRate_RecirculatingAir_m3_h_;
            }
        }

        public class c_CoolingUnit
        {
            public double CoveredFractionCooling;
            public double AnnualCoolingCOP;
            /// <summary>
            /// The constructor does not set these three result fields, so they stay 0.0 until
            /// something assigns them.
            /// </summary>
            public double FinalEnergyDemandSpaceCooling_kWh_m2a;
            public double PrimaryEnergyDemandSpaceCooling_kWh_m2a;
            public double CO2_Equivalent_Cooling_kg_m2a;
            public c_CoolingUnit(double CoveredFractionCooling_, double AnnualCoolingCOP_)
            {
                CoveredFractionCooling = CoveredFractionCooling_;
                AnnualCoolingCOP = AnnualCoolingCOP_;

            }
        }
    }

}
