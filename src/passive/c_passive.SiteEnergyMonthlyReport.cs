using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Remoting;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace passive
{
    public partial class c_passive
        {

        [Serializable()]
        public class c_warningCodes
        {
            public int id;
            public string text;
            public List<object> info = new List<object>();
            public double Value;
            public int Unit;
            public int DecimalPlaces;

            public c_warningCodes(int id_)
            {
                id = id_;


                // Ids 1 to 4 get an empty text. Any other id falls to the default text.
                switch (id)
                {
                    case 1:
                        text = "";
                        break;
                    case 2:
                        text = "";
                        break;
                    case 3:
                        text = "";
                        break;
                    case 4:
                        text = "";
                        break;
                    default:
                        text = "unknown warning.";
                        break;
                }
            }

            }

        public static class MemberInfoGetting
        {
            /// <summary>
            /// Works only for lambdas whose body is a member access, such as () =&gt; x.Prop. Any
            /// other body makes the cast throw InvalidCastException.
            /// </summary>
            public static string GetMemberName<T>(System.Linq.Expressions.Expression<Func<T>> memberExpression)
            {
                System.Linq.Expressions.MemberExpression expressionBody = (System.Linq.Expressions.MemberExpression)memberExpression.Body;
                return expressionBody.Member.Name;
            }
            }

#if PASSIVE_FIELDS_COPY // repeats fields declared in c_passive.cs / c_passive.ConstructorAndDefaults.cs
        public double ElectricityDemand_AuxElectricity_kWh_a;
        public double FinalEnergyDemand_Lighting_kWh_a;
        public double FinalEnergyDemand_Miscellaneou_kWh_a;
        public double PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh;
        public double FinalEnergyDemandDHW_kWh_a;
        public double UCD_Dehumidification_kWh_m2a;

        private double RecirculationAirCOP;
        private double DehumidificationCoolingCOP;
        public double potentialDehumidification_Total_g_kg;
        public double PercentageElectricity;
        public double[] AmbientTemperature_degreeC;
        public double[] DewPoint;
        public List<c_HotWaterPipingDesign> hotWaterPipingDesign;
        public List<c_ElectricDemand> electricityDemand;
        public List<c_OfficeEquipment> officeEquipment;
        public List<c_NonDomAuxElectricity> nonDomAuxElectricity;
        public double TreatedFloorArea_m2;
        public int Choice_BuildingType;
        public c_EnergySource PrimaryEnergyFactor_kWh_kWh;
        public double[] ThermalHeatDemand_Monthly_kWh;
        public List<c_hvac_system> hvacSystem;
        public double MaxHumidityRatio_Dehumidification_g_kg;
        public double[] SpecificCoolingDemand_Monthly_kWh_m2;
        public c_Solarcollector Solarcollector;
        public report_monthlysiteenergy SiteEnergyMonthlyElectricUse;
        public report_monthlysiteenergy SiteEnergyMonthlyGasUse;
        public double[] potentialDehumidification_g_kg;
        public double[] fractionOfDehumidification;
        public double[] DehumidificationOutput_kWh;
#endif

        /// <summary>
        /// A shared default set of energy-source factors, built once per process from source 0.
        /// </summary>
        public static c_EnergySource StaticPrimaryEnergyFactor_kWh_kWh = new c_EnergySource(0);
        static int HeatingLoadConditions = 2;   // from Assignments PHP Export 499
        static int CoolingLoadConditions = 2;   // from Assignments PHP Export 498
        /// <summary>
        /// 12 months plus the heating-load and cooling-load cases, which gives 16 slots.
        /// MonthlyMethod_Result in c_area is sized with this value.
        /// </summary>
        static int CountClimateConditions = 12 + HeatingLoadConditions + CoolingLoadConditions;      //  from PHPExport  line 2072
        /// <summary>
        /// 12 months plus the cooling-load cases plus three further cases, which gives 17.
        /// </summary>
        static int CountCoolingConditions = 12 + CoolingLoadConditions + 1 + 1 + 1;        //  from PHPExport  line 2254
        static int CountCoolingConditionsWithOnePeak = 16;      // not used anymore here
        static int CountSummerConditions = 15;       // not used anymore here
        static int HeatingLoadCondition1 = 0;        //  from Assignments PHP Export 495
        static int HeatingLoadCondition2 = 1;        ////  from Assignments PHP Export 497
        static int CoolingLoadCondition1 = 0;       //     // from Assignments PHP Export 496
        static int CoolingLoadCondition2 = 1;      //     // from Assignments PHP Export 500

        public void calc_SiteEnergyMonthlyReport()
        {
            double e,i;


            SiteEnergyMonthlyElectricUse = new report_monthlysiteenergy();
            SiteEnergyMonthlyGasUse = new report_monthlysiteenergy();
            SiteEnergyMonthlyElectricUse.PercentageOfCoverageHeating = 0d;
            SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW = 0d;

            // The coverage shares of all electric systems are added up. Gas receives the rest in
            // the two lines after this loop, so the two shares always sum to 1. If the electric
            // shares add up to more than 1, gas gets a negative share.
            for (int j = 0; j < hvacSystem.Count; j++)
            {
                if (hvacSystem[j].ElectricEnergy == true)
                {
                    SiteEnergyMonthlyElectricUse.PercentageOfCoverageHeating = SiteEnergyMonthlyElectricUse.PercentageOfCoverageHeating + hvacSystem[j].CoveredFractionOfSpaceHeatingDemand;
                    SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW = SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW + hvacSystem[j].CoveredFractionOfDHWDemand;
                }
            }
            SiteEnergyMonthlyGasUse.PercentageOfCoverageHeating = 1 - SiteEnergyMonthlyElectricUse.PercentageOfCoverageHeating;
            SiteEnergyMonthlyGasUse.PercentageOfCoverageDHW = 1 - SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW;

             // Share of electricity implied by the blended primary-energy factor, found by placing
             // it between the gas and electric-mix factors. Example: gas 1.1, mix 2.6, blended 1.4
             // gives 1 - (0.3 / 1.2) = 0.75. The divisor becomes zero, and the result infinite or
             // NaN, when the blended factor equals the electric-mix factor.
             PercentageElectricity = 1 - ((PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh - PrimaryEnergyFactor_kWh_kWh.NaturalGas) / (PrimaryEnergyFactor_kWh_kWh.Electric_Mix - PrimaryEnergyFactor_WithoutAuxElectricity_kWh_kWh));
            
            e=0;
            i = 0;

            potentialDehumidification_Total_g_kg = 0;
                for (int m = 0; m < 12; ++m)
                {
                    // Eq. 60 finds how far the outdoor humidity ratio (at standard pressure,
                    // 101325 Pa) lies above the dehumidification limit. Negative results are
                    // clamped to zero, so dry months add nothing to the total.
                    potentialDehumidification_g_kg[m] = Math.Max(humidity_ratio_g_kg(AmbientTemperature_degreeC[m], DewPoint[m], 101325) - MaxHumidityRatio_Dehumidification_g_kg, 0); // Eq. 60
                    potentialDehumidification_Total_g_kg += potentialDehumidification_g_kg[m];
                }


            // Every month's ratio is reset to 1 before the product below is built. The loops that
            // follow depend on this reset, so it must come first.
            for (int m = 0; m < 12; ++m)
            {
                SiteEnergyMonthlyElectricUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] = 1;                                                  // ## Leistungsverhältnis Wärmeerzeuger
                SiteEnergyMonthlyGasUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] = 1;                                                             // ## Leistungsverhältnis Wärmeerzeuger
            }
            // Each heating system with a nonzero share multiplies into the ratio of its own fuel.
            // Systems with no space-heating share are left out, so they cannot zero the product.
            for (int m = 0; m < 12; ++m)
            {
               for (int j = 0; j < hvacSystem.Count; j++)
               {
                   if (hvacSystem[j].ElectricEnergy == true)                                                          // ## von 127 bis 166()   HVAC heating
                   {
                       if (hvacSystem[j].CoveredFractionOfSpaceHeatingDemand > 0)        // ## 140
                       {
                            SiteEnergyMonthlyElectricUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] = SiteEnergyMonthlyElectricUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] *
                                 hvacSystem[j].PerformanceRatioOfHeatGenerator_Heating;                                           // ## 141 Leistungsverhältnis Wärmeerzeuger

                            }
                        }
                   else
                   {
                        if (hvacSystem[j].CoveredFractionOfSpaceHeatingDemand > 0)        // ## 150
                        {
                            SiteEnergyMonthlyGasUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] = SiteEnergyMonthlyGasUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] *
                                 hvacSystem[j].PerformanceRatioOfHeatGenerator_Heating;                                           // ## 151 Leistungsverhältnis Wärmeerzeuger
                             }
                     }
                }
            }
             // Every monthly bucket of both reports is zeroed before anything is added. The
             // appliance branches below use +=, so they need this zero as their starting value.
             for (int m = 0; m < 12; ++m)            //    ## von 170 bis 431
             {
                SiteEnergyMonthlyElectricUse.AuxiliaryEnergyFan_kWh[m] = 0;      // # 172
                SiteEnergyMonthlyElectricUse.EnergyConsumptionByEvaporation[m] = 0;  // # 176
                SiteEnergyMonthlyElectricUse.HotWater_kWh[m] = 0;      // # 179
                SiteEnergyMonthlyElectricUse.KitchenCooktop[m] = 0;      // # 208
                SiteEnergyMonthlyElectricUse.KitchenDishwahser_kWh[m] = 0;      // # 210  
                SiteEnergyMonthlyElectricUse.KitchenFridgeFreezeCombo[m] = 0;      // # 214
                SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] = 0;      // # 222
                SiteEnergyMonthlyElectricUse.LaundryDryer_kWh[m] = 0;      // # 226
                SiteEnergyMonthlyElectricUse.LaundryWasher_kWh[m] = 0;      // # 228
                SiteEnergyMonthlyElectricUse.Lighting_kWh[m] = 0;      // # 232
                SiteEnergyMonthlyElectricUse.MiscellaneousLoads_kWh[m] = 0;      // # 236
                SiteEnergyMonthlyElectricUse.RenewableElectricityProduction_kWh[m] = 0;      // # 253
                SiteEnergyMonthlyElectricUse.SpaceCooling_kWh[m] = 0;      // # 367
                SiteEnergyMonthlyElectricUse.SpaceHeating_kWh[m] = 0;      // # 344

                SiteEnergyMonthlyGasUse.AuxiliaryEnergyFan_kWh[m] = 0;      // # 260
                SiteEnergyMonthlyGasUse.EnergyConsumptionByEvaporation[m] = 0;      // # 264
                SiteEnergyMonthlyGasUse.HotWater_kWh[m] = 0;      // # 267
                SiteEnergyMonthlyGasUse.KitchenCooktop[m] = 0;      // # 296
                SiteEnergyMonthlyGasUse.KitchenDishwahser_kWh[m] = 0;      // # 298
                SiteEnergyMonthlyGasUse.KitchenFridgeFreezeCombo[m] = 0;      // # 302
                SiteEnergyMonthlyGasUse.LargeAppliances_kWh[m] = 0;      // # 310
                SiteEnergyMonthlyGasUse.LaundryDryer_kWh[m] = 0;      // # 314
                SiteEnergyMonthlyGasUse.LaundryWasher_kWh[m] = 0;      // # 316
                SiteEnergyMonthlyGasUse.Lighting_kWh[m] = 0;      // # 320
                SiteEnergyMonthlyGasUse.MiscellaneousLoads_kWh[m] = 0;      // # 324
                SiteEnergyMonthlyGasUse.RenewableElectricityProduction_kWh[m] = 0;      // # 329  
                SiteEnergyMonthlyGasUse.SpaceCooling_kWh[m] = 0;      // # 430
                SiteEnergyMonthlyGasUse.SpaceHeating_kWh[m] = 0;      // # 404
             }
	        for (int m = 0; m < 12; ++m)        //      // ## von 434 to 657
           {
               // The ratio starts at 1 and is only multiplied, so it is zero or negative only when
               // some system's ratio is. In that case the month keeps the 0 set in the reset loop.
               if (SiteEnergyMonthlyElectricUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] > 0)                   // ## 434
               {
                    // Dividing by (1 / ratio) is the same as multiplying by the ratio. The result
                    // is the heat demand times the electric share of heating coverage times the
                    // product of the generator ratios.
                    SiteEnergyMonthlyElectricUse.SpaceHeating_kWh[m] =                               // ## 435
                     (ThermalHeatDemand_Monthly_kWh[m] * SiteEnergyMonthlyElectricUse.PercentageOfCoverageHeating) / 
                        ((1.0) / SiteEnergyMonthlyElectricUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m]);                  // ## 436
                }
                if (SiteEnergyMonthlyGasUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m] > 0)                   // ## 444
                {
                    SiteEnergyMonthlyGasUse.SpaceHeating_kWh[m] =                               // ## 445
                     (ThermalHeatDemand_Monthly_kWh[m] * SiteEnergyMonthlyGasUse.PercentageOfCoverageHeating) / 
                        ((1.0) / SiteEnergyMonthlyGasUse.PerformanceRatioOfHeatGenerator_kWh_kWh[m]);                  // ## 446
                }


                // Guards the division; with no month above the humidity limit, every share would
                // be 0/0.
                if(potentialDehumidification_Total_g_kg> 0)
                    {
                    fractionOfDehumidification[m] = potentialDehumidification_g_kg[m] / potentialDehumidification_Total_g_kg;
                }
                
                // The annual dehumidification output per area is spread over the months by each
                // month's share of the excess humidity. When the total excess is zero,
                // fractionOfDehumidification keeps whatever it held before, because the division
                // above is skipped.
                DehumidificationOutput_kWh[m] = UCD_Dehumidification_kWh_m2a*TreatedFloorArea_m2* fractionOfDehumidification[m];
                // Sensible cooling is the monthly cooling demand times floor area, minus the part
                // taken by dehumidification, divided by the recirculation-air COP. Example: 2
                // kWh/m2 * 100 m2 - 30 kWh = 170 kWh, and at a COP of 3.4 that gives 50 kWh of
                // electricity.
                e = (SpecificCoolingDemand_Monthly_kWh_m2[m] * TreatedFloorArea_m2 - DehumidificationOutput_kWh[m]) / RecirculationAirCOP;
                // The dehumidification share is charged at its own COP, so the same kWh of cooling
                // costs differently depending on which part it falls in.
                i = DehumidificationOutput_kWh[m] / DehumidificationCoolingCOP; 


                SiteEnergyMonthlyElectricUse.SpaceCooling_kWh[m] = (e + i);                    // ## 447
                SiteEnergyMonthlyGasUse.SpaceCooling_kWh[m] = 0.0;                                   // ## 448

                SiteEnergyMonthlyElectricUse.HotWater_kWh[m] =                                   // ## 450
                    SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW * FinalEnergyDemandDHW_kWh_a / 12.0;                  // ## 451
                SiteEnergyMonthlyGasUse.HotWater_kWh[m] = SiteEnergyMonthlyGasUse.PercentageOfCoverageDHW * FinalEnergyDemandDHW_kWh_a / 12.0;    // ## 452
                  
                // When piping data exists, the method is not the simplified one, and the building
                // type is not 2, the even 1/12 split is replaced by each month's share of daily
                // hot-water gallons. A total of zero in MonthlyHotWaterGallons_Day_Total yields
                // NaN or infinity.
                if ((hotWaterPipingDesign.Count > 0) && (hotWaterPipingDesign[0].Choice_HotWaterPipingCalculationMethod !=
                    e_Choice_HotWaterPipingCalculationMethod.SimplifiedIndividualPipes) && (Choice_BuildingType != 2))        // ## 454
                {              //when DHW demand > 0 beacuse of above 452)
                    SiteEnergyMonthlyElectricUse.HotWater_kWh[m] = SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW * FinalEnergyDemandDHW_kWh_a *
                        (hotWaterPipingDesign[0].MonthlyHotWaterGallons_Day[m] / hotWaterPipingDesign[0].MonthlyHotWaterGallons_Day_Total);                  // ## 455

                    SiteEnergyMonthlyGasUse.HotWater_kWh[m] = SiteEnergyMonthlyGasUse.PercentageOfCoverageDHW * FinalEnergyDemandDHW_kWh_a *
                        (hotWaterPipingDesign[0].MonthlyHotWaterGallons_Day[m] / hotWaterPipingDesign[0].MonthlyHotWaterGallons_Day_Total);                      // ## 456     
                }

                SiteEnergyMonthlyElectricUse.AuxiliaryEnergyFan_kWh[m] = ElectricityDemand_AuxElectricity_kWh_a / 12;                  // ## 462
                SiteEnergyMonthlyGasUse.AuxiliaryEnergyFan_kWh[m] = 0;                                                                          // ## 464

                // Type 1 takes its appliances from electricityDemand and its miscellaneous loads
                // from the annual figure. Every other type takes only its non-domestic auxiliary
                // items and office equipment, all counted as electric.
                if (Choice_BuildingType == 1)           // # 470
                {
                    for (int k = 0; k < electricityDemand.Count; k++)             
                    {
                        if (electricityDemand[k].ApplicationType == 1)                         // # 454
                        {
                            SiteEnergyMonthlyElectricUse.KitchenDishwahser_kWh[m] = SiteEnergyMonthlyElectricUse.KitchenDishwahser_kWh[m] +
                           electricityDemand[k].ElectricityDemand_kWh_a / 12;                 // # 455

                            // The non-electric part of an appliance stays on the electric report
                            // only when electricity covers exactly all of the DHW, as an exact
                            // equality with 1. Otherwise the gas report takes it, scaled by
                            // PercentageElectricity, except for the dryer.
                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)   // # 456
                            {
                                SiteEnergyMonthlyElectricUse.KitchenDishwahser_kWh[m] = SiteEnergyMonthlyElectricUse.KitchenDishwahser_kWh[m] +
                                    electricityDemand[k].NonElectricDemand_kWh_a / 12;        // # 457
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.KitchenDishwahser_kWh[m] = SiteEnergyMonthlyGasUse.KitchenDishwahser_kWh[m] +
                                    electricityDemand[k].NonElectricDemand_kWh_a / 12 * PercentageElectricity;      // # 458
                            }
                        }
                        if (electricityDemand[k].ApplicationType == 2)                         // # 461
                        {
                            SiteEnergyMonthlyElectricUse.LaundryWasher_kWh[m] = SiteEnergyMonthlyElectricUse.LaundryWasher_kWh[m] +
                                    electricityDemand[k].ElectricityDemand_kWh_a / 12;    // # 462

                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)  // # 463
                            {
                                SiteEnergyMonthlyElectricUse.LaundryWasher_kWh[m] = SiteEnergyMonthlyElectricUse.LaundryWasher_kWh[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12;        // # 464
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.LaundryWasher_kWh[m] = SiteEnergyMonthlyGasUse.LaundryWasher_kWh[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12 * PercentageElectricity;      // # 465
                            }
                        }
                        if (electricityDemand[k].ApplicationType == 3)        // # 469
                        {
                            SiteEnergyMonthlyElectricUse.LaundryDryer_kWh[m] = SiteEnergyMonthlyElectricUse.LaundryDryer_kWh[m] + 
                                electricityDemand[k].ElectricityDemand_kWh_a / 12;      // # 470  

                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)    // # 471     
                            {
                                SiteEnergyMonthlyElectricUse.LaundryDryer_kWh[m] = SiteEnergyMonthlyElectricUse.LaundryDryer_kWh[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12;        // # 472
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.LaundryDryer_kWh[m] = SiteEnergyMonthlyGasUse.LaundryDryer_kWh[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12;      // # 473
                            }
                        }
                        if (electricityDemand[k].ApplicationType == 12)                          // # 475
                        {
                            SiteEnergyMonthlyElectricUse.EnergyConsumptionByEvaporation[m] = SiteEnergyMonthlyElectricUse.EnergyConsumptionByEvaporation[m] +
                                electricityDemand[k].ElectricityDemand_kWh_a / 12;        // # 478

                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)     // # 479   
                            {
                                SiteEnergyMonthlyElectricUse.EnergyConsumptionByEvaporation[m] = SiteEnergyMonthlyElectricUse.EnergyConsumptionByEvaporation[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12;        // # 480
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.EnergyConsumptionByEvaporation[m] = SiteEnergyMonthlyGasUse.EnergyConsumptionByEvaporation[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12 * PercentageElectricity;      // # 481
                            }
                        }
                        // Types 4, 5 and 6 all add into the single fridge/freezer bucket. Unlike
                        // the other appliances, the non-electric part here goes to the gas report
                        // even when DHW coverage is fully electric.
                        if ((electricityDemand[k].ApplicationType == 4) ||          // # 484   Kitchen refrigerator
                            (electricityDemand[k].ApplicationType == 5) ||
                            (electricityDemand[k].ApplicationType == 6))                   //  Kitchen freezer, Kitchen fridge/freeze combo
                        {
                            SiteEnergyMonthlyElectricUse.KitchenFridgeFreezeCombo[m] = SiteEnergyMonthlyElectricUse.KitchenFridgeFreezeCombo[m] +  // # 485 
                                electricityDemand[k].ElectricityDemand_kWh_a / 12;        // # 486

                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)        // # 488
                            {
                                SiteEnergyMonthlyGasUse.KitchenFridgeFreezeCombo[m] = SiteEnergyMonthlyGasUse.KitchenFridgeFreezeCombo[m] +  // # 489
                                    electricityDemand[k].NonElectricDemand_kWh_a / 12;        // # 490
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.KitchenFridgeFreezeCombo[m] = SiteEnergyMonthlyGasUse.KitchenFridgeFreezeCombo[m] +  // # 492
                                    electricityDemand[k].NonElectricDemand_kWh_a / 12 * PercentageElectricity;      // # 493
                            }
                        }
                        if (electricityDemand[k].ApplicationType == 7)                        // # 496
                        {
                            SiteEnergyMonthlyElectricUse.KitchenCooktop[m] = SiteEnergyMonthlyElectricUse.KitchenCooktop[m] +                       // # 497
                                    electricityDemand[k].ElectricityDemand_kWh_a / 12;        // # 498
                       
                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)       // # 500         
                            {
                                SiteEnergyMonthlyElectricUse.KitchenCooktop[m] = SiteEnergyMonthlyElectricUse.KitchenCooktop[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12;        // # 501
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.KitchenCooktop[m] = SiteEnergyMonthlyGasUse.KitchenCooktop[m] +
                                        electricityDemand[k].NonElectricDemand_kWh_a / 12 * PercentageElectricity;      // # 503
                            }
                        }
                        // BasicType 1 items are added to LargeAppliances in addition to any bucket
                        // their ApplicationType fills above, so one item can be counted in two
                        // buckets. Math.Abs makes the non-electric part count as positive,
                        // whatever its sign.
                        if (electricityDemand[k].BasicType == 1)                        // # 506            // Large appliances
                        {
                            SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] = SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] +                 // # 507
                                    electricityDemand[k].ElectricityDemand_kWh_a / 12;             // # 508

                            if (SiteEnergyMonthlyElectricUse.PercentageOfCoverageDHW == 1)                  // # 510
                            {
                                SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] = SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] +
                                      Math.Abs(electricityDemand[k].NonElectricDemand_kWh_a / 12);          // # 511
                                                                                                                // Abs = Absolut wert returns absolut (anapact) value of a double value
                            }
                            else if (electricityDemand[k].ApplicationType != 3)                           // # 512
                            {
                                SiteEnergyMonthlyGasUse.LargeAppliances_kWh[m] = SiteEnergyMonthlyGasUse.LargeAppliances_kWh[m] +
                                      Math.Abs(electricityDemand[k].NonElectricDemand_kWh_a / 12 * PercentageElectricity);       // # 513
                            }
                            else
                            {
                                SiteEnergyMonthlyGasUse.LargeAppliances_kWh[m] = SiteEnergyMonthlyGasUse.LargeAppliances_kWh[m] +
                                      Math.Abs(electricityDemand[k].NonElectricDemand_kWh_a / 12);                       // # 514
                            }
                        }
                    }
                    SiteEnergyMonthlyElectricUse.MiscellaneousLoads_kWh[m] =
                        SiteEnergyMonthlyElectricUse.MiscellaneousLoads_kWh[m] + FinalEnergyDemand_Miscellaneou_kWh_a / 12;

                    SiteEnergyMonthlyGasUse.MiscellaneousLoads_kWh[m] = 0;
                }
                else                                    //            // ## NonDomestic ## 525 - 545
                {
                    // Each non-domestic list is spread evenly over the 12 months and added
                    // together into LargeAppliances.
                    for (int k = 0; k < nonDomAuxElectricity.Count; k++)
                    {
                        SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] = SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] +
                            nonDomAuxElectricity[k].ElectricityDemand_kWh_a / 12;
                    }
                    for (int k = 0; k < officeEquipment.Count;k ++)
                    {
                        SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] = SiteEnergyMonthlyElectricUse.LargeAppliances_kWh[m] +
                            officeEquipment[k].ElectricityDemand_kWh_a / 12;                 // # 544
                    }
                }

                // Lighting, auxiliary fan energy and miscellaneous loads are the annual total
                // divided by 12, all on electricity.
                SiteEnergyMonthlyElectricUse.Lighting_kWh[m] = FinalEnergyDemand_Lighting_kWh_a / 12;                                   // # 548

                SiteEnergyMonthlyGasUse.Lighting_kWh[m] = 0;                     // # 553

                SiteEnergyMonthlyElectricUse.RenewableElectricityProduction_kWh[m] = 0;                              // # 566   we not using PV or anything

                SiteEnergyMonthlyGasUse.RenewableElectricityProduction_kWh[m] = 0;                                   // # 569


            }


        }


    
    /// <summary>
    /// Turns a SystemPart code (1 office equipment, 2 non-domestic auxiliary, 3 rating levels, 4
    /// electric auxiliary, 5 electric demand, 6 yes/no, 7 sources) and a type number into a display
    /// label. Unknown combinations return " ", "" or "Not defined" depending on the branch.
    /// </summary>
    public static string getoutputstring(int SystemPart, int ApplicationType)
        {
            string str;
            if (SystemPart == 1)        // case  // Office Equipment
            {
                if (ApplicationType == 1)
                    str = "PC";
                else if (ApplicationType == 2)
                    str = "Monitor";
                else if (ApplicationType == 3)
                    str = "Copier";
                else if (ApplicationType == 4)
                    str = "Printer";
                else if (ApplicationType == 5)
                    str = "Server";
                else if (ApplicationType == 6)
                    str = "Telephone system";
                else if (ApplicationType == 7)
                    str = "User defined";
                else
                    str = " ";
            }
            else if (SystemPart == 2)       // case    // Non-dom auxiliary electricity
            {
                if (ApplicationType == 1)
                    str = "Cooktop";
                else if (ApplicationType == 2)
                    str = "Dishwasher";
                else if (ApplicationType == 3)
                    str = "Refrigerator";
                else if (ApplicationType == 4)
                    str = "User defined";
                else
                    str = " ";
            }

            else if (SystemPart == 3)
            {
                if (ApplicationType == 1)
                    str = "None";
                 else if (ApplicationType == 2)
                    str = "Low";
                else if (ApplicationType == 3)
                    str = "Medium";
                else if (ApplicationType == 4)
                    str = "Good";
                else if (ApplicationType == 5)
                    str = "Not in range";
                else
                    str = " ";
            }

            else if (SystemPart == 4)       // case              // Electric auxiliary
            {
                if (ApplicationType == 1)
                    str = "Ventilation winter";
                else if (ApplicationType == 2)
                    str = "Ventilation summer";
                else if (ApplicationType == 3)
                    str = "Ventilation Defrost";
                else if (ApplicationType == 4)
                    str = "Heating system circulation pump";
                else if (ApplicationType == 5)
                    str = "Boiler heating auxiliary energy";
                else if (ApplicationType == 6)
                    str = "DHW circulating pump";
                else if (ApplicationType == 7)
                    str = "DHW storage load pump";
                else if (ApplicationType == 8)
                    str = "Boiler DHW system auxiliary energy";
                else if (ApplicationType == 9)
                    str = "Solarcollector auxiliary energy";
                else if (ApplicationType == 10)
                    str = "Other";
                else if (ApplicationType == 20)
                    str = "Water storage auxiliary energy";
                else if (ApplicationType == 21)
                    str = "District heating auxiliary energy";
                else if (ApplicationType == 201)
                    str = "Additional ventilation summer";
                else
                    str = "Not defined";
            }

            else if (SystemPart == 5)       // case             // Electric demand
            {
                // The numbering is not in order: 12 comes before 4 here, and the appliance buckets
                // in calc_SiteEnergyMonthlyReport use these same numbers.
                if (ApplicationType == 1)
                    str = "Kitchen dishwasher";
                else if (ApplicationType == 2)
                    str = "Laundry - washer";
                else if (ApplicationType == 3)
                    str = "Laundry - dryer";
                else if (ApplicationType == 12)
                    str = "Energy consumed by evaporation";
                else if (ApplicationType == 4)
                    str = "Kitchen refrigerator";
                else if (ApplicationType == 5)
                    str = "Kitchen freezer";
                else if (ApplicationType == 6)
                    str = "Kitchen fridge/freeze combo";
                else if (ApplicationType == 7)
                    str = "Kitchen cooktop";
                else if (ApplicationType == 8)
                    str = "Lighting";
                else if (ApplicationType == 9)
                    str = "Plug loads";
                else if (ApplicationType == 10)
                    str = "Small applications per person";
                else if (ApplicationType == 11)
                    str = "User defined";
                else if (ApplicationType == 13)
                    str = "PHIUS+ 2015 MELS";
                else if (ApplicationType == 14)
                    str = "PHIUS+ 2015 Interior lighting";
                else if (ApplicationType == 15)
                    str = "PHIUS+ 2015 Exterior lighting";
                else if (ApplicationType == 16)
                    str = "PHIUS+ 2015 Garage lighting";
                else if (ApplicationType == 17)
                    str = "User defined lighting";
                else if (ApplicationType == 18)
                    str = "User defined MELs";
                else if (ApplicationType == 20)
                    str = "Auxiliary energy";
                else
                    str = "Not defined";
            }

            else if (SystemPart == 6)       // case            
            {
                if (ApplicationType == 1)
                    str = "Yes";
                else if (ApplicationType == 2)
                    str = "No";
                else
                    str = "";
            }
            else if (SystemPart == 7)       // case             // Sources
            {
                // Source codes begin at 2. Code 1, and every gap in the numbering, returns "Not
                // defined".
                if (ApplicationType == 2)
                    str = "DHW Electric heating";
                else if (ApplicationType == 3)
                    str = "Boiler";
                else if (ApplicationType == 4)
                    str = "District heating";
                else if (ApplicationType == 5)
                    str = "Heat pump";
                else if (ApplicationType == 6)
                    str = "Solar collector";
                else if (ApplicationType == 7)
                    str = "User defined";
                else if (ApplicationType == 10)
                    str = "Compact heat pump";
                else if (ApplicationType == 11)
                    str = "Combined heat pump";

                else if (ApplicationType == 20)
                    str = "Electric resistance heating";
                else
                    str = "Not defined";
            }
            else
                str = " ";

            return str;
        }


        [Serializable()]
        public class c_MJload
        {
            public c_MJload()
            {
            }

            public c_MJload(int Type_, int Quantity_)
            {
                Type = Type_;
                Quantity = Quantity_;
            }

            public int Type;
            public int Quantity;
            public double SensibleLoad_W;
            public double LatentLoad_W;
        }

        [Serializable()]
        public class c_area
        {
            /// <summary>
            /// Constructor for surfaces without solar exposure. RegardRadiation is false and the
            /// orientation inputs stay at their default of 0.
            /// </summary>
            public c_area(int ComponentIdentNr_, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double TemperatureUserDefinedReductionFactor_, double CoolingLoadTemperatureDifference_)
            {
                RegardRadiation = false;
                ComponentIdentNr = ComponentIdentNr_;
                InputArea_m_2 = InputArea_m_2_;
                AreaGroup = AreaGroup_;
                AverageU_Value_W_m3_K = AverageU_Value_W_m3_K_;
                TemperatureUserDefinedReductionFactor = TemperatureUserDefinedReductionFactor_;
                CoolingLoadTemperatureDifference = CoolingLoadTemperatureDifference_;
            }

            /// <summary>
            /// Constructor for surfaces with solar exposure. It sets RegardRadiation, which decides
            /// whether the surface is included in the total cooling load.
            /// </summary>
            public c_area(int ComponentIdentNr_, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_, double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_, double TemperatureUserDefinedReductionFactor_, double CoolingLoadTemperatureDifference_)
            {
                RegardRadiation = true;
                ComponentIdentNr = ComponentIdentNr_;
                InputArea_m_2 = InputArea_m_2_;
                AreaGroup = AreaGroup_;
                AverageU_Value_W_m3_K = AverageU_Value_W_m3_K_;
                AbsorptionCoefficient = AbsorptionCoefficient_;
                EmissionCoefficient = EmissionCoefficient_;
                DeviationFromNorth_grad = DeviationFromNorth_grad_;
                InclinationFromHorizontal_grad = InclinationFromHorizontal_grad_;
                ReductionFactorShading = ReductionFactorShading_;
                TemperatureUserDefinedReductionFactor = TemperatureUserDefinedReductionFactor_;
                CoolingLoadTemperatureDifference = CoolingLoadTemperatureDifference_;
            }
            /// <summary>
            /// Normalises the angles and sorts the surface into an orientation. It returns true
            /// only when a NaN angle had to be replaced, and in that case absorption is also set to
            /// zero.
            /// </summary>
            public bool calc_pre_Areas()
        {
            bool executed = false;


            if (double.IsNaN(DeviationFromNorth_grad))
            {
                DeviationFromNorth_grad = 0;
                AbsorptionCoefficient = 0;
                executed = true;
            }
            // Angles below -999 mark deactivated surfaces and are moved to 0 before the
            // orientation test.
            if (DeviationFromNorth_grad < -999)
            {
                DeviationFromNorth_grad = 0; // as -9999 is used to deactivate surfaces, such values become 0 here
            }



            if (double.IsNaN(InclinationFromHorizontal_grad))
            {
                InclinationFromHorizontal_grad = 90;
                AbsorptionCoefficient = 0;
                executed = true;
            }
            // Surfaces tilted 30 degrees or less from horizontal count as horizontal, orientation
            // 0, whatever their azimuth.
            if (InclinationFromHorizontal_grad <= 30)
            {
                Orientation = 0; // 30 can be taken over because consistent with energy IFC2.0?
            }
            else
            {
                // The azimuth is turned by 45 degrees, then the signs of sin and cos pick one of
                // four 90-degree sectors (1 to 4). Example: 0 degrees gives 45, where sin and cos
                // are both positive, so orientation 1. At the exact boundaries the >= 0 tests
                // decide, and the later tests, if true, overwrite the earlier ones.
                if (Math.Sin(0.017453292519943295*(DeviationFromNorth_grad + 45)) >= 0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0)
                {
                    Orientation = 1;
                }

                if (Math.Sin(0.017453292519943295*(DeviationFromNorth_grad + 45)) >= 0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0)
                {
                        Orientation = 2;
                    }

                if (Math.Sin(0.017453292519943295*(DeviationFromNorth_grad + 45)) < 0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) >= 0)
                {
                        Orientation = 3;
                    }

                if (Math.Sin(0.017453292519943295*(DeviationFromNorth_grad + 45)) < 0 && Math.Cos(0.017453292519943295 * (DeviationFromNorth_grad + 45)) < 0)
                {
                        Orientation = 4;
                    }
                }
            return executed;
            }
            public int ComponentIdentNr;
            public double InputArea_m_2;
            public int AreaGroup;
            public double AverageU_Value_W_m3_K;
            public int Orientation;
            public double SubtractionWindowAreas_m2 = 0;                                // ## 2653
            public bool RegardRadiation; // was "Regard_Irradiance" in former versions  -> necessary for determining whether to calc total cooling load
            public double AbsorptionCoefficient;
            public double EmissionCoefficient;
            public double DeviationFromNorth_grad;
            public double InclinationFromHorizontal_grad;
            public double ReductionFactorShading;
            public double TemperatureUserDefinedReductionFactor;
            public double SolarApertures;
            public double ViewFactorSky;
            public double AlphaSky_W_m2_K;
            public double AlphaAir_W_m2_K;
            public double CorrectionConductanceSky;
            public double CorrectionConductanceAir;
            public double MonthlyMethod_B2;
            public double MonthlyMethod_Esouth;
            public double MonthlyMethod_Enorth;
            public double MonthlyMethod_Ewest;
            public double MonthlyMethod_Eeast;
            /// <summary>
            /// Sized by CountClimateConditions, with one slot per month and per load case.
            /// </summary>
            public double[] MonthlyMethod_Result = new double[CountClimateConditions];
            public double TransmissionLosses_Monatsv_kWh_a;
            public double TransmissionLosses_kWh_a;                                         // ## 4122
            public double TransmissionLosses_Cooling_kWh_a;
            public double CoolingLoadTemperatureDifference;
            public double ComponentCoolingLoad_ManualJ_W;
        }

        [Serializable()]
        public class c_ThermalBridge
        {
            public c_ThermalBridge(double Input_Length_, int ThermalBridgeGroup_, double Input_PsiValue_)
            {
                Input_Length = Input_Length_;
                ThermalBridgeGroup = ThermalBridgeGroup_;
                Input_PsiValue = Input_PsiValue_;
            }

            public double Input_Length;
            public int ThermalBridgeGroup;
            public double Input_PsiValue;
            public double TransmissionLosses_Monatsv_kWh_a;
            public double TransmissionLosses_kWh_a;
            public double TransmissionLosses_Cooling_kWh_a;                        // ## included just for making calculations equal to passipedia
        }

        [Serializable()]
        public class c_ElectricAuxiliary
        {
            public c_ElectricAuxiliary(int ApplicationType_, int Count_, int Check_InThermalEnvelope_, double NormDemand_, int Check_PumpControlled_, double PeriodOfOperation_kh_a_)
        {
                ApplicationType = ApplicationType_;
                Count = Count_;
                Check_InThermalEnvelope = Check_InThermalEnvelope_;
                NormDemand = NormDemand_;
                Check_PumpControlled = Check_PumpControlled_;
                PeriodOfOperation_kh_a = PeriodOfOperation_kh_a_;
                ReferenceSize = 1;

                // Types 1, 2 and 201, the ventilation entries, use unit code 87. Every other type,
                // including unknown ones, uses 112.
                if (ApplicationType == 1)
                {
                    NormDemandUnit = 87;
                }
                else if (ApplicationType == 2)
                {
                    NormDemandUnit = 87;
                }
                else if (ApplicationType == 201)
                {
                    NormDemandUnit = 87;
                }
                else if (ApplicationType == 3)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 4)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 5)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 6)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 7)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 8)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 9)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 10)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 20)
                {
                    NormDemandUnit = 112;
                }
                else if (ApplicationType == 21)
                {
                    NormDemandUnit = 112;
                }
                else
                {
                    NormDemandUnit = 112;
                }
                // The label comes from the electric-auxiliary table, SystemPart 4, so it must use
                // the same type numbers.
                TypeName = c_passive.getoutputstring(4, ApplicationType);
                SourceEnergyName = "Electricity";

            }

            public int ApplicationType;
            public string TypeName;
            public int Count;
            public int Check_InThermalEnvelope;
            public double NormDemand;
            public int NormDemandUnit;
            public double PeriodOfOperation_kh_a;
            public double ReferenceSize;
            public double UtilizationFactor = 1;
            public double ElectricityDemand_kWh_a;
            public double AvailableAsInteriorHeat;
            public double UsedDuringTimePeriod_kh_a;
            public double PrimaryEnergyDemand_kWh_a;
            public double SourceEnergyFactor;
            public string SourceEnergyName;
            public double InternalHeatSource_W;
            public int Check_PumpControlled;
        }

        [Serializable()]
        public partial class c_hydronicHeating
        {
            public int Type;
            public double LenghtOfDistributionPipes_m;
            public double HeatLossCoefficientPerMeterDisPipe_W_mK;
            public double TemperatureOfTheRoomPipesDisPass_degreeC;
            public double DesignFlowTemperatureDisPipes_degreeC;
            public double DesignSystemHeatingLoadDisPipes_kW;
            public double Check_FlowTemperatureControl;
            public double DesignReturnTemperatureDisPipes_degreeC;
            public double AverageSystemLoad;
            public double AverageDisPipeTemperature_degreeC;
            public double AnnualHeatEmissionPerMeterOfPlumbing_kWh_ma;
            public double PossibleUtilizationFactorOfReleasedHeatDisPipes;
            public double AnnualLossesDisPipes_kWh_a;
        }

        }
    }
