using System;



namespace passive
{
  /// convective heat recovery ventilation device (ERV)  
    public partial class c_passive
    {
#if PASSIVE_FIELDS_COPY // repeats fields declared in c_passive.cs / c_passive.ConstructorAndDefaults.cs
        public double DesignExhaustVentilationACHSummer_1_h; //design-level exhaust ventilation (after infiltration reduction) during cooling period

        private double AmbientAirACH_Summer_1_h; //design-level ventilation with ambient air (after infiltration reduction) during cooling period

        private double VentilationConductanceGround1_W_K;         //design-level ventilation conductance with ground temperature during the cooling period (only supply)

        private double VentilationConductanceAmbient_W_K;         //design-level ventilation conductance with ambient temperature during the cooling period (only supply)

        private double VentilationConductanceAmbient_withoutHR_W_K;         //design-level ventilation conductance for operation without heat recovery during the cooling period (only supply)

        private double VentilationConductanceInfiltration_Fenster_Abluft_W_K;         //design-level ventilation conductance with exhaust air during the cooling period (natural exhaust + infiltration)

        private double VentilationConductanceGround1_withoutHR_W_K;         //design-level ventilation conductance with ground temperature for operation without heatrecovery during the cooling period (only supply)


        private double EffectiveACH_Ambient_Summer;         //design-level effective air change per hour from ambient supply air during summer       

        private double EffectiveACH_Ambient_withoutERV_Summer;         //design-level effective air change per hour from ambient supply air without ERV

        private double EffectiveACH_Ground_Summer;         //design-level effective air change per hour from ground supply air during summer    

        private double EffectiveACH_Ground_withoutERV_Summer;         //design-level effective air change per hour from ambient supply air without ERV

        public double InfiltrationAirChangeRate_AnnualDemand_1_h; //annual level total infiltration air change rate

        private double SHXEfficiency;


       public double EffectiveHeatRecoveryEfficiency;           
       public double DesignSupplyVentilationACHSummer_1_h;          
       public double c_Wert_Luft;                                             
       public double RoomVentilationVolume_m3;                                
       public double AirChangeRateByNatural_1_h_summer;  //management air change rate_1/h during cooling period (exhaust only + natural ventilation + infiltration)          
       public bool Choice_2015_CoolingCalc;
#endif

        public double calc_SummerVentilation (double BuildingVolume_m3,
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
            
            const double g = 9.81; // Gravitational acceleration in m/s2
            const double Temperature_K_mean = 298.00; // Ca 25 °C in Kelvin. Everything is calculated in Kelvin, as the height of image is very small in comparison to the temperature in Kelvin, we can safely ignore that.

            const double c_d_relative = 0.02; //flow rate coefficient for wind driven air flow through the windows unit: -, source: [5]
            const double c_d_LimitedOpening = 0.70; //flow rate coefficient for wind driven air flow through the windows unit: -, source: [5]
            const double C = 0.61; //flow rate coefficient for stack effect driven air flow through the windows unit: -, source: [5]
            const double a = 0.30; //open area fraction for low-rise buildings: -, source[5]

            // Values above 1 are read as a percentage, so 50 becomes 0.5. Exactly 1 stays as 1,
            // which means open the whole time, so a 1 % share cannot be entered as 1.
            if (FractionOfOpeningDuration > 1)
            {
                FractionOfOpeningDuration = FractionOfOpeningDuration / 100;
            }


            //Group 1

            double WindowArea_1 = ClearWidth_Group1_m * ClearHeight_Group1_m; //Opening area is assumed to be only 1/3 of window ara based on DIN 18013_2016
            // The square root of g·h·ΔT/T is a velocity in m/s. Multiplied by an area in m2 it
            // gives m3/s, and ×3600 turns that into m3/h.
            double CONSTeinstroemwert_1 = (1d / 3d) * C * WindowArea_1
                * Math.Sqrt(g * ClearHeight_Group1_m * TemperatureDifferenceInteriorExteriour_K / Temperature_K_mean) * 3600;
            double ACTeinstroemwert_1 = c_d_relative * WindowArea_1 * WindVelocity_m_s * 3600;
            // Stack and wind flows add as a root sum of squares. For example, 300 and 400 m3/h
            // give 500 m3/h, not 700 m3/h. The result is multiplied by the window count.
            double AirFlow_Group1_Window_Tagsueber_1 = QuantityWindows_Group1 
                * Math.Sqrt(Math.Pow(CONSTeinstroemwert_1, 2) + Math.Pow(ACTeinstroemwert_1, 2));
            // A negative temperature difference makes the square root NaN. The flow for this
            // window type is then treated as zero, not propagated.
            if (Double.IsNaN(AirFlow_Group1_Window_Tagsueber_1) == true)
            {
                AirFlow_Group1_Window_Tagsueber_1 = 0;
            }

            // For a tilted sash, the gap area is the clear width times the opening width, plus the
            // clear height times the opening width weighted by 0.7.
            double OpeningAreaForTiltingWindows_Opening_1 = ClearWidth_Group1_m * OpeningWidthForTiltingWindows_Group1_m + ClearHeight_Group1_m * OpeningWidthForTiltingWindows_Group1_m * c_d_LimitedOpening;


             // Width-to-height ratio of the window. A zero clear height gives infinity or NaN
             // here, and that is caught by the NaN check below.
             double h1 = ClearWidth_Group1_m / ClearHeight_Group1_m;
            // The exponent is always negative for a positive ratio, so the result lies between 0
            // and 1. It is raised to the power 2.5 below, which damps the stack term of tilted
            // windows.
            double NeutralLevelPosition_Opening_1 = Math.Exp(-0.37 / (1 + h1 / c_d_LimitedOpening + Math.Pow(h1 / c_d_LimitedOpening, 2)));
            // Tilted-window stack flow grows with height^1.5 and with the square root of ΔT. It
            // gets the same 1/3 factor as the fully opened case.
            double CONSTeinstroemwert_Opening_1 = (1d / 3d) * (1.6 * C * OpeningWidthForTiltingWindows_Group1_m * c_d_LimitedOpening
                * Math.Sqrt(2 * g / Temperature_K_mean) * Math.Pow(NeutralLevelPosition_Opening_1, 2.50)
                * Math.Pow(ClearHeight_Group1_m, 1.50) * Math.Sqrt(TemperatureDifferenceInteriorExteriour_K) * 3600);
            double ACTeinstroemwert_Opening_1 = c_d_relative * OpeningAreaForTiltingWindows_Opening_1 * WindVelocity_m_s * 3600;
            double AirFlow_Group1_Window_Tagsueber_Opening_1 = QuantityWindows_Group1 *
                            Math.Sqrt(Math.Pow(CONSTeinstroemwert_Opening_1, 2) + Math.Pow(ACTeinstroemwert_Opening_1, 2));
            if (Double.IsNaN(AirFlow_Group1_Window_Tagsueber_Opening_1) == true)
            {
                AirFlow_Group1_Window_Tagsueber_Opening_1 = 0;
            }

            //Group 2

            double WindowArea_2 = ClearWidth_Group2_m * ClearHeight_Group2_m;
            double CONSTeinstroemwert_2 = (1d / 3d) * C * WindowArea_2
                * Math.Sqrt(g * ClearHeight_Group2_m * TemperatureDifferenceInteriorExteriour_K / Temperature_K_mean) * 3600;
            double ACTeinstroemwert_2 = c_d_relative * WindowArea_2 * WindVelocity_m_s * 3600;
            double AirFlow_Group2_Window_Tagsueber_2 = QuantityWindows_Group2 *
                            Math.Sqrt(Math.Pow(CONSTeinstroemwert_2, 2) + Math.Pow(ACTeinstroemwert_2, 2));
            if (Double.IsNaN(AirFlow_Group2_Window_Tagsueber_2) == true)
            {
                AirFlow_Group2_Window_Tagsueber_2 = 0;
            }

            double OpeningAreaForTiltingWindows_Opening_2 = ClearWidth_Group2_m * OpeningWidthForTiltingWindowsGroup2_m + 
                ClearHeight_Group2_m * OpeningWidthForTiltingWindowsGroup2_m * c_d_LimitedOpening;

            double h2 = ClearWidth_Group2_m / ClearHeight_Group2_m;
            double NeutralLevelPosition_Opening_2 = Math.Exp(-0.37 / (1 + h2 / c_d_LimitedOpening + Math.Pow(h2 / c_d_LimitedOpening,2)));
            double CONSTeinstroemwert_Opening_2 = (1d / 3d) * (1.6 * C * OpeningWidthForTiltingWindowsGroup2_m * c_d_LimitedOpening
                * Math.Sqrt(2 * g / Temperature_K_mean) * Math.Pow(NeutralLevelPosition_Opening_2, 2.50)
                * Math.Pow(ClearHeight_Group2_m, 1.50) * Math.Sqrt(TemperatureDifferenceInteriorExteriour_K) * 3600);
            double ACTeinstroemwert_Opening_2 = c_d_relative * OpeningAreaForTiltingWindows_Opening_2 * WindVelocity_m_s * 3600;
            double AirFlow_Group2_Window_Tagsueber_Opening_2 = QuantityWindows_Group2 *
                            Math.Sqrt(Math.Pow(CONSTeinstroemwert_Opening_2, 2) + Math.Pow(ACTeinstroemwert_Opening_2, 2));
            if (Double.IsNaN(AirFlow_Group2_Window_Tagsueber_Opening_2) == true)
            {
                AirFlow_Group2_Window_Tagsueber_Opening_2 = 0;
            }



            //Überströmungsöffnungen
            double OpeningArea_Group1;
            // A value of 1 selects tilted windows. Any other value is treated as fully opened.
            if (Check_TiltingWindows_Group1 == 1)
            {
                OpeningArea_Group1 = QuantityWindows_Group1 *  OpeningAreaForTiltingWindows_Opening_1;
            }
            else
            {
                OpeningArea_Group1 = QuantityWindows_Group1 * WindowArea_1;
            }

            double OpeningArea_Group2;
            if (Check_TiltingWindows_Group2 == 1)
            {
                OpeningArea_Group2 = QuantityWindows_Group2 * OpeningAreaForTiltingWindows_Opening_2;
            }
            else
            {
                OpeningArea_Group2 = QuantityWindows_Group2 * WindowArea_2;
            }
            // Both groups act as openings in series: 1/sqrt(1/A1² + 1/A2²). With A1 = A2 = 1 m2
            // this gives 0.707 m2. If either area is zero, 1/0 is infinity and the combined area
            // becomes 0, so cross ventilation then gives no flow.
            double AreaCombinedOpenings = 1d / Math.Sqrt((Math.Pow(1d / OpeningArea_Group1, 2) + Math.Pow(1d / OpeningArea_Group2, 2)));


            // The driving height here is the height difference between the two groups. A negative
            // product of ΔT and height gives NaN, which is reset to zero.
            double CONSTeinstroemwert_Combined = C * AreaCombinedOpenings * Math.Sqrt(2d * g * TemperatureDifferenceInteriorExteriour_K * DifferenceInHeightToWindowGroup1_m / Temperature_K_mean) * 3600d;
            if (Double.IsNaN(CONSTeinstroemwert_Combined) == true)
            {
                CONSTeinstroemwert_Combined = 0;
            }

            // Wind-driven cross flow uses the open-area fraction a through sqrt(0.30), about
            // 0.548. Unlike the stack term, it carries no 1/3 reduction.
            double ACTeinstroemwert_Combined = C * AreaCombinedOpenings * Math.Sqrt(a) * WindVelocity_m_s * 3600d;
            double AirFlow_Combined = Math.Sqrt(Math.Pow(CONSTeinstroemwert_Combined, 2) + Math.Pow(ACTeinstroemwert_Combined, 2));


            double AirFlow_Group_Window_Summer_Tagsueber_1;

            double AirFlow_Group1_Window_Tagsueber_Day;
            // The same tilt selector as for the opening areas decides which single-sided flow
            // counts for each group, so area and flow stay consistent.
            if (Check_TiltingWindows_Group1 == 1)
            {
                AirFlow_Group1_Window_Tagsueber_Day = AirFlow_Group1_Window_Tagsueber_Opening_1;
            }
            else
            {
                AirFlow_Group1_Window_Tagsueber_Day = AirFlow_Group1_Window_Tagsueber_1;
            }

            double AirFlow_Group2_Window_Tagsueber_Day;
            if (Check_TiltingWindows_Group2 == 1)
            {
                AirFlow_Group2_Window_Tagsueber_Day = AirFlow_Group2_Window_Tagsueber_Opening_2;
            }
            else
            {
                AirFlow_Group2_Window_Tagsueber_Day = AirFlow_Group2_Window_Tagsueber_2;
            }

            double AirflowWindowGroupsDay = AirFlow_Group1_Window_Tagsueber_Day + AirFlow_Group2_Window_Tagsueber_Day;



            // This check covers NaN arising from the combined area itself, for example infinity
            // times zero wind.
            if (Double.IsNaN(AirFlow_Combined) == true)
            {
                AirFlow_Combined = 0;
            }



            // Only the larger of the two cases is used: the single-sided sum or cross ventilation.
            // The two are never added. Either way it is scaled by the fraction of time the windows
            // are open.
            if (AirflowWindowGroupsDay > AirFlow_Combined) //Most unfavourable summer case
            {
                AirFlow_Group_Window_Summer_Tagsueber_1 = (AirflowWindowGroupsDay) * FractionOfOpeningDuration;
            }
            else
            {
                AirFlow_Group_Window_Summer_Tagsueber_1 = AirFlow_Combined * FractionOfOpeningDuration;
            }

            // The result is a volume flow in m3/h for the whole set of windows, not an air change
            // rate.
            return AirFlow_Group_Window_Summer_Tagsueber_1;


        }


        /// <summary>
        /// Does nothing unless Choice_2015_CoolingCalc is true. Otherwise all conductance and ACH
        /// fields keep their previous values.
        /// </summary>
        private void calc_summerventilation()
        {
            
            if (Choice_2015_CoolingCalc == true)
            {
                
                 // The supply is split between the ground-coupled share (SHXEfficiency) and the
                 // ambient share (1 − SHXEfficiency). Heat recovery then removes its fraction. For
                 // example, 0.4 1/h × (1 − 0.3) × (1 − 0.8) = 0.056 1/h.
                 EffectiveACH_Ambient_Summer = DesignSupplyVentilationACHSummer_1_h * (1 - SHXEfficiency) *
                     (1 - EffectiveHeatRecoveryEfficiency);
                
                // The same ambient share without the heat recovery reduction, used for operation
                // with heat recovery bypassed.
                EffectiveACH_Ambient_withoutERV_Summer = DesignSupplyVentilationACHSummer_1_h * (1 - SHXEfficiency);
                
                 // The ground share with heat recovery: 0.4 × 0.3 × 0.2 = 0.024 1/h with the
                 // numbers above.
                 EffectiveACH_Ground_Summer = DesignSupplyVentilationACHSummer_1_h * SHXEfficiency * 
                     (1 - EffectiveHeatRecoveryEfficiency);
               
                EffectiveACH_Ground_withoutERV_Summer = DesignSupplyVentilationACHSummer_1_h * SHXEfficiency;

                // Each conductance is room volume × effective air change rate × c_Wert_Luft. It
                // therefore scales linearly with each factor, and a zero volume gives zero for all
                // four.
                VentilationConductanceAmbient_W_K =
                   RoomVentilationVolume_m3 * EffectiveACH_Ambient_Summer
                       * c_Wert_Luft;
                VentilationConductanceAmbient_withoutHR_W_K = RoomVentilationVolume_m3 * EffectiveACH_Ambient_withoutERV_Summer
                       * c_Wert_Luft;
                VentilationConductanceGround1_W_K =
                    RoomVentilationVolume_m3 * EffectiveACH_Ground_Summer * c_Wert_Luft;
                VentilationConductanceGround1_withoutHR_W_K = RoomVentilationVolume_m3 * EffectiveACH_Ground_withoutERV_Summer
                    * c_Wert_Luft;

                //This is the management air change rate of exhaust only ERV + natural ventilation + infiltration
                AmbientAirACH_Summer_1_h = DesignExhaustVentilationACHSummer_1_h
                    + AirChangeRateByNatural_1_h_summer
                    + InfiltrationAirChangeRate_AnnualDemand_1_h;
                


                // Exhaust, natural and infiltration air enter in full with no recovery factor. For
                // example, 250 m3 × (0.3 + 0.5 + 0.05) 1/h × c_Wert_Luft.
                VentilationConductanceInfiltration_Fenster_Abluft_W_K =
                         RoomVentilationVolume_m3 * AmbientAirACH_Summer_1_h * c_Wert_Luft;
                         
            }        
        }
    }
}
