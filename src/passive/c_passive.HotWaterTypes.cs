/*
 * Holds the data for the hot water and electric demand calculations of c_passive as nested classes
 * whose fields are almost all public. c_dhwDistribution and c_HotWaterPipingDesign store
 * distribution inputs and leave room for intermediate values and results. c_HotWaterPipingDesign
 * is built with one of two constructors and then filled by set_values, which converts metric
 * inputs to feet, °F and kBtu per year. c_HotWaterApplicance needs its type and input fields set
 * before calc runs the formula for that appliance type. c_ConstPipeParameter answers per-foot pipe
 * property lookups from static tables indexed by material and nominal diameter, and
 * c_ElectricDemand sets a default Frequency for each application type code.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.CodeDom.Compiler;

namespace passive
{
    public partial class c_passive
    {

        #region c_hydronicHeating Struktur

        public partial class c_hydronicHeating
        {
            /// <summary>
            /// Copies each argument into the field of the same name with no validation or unit
            /// conversion; the flow temperature control flag arrives as a double rather than a
            /// bool.
            /// </summary>
            public c_hydronicHeating(int Type_, double LenghtOfDistributionPipes_m_, double HeatLossCoefficientPerMeterDisPipe_W_mK_, double TemperatureOfTheRoomPipesDisPass_degreeC_, double DesignFlowTemperatureDisPipes_degreeC_, double DesignSystemHeatingLoadDisPipes_kW_, double Check_FlowTemperatureControl_)
            {
                Type = Type_;
                LenghtOfDistributionPipes_m = LenghtOfDistributionPipes_m_;
                HeatLossCoefficientPerMeterDisPipe_W_mK = HeatLossCoefficientPerMeterDisPipe_W_mK_;
                TemperatureOfTheRoomPipesDisPass_degreeC = TemperatureOfTheRoomPipesDisPass_degreeC_;
                DesignFlowTemperatureDisPipes_degreeC = DesignFlowTemperatureDisPipes_degreeC_;
                DesignSystemHeatingLoadDisPipes_kW = DesignSystemHeatingLoadDisPipes_kW_;
                Check_FlowTemperatureControl = Check_FlowTemperatureControl_;
            }
        }

        #endregion

        #region c_dhwDistribution Struktur

        /// <summary>
        /// Keeps the inputs, intermediate values and results of the domestic hot water distribution
        /// together; the constructor sets only the input fields and leaves every other field at
        /// zero.
        /// </summary>
        [Serializable]
        public class c_dhwDistribution
        {
            //dhw..... line 4	Type of dhw-heat distribution
            public int Type;

            //Erfasste Eingaben
            public double LenghtOfCirculationPipes_m;
            /// <summary>
            /// The constructor sets this to true when either the circulation pipe length or the
            /// total individual pipe length is NaN.
            /// </summary>
            public bool NoLengthInput = false;
            public double HeatLossCoefficientPerMeterCircPipe_W_m_K;
            public double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC;
            public double DesignFlowTemperatureCircPipes_degreeC;
            public double DailyRunningHoursOfTheCirculation_h_d;

            //Hilfsgrössen
            public double DesignReturnTemperatureCircPipes_degreeC;
            public double mittlere_Leitungstemperatur_Zirkleitungen;
            public double AnnualRunningHoursOfTheCirculation_h_a;

            //Ergebnisse
            public double AnnualHeatReleasedPerMeterOfCircPipe_kWh_m_a;
            public double PossibleUtilizationFactorOfReleasedHeatDisPipes;
            public double PossibleUtilizationFactorOfReleasedHeatCircPipes;

            public double TotalLengthOfIndividualPipes;
            public double ExteriorIndividualPipeDiameter_m;

            //Term.4.2
            public double InteriorIndPipeDiameter_m;

            //Hilfsgrössen
            public double WaterContentIndPipes_m3;
            public double WithalHeatedIndPipeVolume_m3;
            public double HeatLossPerTabOpening_kWh_tabopening;
            public double OccupancyCoefficientTabOpeningsPerYear;

            //Ergebnisse
            public double AnnualHeatLossTabOpening_kWh_a;
            public double AnnualHeatLossIndividualPipe_kWh_a;
            public double AnnualHeatLossCirculationPipe_kWh_a;
            public double AnnualHeatLossStorage_kWh_a;
            public double PossibleUtilizationFactorOfReleasedHeatIndPipes;

            ////From Storage to Dish-Analyser
            public double AverageHeatReleaseFromStorage_W;
            public double PossibleUtilizationFactorOfReleasedHeatStorage;

            public int Choice_calcIndividualPipes = 0;
            //0 = Ohne Berücksichtigung der Wärmeverluste der Stichleitungen
            //1 = Mit Berücksichtigung der Wärmeverluste der Stichleitungen

            public c_dhwDistribution(int Type_, double LenghtOfCirculationPipes_m_, double HeatLossCoefficientPerMeterCircPipe_W_m_K_, double TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_, double DesignFlowTemperatureCircPipes_degreeC_, double DailyRunningHoursOfTheCirculation_h_d_, double TotalLengthOfIndividualPipes_, double ExteriorIndividualPipeDiameter_m_, double AverageHeatReleaseFromStorage_W_, int Choice_calcIndividualPipes_)
            {
                //dhw..... line 4	Type of dhw-heat distribution
                Type = Type_;
                // The field default of 0 is always replaced here, so the value passed in decides
                // whether individual pipe losses are included.
                Choice_calcIndividualPipes = Choice_calcIndividualPipes_;

                //Erfasste Eingaben
                LenghtOfCirculationPipes_m = LenghtOfCirculationPipes_m_; //Length of circulation pipes
                // A NaN in either length sets the flag, but the NaN itself is still stored in the
                // length field, so arithmetic on that field yields NaN.
                if (Double.IsNaN(LenghtOfCirculationPipes_m_) || Double.IsNaN(TotalLengthOfIndividualPipes_)) { NoLengthInput = true; }
                else { NoLengthInput = false; }
                HeatLossCoefficientPerMeterCircPipe_W_m_K = HeatLossCoefficientPerMeterCircPipe_W_m_K_; //heat loss coefficient per meter circ pipe
                TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC = TemperatureOfTheRoomThroughWichTheCircPipesPas_degreeC_; //temperature of the room through which the circ pipes pass
                DesignFlowTemperatureCircPipes_degreeC = DesignFlowTemperatureCircPipes_degreeC_; //design flow temp cricpipes
                // A missing flow temperature (NaN) becomes 60.0 °C, while a given value such as
                // 55.0 stays as it is; no other input gets a NaN default here.
                if (Double.IsNaN(DesignFlowTemperatureCircPipes_degreeC)) { DesignFlowTemperatureCircPipes_degreeC = 60.0; }
                DailyRunningHoursOfTheCirculation_h_d = DailyRunningHoursOfTheCirculation_h_d_; //daily Running hours of the Circ

                TotalLengthOfIndividualPipes = TotalLengthOfIndividualPipes_; //Term.4.2
                ExteriorIndividualPipeDiameter_m = ExteriorIndividualPipeDiameter_m_; //Aussendurchmesser Stichleitungen Term.4.2
                AverageHeatReleaseFromStorage_W = AverageHeatReleaseFromStorage_W_; //output from dish-anaylser to here

                // The argument is in millimetres and the field name says metres, so the value is
                // divided after it is stored, for example 15 mm becomes 0.015 m; code that writes
                // this field directly must already use metres.
                ExteriorIndividualPipeDiameter_m /= 1000.0; //from mm to m
            }
        }
        /// <summary>
        /// Collects hot water piping inputs in imperial units (ft², ft³, °F, kBtu per year) along
        /// with monthly arrays and result fields; set_values is the only method here that fills the
        /// building and temperature inputs.
        /// </summary>
        [Serializable]
        public class c_HotWaterPipingDesign
        {
            // Inputs
            public double LengthOfHeatingPeriod;//Months
            public double ProjectiCFA_ft2;
            public double GrossVolume_ft3;
            public double NumberOfFloorsAboveGrade_;
            public bool UnconditionedBasement;
            public double NumberOfDwellingUnits;
            public double NumberOfBathrooms;
            public double BedroomsPerUnit;
            public bool AreAllPipesInsulated;
            public double HotWaterFixtureEffectiveness;
            public double InteriorTemperature_F;//Fahrenheit
            public double TotalHeatLosses_kBtu_yr;
            public double TotalHeatGains_kBtu_yr;
            public double TotalNumberOfOccupants;
            /// <summary>
            /// Holds one value per month, index 0 to 11; set_values fills it from the Celsius array
            /// it receives.
            /// </summary>
            public double[] AverageAmbientTemperature_F = new double[12];

            public c_passive.e_Choice_HotWaterPipingCalculationMethod Choice_HotWaterPipingCalculationMethod;
            public bool DemandRecirculation_Bool;
            public c_passive.e_Choice_PipeMaterial Choice_PipeMaterial;
            public c_passive.e_Choice_PipeNominalDiameter Choice_PipeDiameter;
            // End	



            // Results 

            /*
            Attention:

                1. MonthlyAverageAmbientTemperature[m]			 											lautet im Excel T_e
                2. TotalHeatLosses and TotalHeatGains for the heating season 								lautet im Excel H und G
                3. MonthlyAverageHotaterUseInGallonsPerDayOfTheWholeBuilding 								lautet im Excel gddw	
                4. Procedure for network heat capacity see comment to HeatCapacity_btu_F 					lautet im Excel Ctotmn
                5. HeatLossPerLengthDependsOnTypeOfPipeMaterial and for steel also on pipe diameter 			= 78.38;//Btu/(h*F*ft)			
                6. UnitAnnualHeatLossFromIndividualPiping_kWh_yr depends also on domestic hot water fixture effectiveness	lautet im Excel Q dhwdsys.
                7. PerformanceRatioDHW (approx. = 1.)														lautet im Excel Z
                8. Waste Heat recovery not covered in outcode from Dhwinput dhwt
                9. Building CFA need to gain from IES.m.. RESULTS
            */

            public double NetworkCooldownsPerYear;//Cycles/yr
            /// <summary>
            /// Every monthly array has exactly 12 entries, which field initializers create even
            /// when the parameterless constructor is used, so indexing by month 0 to 11 never meets
            /// a null array.
            /// </summary>
            public double[] MonthlyTmains_F = new double[12];
            public double[] MonthlyWHinTadj_F = new double[12];
            public double[] WHinT_F = new double[12];
            public double[] MonthlyadjFmix = new double[12];
            public double[] MonthlyHotWaterGallons_Day = new double[12];
            public double[] HotWaterGallons_Person_Day = new double[12];
            public double[] MonthlyHotWaterGallons_Person = new double[12];
            public double[] MonthlyHotWaterGallons = new double[12];
            public double IndividualPipeUtilizationFactor;
            public double UnitAnnualHeatLossFromIndividualPiping_kBtu;
            public double BuildingAnnualHeatLossFromIndividualPiping_kBtu;
            public double AnnualHeatLossIndividualPipes_kBtu;
            public double NetworkHeatCapacity_Btu_F;

            /// <summary>
            /// The trunk, branch and twig subtotals follow the three pipe types in
            /// c_IndividualPipe.e_Choice_PipeType.
            /// </summary>
            public double SubtotalTrunkHeatCapacity_Btu_F;
            public double SubtotalBranchHeatCapacity_Btu_F;
            public double SubtotalTwigHeatCapacity_Btu_F;


            public double MeanAverageAmbientTemperature_F;
            public double MonthlyHotWaterGallons_Day_Total;
            public double RatioOfFreeHeatToLosses;
            public double MarginalUtilizabilityOfAdditionalHeatGains;
            public double DeltaAmbientTemperatureMax_F;
            public double Ratio;
            public double Lag;
            public double refFgpdxFeff_gal_unitday;
            public double refFgpdxFeffxNdu_gal_day;
            public double AnnualMonthlyHotWaterGallonsPerPerson_gal_p;
            public double AnnualMonthlyHotWaterGallons_gal;
            public double[] UsefulHeatDHWToFixtures_kBtu = new double[12];
            public double[] MonthlyUnitClothesWasherGallons = new double[12];
            public double[] MonthlyUnitClothesWasherWaterHeatingEnergy_kBtu = new double[12];
            public double[] MonthlyBuildingClothesWasterWaterHeatingEnergy = new double[12];
            public double[] MonthlyUnitDishwasherGallons = new double[12];
            public double[] MonthlyUnitDishwasherWaterHeatingEnergy_kBtu = new double[12];
            public double[] MonthlyBuildingDishwasherWaterHeatingEnergy = new double[12];
            public double AnnualUsefulHeat_DHW_ToFixtures_kBtu_yr;
            public double AnnualClothesWasherWaterHeatingEnergy_kBut_yr;
            public double AnnualDishwasherHeatingEnergy_kBtu_yr;
            public double AnnualDHW_NonElectricWashAndDish_kBtu_yr;
            public double AnnualDHW_UsefulHeat_kBtu_yr;
            public double AnnualHeatLossFromCirculationLines_kBtu_yr;
            public double AnnualHeatLossesFromStorage_kBtu_yr;
            public double TotalDistributionLosses_kBtu_yr;
            public double TotalDistributionAndStorageLosses_kBtu_yr;

            public double TotalHeatDemandOfDHWSystem_kBtu_yr;
            public double PerformanceRatioDHW;

            public double HotWaterTemperatureSet_F;
            public double HotWaterTemperatureUse_F;
            public double Offset;


            /// <summary>
            /// Leaves every field at its initial value: numbers 0, bools false, enums 0 and the
            /// monthly arrays zero-filled; unlike the other constructor,
            /// HotWaterFixtureEffectiveness stays 0.0 here.
            /// </summary>
            public c_HotWaterPipingDesign()
            {
                // Für den Fehlerfall setzen wir die Standardargumente
            }

            /// <summary>
            /// The integer choices are cast to enums without a range check, so a number that
            /// matches no named member is stored unchanged; the bathroom count is widened from int
            /// to double.
            /// </summary>
            public c_HotWaterPipingDesign(int Choice_HotWaterPipingCalculationMethod_, double HotWaterFixtureEffectiveness_, bool DemandRecirculation_Bool_, int Choice_PipeMaterial_, int Choice_PipeDiameter_, bool AllPipesAreInsulated_, int NumberOfBathrooms_)
            {
                // Für den Normalfall setzen wir die gelesenen Argumente
                Choice_HotWaterPipingCalculationMethod = (e_Choice_HotWaterPipingCalculationMethod)Choice_HotWaterPipingCalculationMethod_;
                HotWaterFixtureEffectiveness = HotWaterFixtureEffectiveness_;
                // Zero, negative or NaN effectiveness falls back to 1.0, for example 0.0 or -0.5
                // becomes 1.0 while 0.8 is kept.
                if (HotWaterFixtureEffectiveness <= 0.0 || double.IsNaN(HotWaterFixtureEffectiveness)) { HotWaterFixtureEffectiveness = 1.0; }
                DemandRecirculation_Bool = DemandRecirculation_Bool_;

                //Assigning the choosed setup - see declaration of enums
                Choice_PipeMaterial = (e_Choice_PipeMaterial)Choice_PipeMaterial_;
                Choice_PipeDiameter = (e_Choice_PipeNominalDiameter)Choice_PipeDiameter_;

                NumberOfBathrooms = NumberOfBathrooms_;
                AreAllPipesInsulated = AllPipesAreInsulated_;
            }

            /// <summary>
            /// Takes metric inputs and converts area, volume, temperatures and annual heat through
            /// c_UNIT.convert with the m2__ft2, m3__ft3, C__F and kWh_a__kBtu_a identifiers;
            /// heating period length, floors, basement flag, dwelling units and bedrooms are copied
            /// without conversion.
            /// </summary>
            public void set_values(double LengthOfHeatingPeriod_, double ProjectiCFA_m2_, double GrossVolume_m3_, double NumberOfFloorsAboveGrade__, bool UnconditionedBasement_, double NumberOfDwellingUnits_, double BedroomsPerUnit_, double InteriorTemperature_C_, double TotalHeatLosses_kWh_a_, double TotalHeatGains_kWh_a_, double HotWaterTemperatureSet_C_, double HotWaterTemperatureUse_C_, double[] AverageAmbientTemperature_C_)
            {
                LengthOfHeatingPeriod = LengthOfHeatingPeriod_;
                ProjectiCFA_ft2 = c_UNIT.convert(UNIT_id.m2__ft2, ProjectiCFA_m2_, UNIT_SYSTEM.SI);
                GrossVolume_ft3 = c_UNIT.convert(UNIT_id.m3__ft3, GrossVolume_m3_, UNIT_SYSTEM.SI);
                NumberOfFloorsAboveGrade_ = NumberOfFloorsAboveGrade__;
                UnconditionedBasement = UnconditionedBasement_;

                NumberOfDwellingUnits = NumberOfDwellingUnits_;
                BedroomsPerUnit = BedroomsPerUnit_;

                InteriorTemperature_F = c_UNIT.convert(UNIT_id.C__F, InteriorTemperature_C_, UNIT_SYSTEM.SI);
                TotalHeatLosses_kBtu_yr = c_UNIT.convert(UNIT_id.kWh_a__kBtu_a, TotalHeatLosses_kWh_a_, UNIT_SYSTEM.SI);
                TotalHeatGains_kBtu_yr = c_UNIT.convert(UNIT_id.kWh_a__kBtu_a, TotalHeatGains_kWh_a_, UNIT_SYSTEM.SI);

                // The loop bound is the length of the input array, not 12, so a shorter array
                // leaves the later months at their previous values and one longer than 12 throws
                // IndexOutOfRangeException.
                for (int m = 0; m < AverageAmbientTemperature_C_.Length; m++)
                {
                    AverageAmbientTemperature_F[m] = c_UNIT.convert(UNIT_id.C__F, AverageAmbientTemperature_C_[m], UNIT_SYSTEM.SI);
                }

                // The NaN fallback is written straight in °F (120.0), so it skips the conversion
                // that a given Celsius value goes through.
                if (Double.IsNaN(HotWaterTemperatureSet_C_)) { HotWaterTemperatureSet_F = 120.0; }//Aternatively Bucket Handling - Dishwasher 120
                else HotWaterTemperatureSet_F = c_UNIT.convert(UNIT_id.C__F, HotWaterTemperatureSet_C_, UNIT_SYSTEM.SI);

                // The same pattern gives 105.0 °F when no use temperature is given.
                if (Double.IsNaN(HotWaterTemperatureUse_C_)) { HotWaterTemperatureUse_F = 105.0; }//Traditional Handling - Dishwasher 105
                else HotWaterTemperatureUse_F = c_UNIT.convert(UNIT_id.C__F, HotWaterTemperatureUse_C_, UNIT_SYSTEM.SI);


                // Offset is fixed at 6.0 whatever the inputs are; neither constructor sets it, so
                // it stays 0.0 until set_values has run.
                Offset = 6.0;
            }
        }
        /// <summary>
        /// Describes one hot water appliance; calc uses TypeOfAppliance to choose a formula and
        /// reads only the input fields that formula needs, so those fields must be set before calc
        /// is called.
        /// </summary>
        [Serializable]
        public class c_HotWaterApplicance
        {
            /// <summary>
            /// The members start at 1, so the default value 0 of an unset TypeOfAppliance matches
            /// none of them.
            /// </summary>
            public enum e_TypeOfAppliance
            {
                ClothesDryer = 1,
                ClothesWasher = 2,
                Dishwasher = 3,
                DrainWaterHeatRecovery = 4
            }

        
            public int IDNr;
            public e_TypeOfAppliance TypeOfAppliance;
            public int electricityDemandIndex;//e_demand_type_selection;
            public bool DWHRpresent;//WHR_present

            public double DWHRinT_F;//WHR_incold_waterT_F
            public double DWHRef;//WHR_efficiency
            public double pLength_ft;//WHR_DWHRptrap_piping_length_ft//Piping Length of Waste Heat Recovery Unit
            public double LocF;
            public double FixF;
            public double Ifrac;
            public double PLC;
            public double lfrac;
            public double Ef;
            public double dWcap;
            public double dWcpy;

            public double site_kWh_yr;//Ewdusage_kWh_yr;		
            public double DWgpd;//dw_DWgpd
            public double LER_kWh_yr;//LER_kWh_yr
            public double CAPw_ft3;


            public double DolarPerkWh_dolar;
            public double AGC_dolar;
            public double DolarPerTherm_dolar;

            public double NCY;
            public double ACY;
            public double PortionOfGasEnergy_therms_yr;
            public double CWgpd;



            public double FU;
            public double Efdry;
            public double MEF;
            public double Efdry_g;
            public double kWh_yr;
            public double Therms_yr;

            /// <summary>
            /// Nothing is initialised, so TypeOfAppliance is 0 and calc changes no field until the
            /// type and inputs have been assigned.
            /// </summary>
            public c_HotWaterApplicance()
            {
                // Default
            }
            /// <summary>
            /// Tests the appliance type in a fixed order, and each branch writes only its own
            /// result fields; fields of the other types keep their previous values, and a type
            /// outside the enum changes nothing.
            /// </summary>
            public void calc(double NrOfBedrooms)
            {
                if (TypeOfAppliance == e_TypeOfAppliance.ClothesDryer)
                {
                    // Annual dryer electricity comes from the bedroom count, FU, Efdry, CAPw_ft3,
                    // MEF and LER_kWh_yr; with 3 bedrooms the leading factor is 12.5 × (164 +
                    // 139.5) = 3793.75. A zero Efdry, MEF or denominator yields Infinity or NaN
                    // rather than an exception, since this is double arithmetic.
                    kWh_yr = 12.5 * (164.0 + 46.5 * NrOfBedrooms) * (FU) / (Efdry) * (CAPw_ft3 / MEF - (LER_kWh_yr / 392.0)) / (0.2184 * (CAPw_ft3 * 4.08 + 0.24));
                    Therms_yr = 0.0;
                    // Gas is added only for a positive, non-NaN Efdry_g; otherwise Therms_yr stays
                    // 0.0 and kWh_yr keeps the full electric value.
                    if (!Double.IsNaN(Efdry_g) && Efdry_g > 0.0)
                    {
                        // Therms are derived from the electric kWh before the next line scales
                        // kWh_yr down, so swapping the two lines would base the gas figure on the
                        // reduced electricity.
                        Therms_yr = kWh_yr * 3412.0 * 0.9299999999999999 * (3.01 / Efdry_g) / 100000.0; //1 kWh= 3412 Btu
                        // The remaining electricity share is 0.07 × 3.01 / Efdry_g, for example
                        // exactly 0.07 of the original kWh when Efdry_g is 3.01.
                        kWh_yr *= 0.07 * (3.01 / Efdry_g);
                    }
                    return;
                }
                if (TypeOfAppliance == e_TypeOfAppliance.ClothesWasher)
                {
                    // Annual cycles depend linearly on bedrooms; 3 bedrooms give 303.5 ×
                    // 1.04384133611691 ≈ 316.8.
                    NCY = 1.04384133611691 * (164.0 + NrOfBedrooms * 46.5);

                    // Scales NCY by 7.83 / (2.08 × CAPw_ft3 + 1.59), so a capacity of 3.0 ft³
                    // makes the divisor exactly 7.83 and ACY equal to NCY; smaller drums give more
                    // cycles.
                    ACY = NCY * (7.83 / (CAPw_ft3 * 2.08 + 1.59));
                    // The term (LER × price per kWh − AGC) / (21.9825 × price per kWh − price per
                    // therm) / 392 recurs on this line and the next two, so a change to it must be
                    // made in all three. Site kWh subtracts 21.9825 times that term from LER /
                    // 392, and a denominator of zero makes all three results infinite or NaN.
                    site_kWh_yr = ((LER_kWh_yr / 392.0) - (LER_kWh_yr * DolarPerkWh_dolar - AGC_dolar) / (21.9825 * DolarPerkWh_dolar - DolarPerTherm_dolar) / 392.0 * 21.9825) * (ACY);
                    // The gas portion is the shared term times the adjusted cycle count.
                    PortionOfGasEnergy_therms_yr = ((LER_kWh_yr * DolarPerkWh_dolar - AGC_dolar) / (21.9825 * DolarPerkWh_dolar - DolarPerTherm_dolar) / 392.0) * (ACY);
                    // Daily washer gallons are 60 times the shared term times ACY, spread over 365
                    // days.
                    CWgpd = 60.0 * ((LER_kWh_yr * DolarPerkWh_dolar - AGC_dolar) / (21.9825 * DolarPerkWh_dolar - DolarPerTherm_dolar) / 392.0) * ACY / 365.0;
                    return;
                }
                if (TypeOfAppliance == e_TypeOfAppliance.Dishwasher)
                {
                    // Annual dishwasher cycles grow with bedrooms and shrink with place capacity;
                    // 3 bedrooms and dWcap 12 give (88.4 + 104.7) × 12 / 12 = 193.1, and dWcap 0
                    // gives Infinity.
                    dWcpy = (88.4 + (34.9 * (NrOfBedrooms))) * 12.0 / dWcap;
                    // Site energy scales the cycle count by (86.3 + 47.73 / Ef) / 215, so a
                    // smaller Ef raises the energy per cycle.
                    site_kWh_yr = ((86.3 + 47.73 / Ef) / 215.0) * (dWcpy);
                    // Recomputes the cycle expression inline instead of reading dWcpy, so both
                    // depend on the same bedrooms and dWcap; the result is divided by 365 to give
                    // gallons per day.
                    DWgpd = ((88.4 + (34.9 * (NrOfBedrooms))) * 12.0 / dWcap) * (4.6415 * (1.0 / Ef) - 1.9295) / 365.0;
                    return;
                }
                if (TypeOfAppliance == e_TypeOfAppliance.DrainWaterHeatRecovery)
                {
                    // PLC falls linearly with piping length, for example 10 ft gives 0.998; the
                    // next line makes lfrac quadratic in bedrooms, so 3 bedrooms give 0.56 + 0.045
                    // − 0.0036 = 0.6014.
                    PLC = 1.0 - 0.0002 * pLength_ft;
                    lfrac = 0.56 + 0.015 * (NrOfBedrooms) - 0.0004 * Math.Pow(NrOfBedrooms, 2.0);
                }
            }
        }
        /// <summary>
        /// Holds the settings and results for one pipe segment and has no methods, so every value
        /// is read and written by outside code.
        /// </summary>
        [Serializable]
        public class c_IndividualPipe
        {
            /// <summary>
            /// The numbering starts at 1, so a segment left at the default 0 has none of the three
            /// types.
            /// </summary>
            public enum e_Choice_PipeType
            {
                trunk = 1,
                branch = 2,
                twig = 3
            }
            public int Count_Del;
            public e_Choice_PipeType Choice_PipeType;
            public int IdentNrSegment;
            public bool CheckDemandRecirculation = false;
            public c_passive.e_Choice_PipeMaterial Choice_PipeMaterial;
            public c_passive.e_Choice_PipeNominalDiameter Choice_PipingDiameter;
            // Inputs
            public double PipingLength_ft;
            public int countUnitOrFloor;
            public int FedByTrunkIdentNr;
            public int FedByBranchIdentNr;
            public double HeatCapacity_btu_F;
            public double Volume_oz;

            public double HeatCapacity_btu_F_Input;
            public double Volume_oz_Input;

            // Results
            public double CumulativeVolume_oz;
            public double UpstreamVolume_oz;
            public double BranchCumulativeVolume_oz;
            public bool WatersenseNewHomeSpec = false;
            public double TimeToHot_sec;

        }

        /// <summary>
        /// Gives per-foot pipe properties from five static 8×8 tables whose rows are nominal
        /// diameters and whose columns are materials, in the order of the header comments; a NaN
        /// cell marks a material and size pair with no data, and the lookup returns it unchanged.
        /// </summary>
        public class c_ConstPipeParameter
        {
            //This data table for pipe materials have to contain all controlled data sets, because it is required in to following functions
            // Get_List_Used_Pipe_Diameters_from_Table, ComboBoxChoice_PipeNominalDiameter_SelectedIndexChanged, UpdateTextBoxesOfPipingDiameterSettings, fill_pipe_data_table
            // CHeck dlg_12_02_IndividualPipeSegment_Insert_Modify_edit for needed input entries of this array!
            //							material
            //			Steel		Copper/K	Copper/L	Copper/M	CPVC	Plexco	HDPE	PEX		Nominal size (Inches)
            private static double[,] ArrOuncesOfWaterPerFootOfHotWaterTubing = new double[,]
            {{1.06,	    0.97	,0.84	,double.NaN,	1.17	,0.63,	0.63,	0.64}    ,//0.5	(3/8)
            {1.69	,1.55	,1.45	,1.25	,1.89	,1.31,	1.31,	1.18},		//0.75	(1/2)  
            {double.NaN	,2.32	,2.22	,double.NaN,	double.NaN	,2.12,	2.12	,1.72},		//1		(3/4) nox size 3/4 in not existing
            {3.43	,3.22	,2.90	,2.67	,3.38	,3.39,	3.39,	2.35} , 	    //1.25	(1)  
            {5.81	,5.49	,5.17	,4.43	,5.53	,5.56,	5.56,	3.91},	    	//1.5 	(1-1/4)
            {8.70	,8.36	,8.09	,6.61	,9.66	,8.49,	8.49,	5.81},		//2	    (1-1/2)
            {12.18	,11.83	,11.45	,9.22	,13.20	,13.88,	13.88,	8.09},	    //2.5	(2)  
            {21.08	,20.58	,20.04	,15.79	,21.88	,21.48,	21.48,	13.86}};	//3	    (2-1/2) 
            // endo of OuncesOfWaterPerFootOfHotWaterTubing

            // Row content: 0,5 in, 0,75 in, 1,0 in, 1,25 in,  1 1/2 in, 2 in, 2 1/2 in, 
            // Column content: Steel / Copper / CPVC /PEX

            private static double[,] ArrOutsideDiameter_in = new double[,]
            {       //Steel	    Copper/K	Copper/L	Copper/M	CPVC	Plexco	HDPE	PEX		Nominal size (Inches)
            {0.500	, 0.500	    ,0.500	   ,0.500	    ,0.675	,0.472	,0.47	,0.50 },//0.5	(3/8)
            {0.625	, 0.625	    ,0.625	   ,0.625	    ,0.840	,0.63	,0.63	,0.625 },//0.75	(1/2)

            {0.750	, 0.750	    ,0.750	   ,double.NaN	,double.NaN	,0.787	,0.79	,0.75},//1		(3/4) 
            {0.875	, 0.875	    ,0.875	   ,0.875	    ,1.050	,0.984	,0.98	,0.875},//1.25	(1)  
            {1.125  ,1.125	    ,1.125  ,1.125	    ,1.315	,1.26	,1.26	,1.125},//1.5 	(1-1/4)
            {1.375	, 1.375	    ,1.375	   ,1.375	    ,1.660	,1.579	,1.58	,1.375 },//2	   (1-1/2)

            {1.625	, 1.625	    ,1.625	   ,1.625	    ,1.900	,1.972	,1.97	,1.625 },//2.5	(2)  
            {2.125	, 2.125	    ,2.125	   ,2.125	    ,2.375	,2.484	,2.48	,2.125}};//3	    (2-1/2) 
            //end of OutsideDiameter[pipematerial,pipenominaldiameter]

            private static double[,] ArrInsideDiameter_in = new double[,]
            {       //Steel	    Copper/K	Copper/L	Copper/M	CPVC	Plexco	HDPE	PEX		Nominal size (Inches)
            /* 	0,5	 */  {0.450	,0.430	,0.402	    ,0.380	    ,0.493	,0.346	,0.346	,0.360},//0.5	(3/8)
            /*	0,75 */ 	{0.569	,0.545	,0.527	    ,0.505	    ,0.622	,0.5	,0.5	,0.485},//0.75	(1/2)
            /*	1,0  */ 	{double.NaN	,0.666	,0.652	,double.NaN	,double.NaN	,0.637	,0.637	,0.584 },//1		(3/4) 
            /*	1,25 */ 	{0.811	,0.785	,0.745	    ,0.715	    ,0.824	,0.806	,0.806	,0.681},//1.25	(1)  
            /*	1,5	 */ 	{1.055	,1.025	,0.995	    ,0.921	    ,1.049	,1.032	,1.032	,0.875},//1.5	(1-1/4)
            /*	2	 */ 	{1.291	,1.265	,1.245	    ,1.125	    ,1.380	,1.275	,1.275	,1.069},//2	(1-1/2)
            /*	2 1/2*/ 	{1.527	,1.505	,1.481	    ,1.329	    ,1.610	,1.630	,1.63	,1.263},//2.5	(2)
            /*	3	 */ 	{2.009	,1.985	,1.959	    ,1.739	    ,2.067	,2.028	,2.028	,1.653}};//3	(2-1/2)
            //end of InsideDiameter[pipematerial,pipenominaldiameter]

            private static double[,] ArrWeightEmpty_lb_ft = new double[,]
            {       //Steel	    Copper/K	Copper/L	Copper/M	CPVC	Plexco	HDPE	PEX		Nominal size (Inches)
            /* 	0,5	 */    {0.144	    ,0.198	    ,0.269	    ,double.NaN	,0.122	,0.0637	,0.068	,0.045},//0.5	(3/8)
            /*	0,75 */    	{0.204	    ,0.285	    ,0.344	    ,0.084	    ,0.18	,0.0698,0.101	,0.058},//0.75	(1/2)
            /*	1,0  */    	{double.NaN	,0.362	    ,0.418	    ,double.NaN	,double.NaN	,0.1002 ,double.NaN ,0.0838}, //1	(3/4)
            /*	1,25 */    	{0.328	    ,0.455	    ,0.641	    ,0.141	    ,0.239	,0.1512	,0.137	,0.11},//1.25	(1)
            /*	1,5	 */    	{0.465	    ,0.655	    ,0.839		,0.232	    ,0.352	,0.2321	,0.23	,0.1706},//1.5	(1-1/4)
            /*	2	 */    	{0.682	    ,0.884	    ,1.04		,0.347	    ,0.475	,0.385	,0.382	,0.255},//2	(1-1/2)
            /*	2 1/2*/    	{0.94	    ,1.14	    ,1.36		,0.486	    ,0.568	,0.548	,0.545	,0.357},//2.5	(2)
            /*	3    */    	{1.46	    ,1.75	    ,2.06		,0.829	    ,0.761	,0.915	,0.91	,0.61}};//3	2 1/2
            //end of WeightEmpty_lb_ft

            private static double[,] ArrEmptyPipeHeatCapacity_Btu_ftF = new double[,]
            {       //Steel-Pipe	Copper/K	Copper/L	Copper/M	CPVC	Plexco	HDPE	PEX		Nominal size (Inches)
            /* 	0,5	 */  {0.013	,0.018	,0.024	    ,double.NaN	,0.024	,0.0350	,0.0374	,0.0248} ,//0.5	(3/8)
            /*	0,75 */ 	{0.018	,0.026	,0.031	    ,0.017	    ,0.036	,0.0384	,0.0556	,0.0319},//0.75	(1/2)
            /*	1,0  */ 	{double.NaN	,0.033	,0.038	,double.NaN	,double.NaN	,0.0551	,double.NaN	,0.0461},//1	(3/4) 
            /*	1,25 */ 	{0.030	,0.041	,0.058	    ,0.028	    ,0.048	,0.0832,0.0754	,0.0605},//1.25	(1)  
            /*	1,5	 */ 	{0.042	,0.059	,0.076	    ,0.046	    ,0.070	,0.1277	,0.1265	,0.0938},//1.5	(1-1/4)
            /*	2	 */ 	{0.061	,0.080	,0.094	    ,0.069	    ,0.095	,0.2118	,0.2101	,0.1403},//2	(1-1/2)
            /*	2 1/2*/ 	{0.085	,0.103	,0.122		,0.097	    ,0.114	,0.3014	,0.2998	,0.1964},//2.5	(2)
            /*	3	 */ 	{0.131	,0.158	,0.185	    ,0.166	    ,0.152	,0.5033	,0.5005	,0.3355}};//3	(2-1/2)
            //end of EmptyPipeHeatCapacity_Btu_ftF


            //Ounces of water
            public static double OuncesOfWaterPerFootOfHotWaterTubing(c_passive.e_Choice_PipeMaterial mat, c_passive.e_Choice_PipeNominalDiameter diam)
            {
                // Returns 0.0 when material or diameter is userDefined. Otherwise each
                // enum value minus one is used as the row (diameter) and column (material) index
                // into the table.
                if ((mat != c_passive.e_Choice_PipeMaterial.userDefined) && (diam != c_passive.e_Choice_PipeNominalDiameter.userDefined))
                {
                    // Subtracting 1 maps the first enum value to row or column 0, so the enum
                    // order must follow the table order; an index outside 0 to 7 throws
                    // IndexOutOfRangeException.
                    int id1 = (int)diam - 1;
                    int id2 = (int)mat - 1;
                    return ArrOuncesOfWaterPerFootOfHotWaterTubing[id1, id2];
                }
                else return 0.0;
            }

            /// <summary>
            /// Uses the same index scheme and returns inches; the cell at row index 2 and column
            /// index 3 is NaN, as in the other tables.
            /// </summary>
            public static double OutsideDiameter_in(c_passive.e_Choice_PipeMaterial mat, c_passive.e_Choice_PipeNominalDiameter diam)
            {
                if ((mat != c_passive.e_Choice_PipeMaterial.userDefined) && (diam != c_passive.e_Choice_PipeNominalDiameter.userDefined))
                {
                    int id1 = (int)diam - 1;
                    int id2 = (int)mat - 1;
                    return ArrOutsideDiameter_in[id1, id2];
                }
                else return 0.0;
            }

            /// <summary>
            /// Inside diameters in inches; PipeAndWaterHeatCapacity_Btu_ftF squares this value.
            /// </summary>
            public static double InsideDiameter_in(c_passive.e_Choice_PipeMaterial mat, c_passive.e_Choice_PipeNominalDiameter diam)
            {
                if ((mat != c_passive.e_Choice_PipeMaterial.userDefined) && (diam != c_passive.e_Choice_PipeNominalDiameter.userDefined))
                {
                    int id1 = (int)diam - 1;
                    int id2 = (int)mat - 1;
                    return ArrInsideDiameter_in[id1, id2];
                }
                else return 0.0;
            }

            /// <summary>
            /// Empty pipe weight per foot, looked up with the same userDefined check and index
            /// scheme.
            /// </summary>
            public static double WeightEmpty_lb_ft(c_passive.e_Choice_PipeMaterial mat, c_passive.e_Choice_PipeNominalDiameter diam)
            {
                if ((mat != c_passive.e_Choice_PipeMaterial.userDefined) && (diam != c_passive.e_Choice_PipeNominalDiameter.userDefined))
                {
                    int id1 = (int)diam - 1;
                    int id2 = (int)mat - 1;
                    return ArrWeightEmpty_lb_ft[id1, id2];
                }
                else return 0.0;
            }

            /// <summary>
            /// Heat capacity of the empty pipe wall per foot and °F; this is the first term in
            /// PipeAndWaterHeatCapacity_Btu_ftF.
            /// </summary>
            public static double EmptyPipeHeatCapacity_Btu_ftF(c_passive.e_Choice_PipeMaterial mat, c_passive.e_Choice_PipeNominalDiameter diam)
            {
                if ((mat != c_passive.e_Choice_PipeMaterial.userDefined) && (diam != c_passive.e_Choice_PipeNominalDiameter.userDefined))
                {
                    int id1 = (int)diam - 1;
                    int id2 = (int)mat - 1;
                    return ArrEmptyPipeHeatCapacity_Btu_ftF[id1, id2];
                }
                else return 0.0;
            }

            /// <summary>
            /// Adds a water term to the empty pipe capacity, and a NaN in either lookup makes the
            /// sum NaN; userDefined returns 0.0 before any lookup runs.
            /// </summary>
            public static double PipeAndWaterHeatCapacity_Btu_ftF(c_passive.e_Choice_PipeMaterial mat, c_passive.e_Choice_PipeNominalDiameter diam)
            {
                if ((mat != c_passive.e_Choice_PipeMaterial.userDefined) && (diam != c_passive.e_Choice_PipeNominalDiameter.userDefined))
                {
                    // π·d²/4 is the inside cross-section in square inches, × 12 gives cubic inches
                    // per foot, and × 62.14546 / 1728 scales it; for the 0.75 row of Copper/L,
                    // 0.527 in gives about 0.0941, so with 0.031 for the empty pipe the total is
                    // about 0.125 Btu/(ft·°F).
                    double hc = EmptyPipeHeatCapacity_Btu_ftF(mat, diam) + ((System.Math.PI * System.Math.Pow(InsideDiameter_in(mat, diam), 2.0) / 4.0 * 12.0) * (62.14546 / System.Math.Pow(12.0, 3.0)));
                    return hc;
                }
                else return 0.0;
            }
        }

        #endregion



        /// <summary>
        /// Stores one electric application with its usage flags, norm demand, reference quantity
        /// and energy results; the constructor sets a default Frequency for the application type
        /// and zeroes the energy results.
        /// </summary>
        [Serializable]
        public class c_ElectricDemand
        {
            // Index = Nummer im Datenfeld
            // ApplicationType = Typ der elektrischen Anwendung (Kühlschrank, etc.)
            // BasicType = Grundtyp der elektrischen Anwendung (Lighting, Grundversorgung, etc.)
            // SpecialType = Frei definierbar (Beschreibung des Typs)
            // CheckList = Kontrollvariable = elektrische Anwendung verwendet: ja / nein, Index = CheckNumber
            // UsefulDemand_kWh_a = Benutzter Energiebedarf [kWh/a]
            // ElectricityDemand_kWh_a = Elektrischer Energiebedarf [kWh/a]
            // PrimaryEnergyDemand_kWh_a = Primärenergiebedarf [kWh/a]

            public enum e_ApplicationType {KitchenDishwaser=1, LaundryWasher=2, LaundryDryer=3, KitchenRefrigerator=4, KitchenFreezer=5, KitchenFridgeFreezeCombo=6,
                KitchenCooktop=7, Lighting=8, PlugLoads=9, SmallAppliancesPerPerson=10, UserDefined=11, EnergyConsumedByEvaporation=12,
            /// <summary>
            /// The numbering skips 19, so AuxElectricity is 20, and the constructor tests these
            /// numbers directly rather than through the enum.
            /// </summary>
            PHIUS2015MELS=13, PHIUS2015Interiorlighting=14, PHIUS2015Exteriorlighting=15, PHIUS2015Garagelighting=16, UserDefinedLighting =17, UserDefinedMELs =18, AuxElectricity=20};
            public enum e_BasicType {LargeApplication=1, Lighting=2, Miscellaneous=3};

            public enum e_Choice_CookingWith { Electricity = 1,Gas = 2}; //Norm of cooking1 or cooking2
            public enum e_Choice_DryingWith {Clothesline = 1,DryingCloset_Cold = 2,DryingCloset_ColdInExhaust = 3,CondensationDryer = 4,ElectricExhaustAirDryer = 5,GasExhaustAirDryer = 6}; //Norm of DryingWith2 in Use
            public enum e_Choice_Connection { DHWConnect = 1,ColdWater = 2}; //Norm of Connection

            public enum e_NormDemandUnit { Day = 1, Year = 2, CEF = 3}; // Energy consumption factor
            public enum e_ReferenceQuantityTypeChoice {NumberOfOccupants = 1, ZoneFloorOrOccupantsVerfification = 2,NumberOfBedrooms = 3, NumberOfHouseholds = 4, IfCheckUsed = 5,TreatedFloorArea_m2_ft = 6 ,ZoneFloorArea_m2_ft = 7, NotUsed_Zero = 8}
            
            /// <summary>
            /// Fields that start as NaN turn any arithmetic result NaN until a value is assigned;
            /// of these six, the constructor resets only NonElectricDemand_kWh_a to 0.0.
            /// </summary>
            public double ZoneOccupancyQuantity = double.NaN;
            public double ZoneFloorArea_m2 = double.NaN;
            public double Additional_ReducedDemand = double.NaN; //= Add.part of right zone electric demand during use time ^ , v
            public double MarginalPerformanceRatio = double.NaN;
            public double SolarFraction = double.NaN;
            public double NonElectricDemand_kWh_a = double.NaN;

           
            /// <summary>
            /// In a multi-variable declaration only the last name gets the initializer, but int
            /// fields start at 0 anyway, so both start at zero; the same holds for the grouped
            /// declarations below.
            /// </summary>
            public int ApplicationType, BasicType = 0;
            public string TypeName;
            public int Check_Used, Check_InThermalEnvelope = 0;
            /// <summary>
            /// The constructor sets NormDemand from its argument and UtilizationFactor to 1.0;
            /// NormDemandInput stays 0.0.
            /// </summary>
            public double NormDemand, UtilizationFactor, NormDemandInput = 0.0;
            public int NormDemandUnit = 0;
            public double Frequency = 0.0;//convert
            public double ReferenceQuantity = 0.0;
            public int ReferenceQuantityTypeChoice = 0;
            public double UsefulEnergy_kWh_a = 0.0;
            public double ElectricFraction = 0.0, NonElectricFraction = 0.0;
            public double ElectricityDemand_kWh_a = 0.0;
            public double PrimaryEnergyDemand1_kWh_a, PrimaryEnergyDemand2_kWh_a = 0.0;
            public double PriamryEnergyFactor2_kWh_kWh = default(double);
            public string SourceEnergy_Name2;
            public double InternalHeatSource_W = default(double);

            /// <summary>
            /// The two general parameters have no fixed meaning here and start at 0.0.
            /// </summary>
            public double Parameter1, Parameter2 = default(double);

            public int Choice_Connection = default(int);
          public double DishwasherPlaceCapacity = default(double);
            public double CapacityOfClothesWasher_m3, ModifiedEnergyFactor, LabeldEnergyRatingWashing_kWh_yr, EFdry_g = default(double);
           
            public int Choice_DryingWith = default(int);
            public double ResidualDampness, GasConsumption = default(double);
            

            public int Choice_CookingWith = default(int);
            public double PercentageCFLs = default(double);

            /// <summary>
            /// Sets the type, the usage flags and the norm demand, then a Frequency that depends
            /// only on the application type code, and resets the fraction and demand results so
            /// each new entry starts fully electric with zero energy.
            /// </summary>
            public c_ElectricDemand(int ApplicationType_, int Check_Used_, int Check_InThermalEnvelope_, double NormDemand_)
            {
                // Konstruktor mit Applikation-Typ Auswahl
                ApplicationType = ApplicationType_;
                Check_Used = Check_Used_;
                Check_InThermalEnvelope = Check_InThermalEnvelope_;
                NormDemand = NormDemand_;
                UtilizationFactor = 1.0;
                // Type codes 1 → 65, 2, 3 and 12 → 57, 4 to 6 → 365, 7 → 500, 8 → 2.9, 9 → 0.55,
                // and 10, 11, 13 to 18 and 20 → 1.0; any other code, such as 0 or 19, leaves
                // Frequency at 0.0.
                if (ApplicationType == 1) Frequency = 65.0;
                if (ApplicationType == 2) Frequency = 57.0;
                if (ApplicationType == 3) Frequency = 57.0;
                if (ApplicationType == 12) Frequency = 57.0;
                if (ApplicationType == 4) Frequency = 365.0;
                if (ApplicationType == 5) Frequency = 365.0;
                if (ApplicationType == 6) Frequency = 365.0;
                if (ApplicationType == 7) Frequency = 500.0;
                if (ApplicationType == 8) Frequency = 2.9;
                if (ApplicationType == 9) Frequency = 0.55;
                if (ApplicationType == 10) Frequency = 1.0;
                if (ApplicationType == 11 || ApplicationType == 17 || ApplicationType == 18) Frequency = 1.0;
                if (ApplicationType == 13) Frequency = 1.0;
                if (ApplicationType == 14) Frequency = 1.0;
                if (ApplicationType == 15) Frequency = 1.0;
                if (ApplicationType == 16) Frequency = 1.0;
                if (ApplicationType == 20) Frequency = 1.0; 

                // Electric and non-electric fractions start at 1.0 and 0.0, and every energy total
                // starts at 0.0.
                ElectricFraction = 1.0;
                NonElectricFraction = 0.0;
                UsefulEnergy_kWh_a = 0.0;
                ElectricityDemand_kWh_a = 0.0;
                NonElectricDemand_kWh_a = 0.0;
                PrimaryEnergyDemand1_kWh_a = 0.0;
                PrimaryEnergyDemand2_kWh_a = 0.0;
                // Gives the second source energy a fixed default label.
                SourceEnergy_Name2 = "HVAC System *)";
                // The display name is looked up through c_passive.getoutputstring, with 5 as the
                // first argument and the application type code as the second.
                TypeName = c_passive.getoutputstring(5,ApplicationType);
                // These three fields are set to 0.0 again, the value their declarations already
                // give.
                DishwasherPlaceCapacity = default(double);
                ModifiedEnergyFactor = default(double);
                CapacityOfClothesWasher_m3 = default(double);
            }

        
        }
    }
}
