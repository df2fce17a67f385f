// 必要に応じて追加してください


using System.Windows.Forms;

namespace passive
{
    public partial class c_passive
    {

        /// <summary>
        /// Returns the annual final energy for hot water in kWh/a by adding every generator type's
        /// DHW share. Per-m² contributions from simple heat pumps, electric heaters and
        /// user-defined devices are multiplied by TreatedFloorArea_m2, while the other terms are
        /// already annual totals. The simple heat pump term reads DHWproduction, which
        /// calc_PE_value writes, so that term reflects the most recent calc_PE_value run.
        /// </summary>
        double finalEnergyDemandDHW_calc_kWh_a()
        {
            double e = 0;

            e = BoilerFinalEnergyDemandDHW_kWh_a;

            // District heat enters as its effective DHW demand scaled by the heat transfer
            // station's utilisation factor, not as a separately computed final energy.
            e = e + EffectiveDHWDemand_DistrictHeat_kWh *
                UtilisationFactorOfHeatTransferStation;

            // 簡易型
            for (int i = 0; i < this.SimpleHeatPump.Count; i++)
            {
                // DHWproduction is per m² of treated floor area. For example, 5 kWh/m²a on 120 m²
                // adds 600 kWh/a.
                e = e + this.SimpleHeatPump[i].DHWproduction * TreatedFloorArea_m2;
            }

            // The heat pump combination and compact unit terms include laundry and dishwasher hot
            // water, as their names show.
            e = e + FinalEnergyDemandDHW_HPcombination_withWashAndDish_kWh_a;

            e = e + FinalEnergyDemandDHW_CompactUnit_withWashAndDish_kWh_a;

            if (this.ElectricHeating.Count > 0)
            {
                for (int i = 0; i < this.ElectricHeating.Count; i++)
                {
                    // An electric heater adds DHW energy only when its CoveredFractionDHW is above
                    // zero, even if its per-m² DHW values are non-zero.
                    if (this.ElectricHeating[i].CoveredFractionDHW > 0)
                    {
                        // Post-heating for laundry and dishwashers and direct-electric DHW
                        // production are added together and then scaled to the whole floor area.
                        e = e + (this.ElectricHeating[i].ElectricPostheatingDHWLaundryandDish_kWh_m2a +
                            this.ElectricHeating[i].DirectElectric_DHWProduction_WithoutLaundryandDish_kWh_m2a) * TreatedFloorArea_m2;
                    }
                }
            }

            if (this.UserDefinedDevice.Count > 0)
            {
                for (int i = 0; i < this.UserDefinedDevice.Count; i++)
                {
                    // Unlike electric heaters, user-defined devices are added with no check on
                    // their DHW covered fraction.
                    e = e + this.UserDefinedDevice[i].AnnualEnergyDemand_DHW_kWh_m2a * TreatedFloorArea_m2;
                }
            }

            // The solar contribution to useful heat is added to the total rather than subtracted
            // from it.
            e = e + SolarContributionToUsefullHeat_kWh_a;



            // With no generators and all inputs zero, the result is 0.
            return e;

        }

        // パッシブ計算本体
        void calc_PE_value()
        {
            //暖房負荷と配管熱損失
            SpaceHeatingDemandInclusiveDistribution_kWh_m2a = SpecificHeatingDemand_kWh_m2a + SpecificLossesDisPipes_kWh_m2a;

     
            //　電気ヒータによる負荷計算 
            if (ElectricHeating.Count > 0)//電気ヒータが存在するなら
            {
                // Direct electric heating is counted with a performance ratio of 1, so its part
                // performance equals its covered fraction. For example, 0.2 of heating gives 0.2.
                for (int i = 0; i < ElectricHeating.Count; i++)
                {
                    ElectricHeating[i].PartPerformance_Heating_Electricity = ElectricHeating[i].CoveredFractionHeating * 1; //暖房の部分性能   
                    ElectricHeating[i].PartPerformance_DHW_Electricity = ElectricHeating[i].CoveredFractionDHW * 1; //給湯の部分性能     
                }
            }

            if (UserDefinedDevice.Count > 0)
            {
                for (int i = 0; i < UserDefinedDevice.Count; i++)
                {
                    // A user-defined device's part performance is its covered fraction times its
                    // own performance ratio. For example, 0.3 × 1.1 gives 0.33.
                    UserDefinedDevice[i].PartPerformance_Heating_Other =
                        UserDefinedDevice[i].CoveredFractionHeating
                        * UserDefinedDevice[i].PerformanceRatioOfHeatGenerator_Other; //暖房の部分性能    

                    UserDefinedDevice[i].PartPerformance_DHW_Other =
                        UserDefinedDevice[i].CoveredFractionDHW
                        * UserDefinedDevice[i].PerformanceRatioOfHeatGenerator_Other; //給湯の部分性能  
                }
            }



            // A NaN cooling primary energy factor falls back to the electricity-mix value. This
            // must happen before the cooling loop below, which multiplies by it.
            if (double.IsNaN(PrimaryEnergyFactor_Cooling_kWh_kWh))
            {
                PrimaryEnergyFactor_Cooling_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
            }

            // Same NaN fallback for the cooling CO2 factor, which is also needed by the loop.
            if (double.IsNaN(CO2_Emissionsfactor_Cooling_g_kWh))
            {
                CO2_Emissionsfactor_Cooling_g_kWh = CO2EmissionsFactor_g_kWh.Electric_Mix;
            }


            // The totals are reset because the loop adds into them with +=. Without the reset, a
            // second run of calc_PE_value would stack on the first.
            FinalEnergy_Cooling_kWh_m2a = 0.0;
            PE_Cooling_kWh_m2a = 0.0;
            CO2_Equivalent_Cooling_kg_m2a = 0.0;
            AnnualCoolingCOP = 0;//　初期化

            // Counts only units whose COP is usable, so the average below skips units with a zero
            // or NaN COP.
            int AnnualCoolingUnitCount = 0;
            for (int i = 0; i < CoolingUnits.Count; i++)
            {
                // In this mode each unit's final cooling energy is taken as already set, and only
                // its primary energy and CO2 are derived from it.
                if (Choice_2015_CoolingCalc)
                {
                    CoolingUnits[i].PrimaryEnergyDemandSpaceCooling_kWh_m2a
                    = (CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a *
                    PrimaryEnergyFactor_Cooling_kWh_kWh);
                    CoolingUnits[i].SourceEnergyName = "Electricity";

                    CoolingUnits[i].CO2_Equivalent_Cooling_kg_m2a
                    = CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a * CO2_Emissionsfactor_Cooling_g_kWh;
                }
                else
                {
                    //　年間ＣＯＰがセットされていて、算定に使えるかどうかを
                    if (CoolingUnits[i].AnnualCoolingCOP != 0 &&
                        !double.IsNaN(CoolingUnits[i].AnnualCoolingCOP))
                    {
                        // The sum is averaged after the loop, over the units counted here.
                        AnnualCoolingCOP += CoolingUnits[i].AnnualCoolingCOP;
                        AnnualCoolingUnitCount++;
                    }
                    // Final energy is the unit's covered fraction of total sensible plus latent
                    // cooling demand, divided by its annual COP. For example, 1.0 × (10 + 5) / 3
                    // gives 5 kWh/m²a.
                    CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a =
                        (CoolingUnits[i].CoveredFractionCooling *
                    (UsefullCoolingDemand_System_sensibel_kWh_m2a
                    + UsefullCoolingDemand_System_latent_kWh_m2a)
                    / CoolingUnits[i].AnnualCoolingCOP);
                    //　　　年間COPにNAN 0が入っていると0を代入し計算できないようにする
                    if (CoolingUnits[i].AnnualCoolingCOP == 0 ||
                        double.IsNaN(CoolingUnits[i].AnnualCoolingCOP))
                    {
                        // A zero COP gives Infinity, or NaN when the demand is also zero. Setting
                        // the value to 0 keeps that result out of the primary energy and CO2
                        // below.
                        CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a = 0;
                    }

                    CoolingUnits[i].PrimaryEnergyDemandSpaceCooling_kWh_m2a
                    = (CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a *
                    PrimaryEnergyFactor_Cooling_kWh_kWh);
                    CoolingUnits[i].SourceEnergyName = "Electricity";

                    CoolingUnits[i].CO2_Equivalent_Cooling_kg_m2a
                    = CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a * CO2_Emissionsfactor_Cooling_g_kWh;
                }


               
                // NaN can still come through from inputs such as a NaN covered fraction or demand.
                // It is cleared before the totals so one bad unit does not turn every total into
                // NaN.
                if (double.IsNaN(CoolingUnits[i].PrimaryEnergyDemandSpaceCooling_kWh_m2a))
                {　//　0を入力されている場合
                    CoolingUnits[i].PrimaryEnergyDemandSpaceCooling_kWh_m2a = 0;
                }
                if (double.IsNaN(CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a))
                {　//　0を入力されている場合
                    CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a = 0;
                }

                // Per-m² totals over all cooling units, in both calculation modes.
                FinalEnergy_Cooling_kWh_m2a += CoolingUnits[i].FinalEnergyDemandSpaceCooling_kWh_m2a;
                PE_Cooling_kWh_m2a += CoolingUnits[i].PrimaryEnergyDemandSpaceCooling_kWh_m2a;

                CO2_Equivalent_Cooling_kg_m2a += CoolingUnits[i].CO2_Equivalent_Cooling_kg_m2a;
            }

            // Averages only the valid COPs. For example, units with COP 3 and 4 plus one with COP
            // 0 give (3 + 4) / 2 = 3.5.
            if (AnnualCoolingCOP != 0 && AnnualCoolingUnitCount > 0)
            {
                AnnualCoolingCOP /= AnnualCoolingUnitCount;
            }


            // Converts the per-m² total to an annual figure. NaN, for example from a NaN floor
            // area, is reported as 0.
            FinalEnergySpaceCooling_kWh_a = FinalEnergy_Cooling_kWh_m2a * TreatedFloorArea_m2;
            if (double.IsNaN(FinalEnergySpaceCooling_kWh_a))
            {//　0を入力されている場合
                FinalEnergySpaceCooling_kWh_a = 0;
            }

            // Same conversion and NaN handling for primary (source) energy.
            SourceEnergySpaceCooling_kWh_a = PE_Cooling_kWh_m2a * TreatedFloorArea_m2;
            if (double.IsNaN(SourceEnergySpaceCooling_kWh_a))
            {//　0を入力されている場合
                SourceEnergySpaceCooling_kWh_a = 0;
            }




            // Builds the monthly DHW demand per m² that calc_AverageAnnualCOP reads in the heat
            // pump loop below, so this loop must run first.
            for (int i = 0; i < 12; i++)
            {
                // Clears the monthly rated COP array for the class before the heat pumps are
                // processed.
                MonthlyRatedHeatPumpCOP[i] = 0;

                // This is the default monthly share: an even twelfth of the annual value. It is
                // divided by floor area, like the branch below, so both paths give per-m²
                // results.
                SpecificHotWaterDemand_Monhtly_kWh_m2[i] = FinalEnergyDemandDHW_kWh_a / 12 / this.TreatedFloorArea_m2;

                // Only the first hot water piping design entry is consulted.
                if (hotWaterPipingDesign.Count > 0)
                {
                    if (this.hotWaterPipingDesign[0].Choice_HotWaterPipingCalculationMethod !=
                        e_Choice_HotWaterPipingCalculationMethod.SimplifiedIndividualPipes)
                    {
                        if (this.Choice_BuildingType != 2)
                        {
                            // When the piping method is not SimplifiedIndividualPipes and the
                            // building type is not 2, each month gets its share of daily gallons
                            // instead of an even twelfth. For example, 1200 kWh/a × 0.1 / 100 m²
                            // gives 1.2 kWh/m² for that month.
                            this.SpecificHotWaterDemand_Monhtly_kWh_m2[i] = FinalEnergyDemandDHW_kWh_a
                                * (this.hotWaterPipingDesign[0].MonthlyHotWaterGallons_Day[i] /
                                         this.hotWaterPipingDesign[0].MonthlyHotWaterGallons_Day_Total) / this.TreatedFloorArea_m2;
                        }
                    }
                }
            }
                //簡易型ヒートポンプ計算
                for (int i = 0; i < this.SimpleHeatPump.Count; i++)
            {
                //　これで月の運転効率（ＣＯＰ）を取得
                SimpleHeatPump[i].calc_AverageAnnualCOP(
                    AmbientTemperature_degreeC,
                    SpecificThermalHeatDemand_Monthly_kWh_m2,
                    SpecificHotWaterDemand_Monhtly_kWh_m2,
                    HeatingMonthsPerYear);

                if (this.SimpleHeatPump[i].TypeCOPcalculation == 2)
                {
                    for (int j = 0; j < 12; j++)
                    {
                    }
                }
                else
                {
                    {
                        for (int j = 0; j < 12; j++)
                        {
                            // For any COP calculation type other than 2, every month's heating and
                            // DHW COP is set to the reciprocal of the total system performance
                            // ratio. For example, a ratio of 0.4 gives a COP of 2.5.
                            SimpleHeatPump[i].MonthlyRatedCOP_Heating[j] = 1 /
                                SimpleHeatPump[i].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
                            SimpleHeatPump[i].MonthlyRatedCOP_DHW[j] = 1 /
                                SimpleHeatPump[i].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
                        }
                    }
                }


                // For type 3 with a positive HPWH energy factor, the winter DHW values are copied
                // into the class fields. With several such pumps, the last one in the list wins.
                if (this.SimpleHeatPump[i].TypeCOPcalculation == 3)
                {
                    if (this.SimpleHeatPump[i].HPWH_EF > 0) //if HPWHの効率がセットされているなら、
                    {
                        HPWH_DHWEFwinter = this.SimpleHeatPump[i].DHW_EH_winter;
                        HPWH_De_ratedEFwinter = this.SimpleHeatPump[i].De_rated_EF_rating;
                    }
                }
            }


            // Heat pump totals are reset before they are summed, for the same reason as the
            // cooling totals.
            if (SimpleHeatPump.Count > 0)//　簡易型ヒートポンプが存在するなら。
            {
                FinalEnergy_HeatPump_kWh_m2a = 0;
                PE_HeatPump_kWh_m2a = 0;
                CO2_Equivalent_HeatPump_kg_m2a = 0;
                for (int i = 0; i < this.SimpleHeatPump.Count; i++)
                {
                    // NaN primary energy and CO2 factors on each pump fall back to the
                    // electricity-mix values before the products below use them.
                    if (double.IsNaN(SimpleHeatPump[i].PrimaryEnergyFactor_HeatPump_kWh_kWh))
                    {
                        SimpleHeatPump[i].PrimaryEnergyFactor_HeatPump_kWh_kWh = PrimaryEnergyFactor_kWh_kWh.Electric_Mix;
                    }
                    if (double.IsNaN(SimpleHeatPump[i].CO2_Emissionsfactor_HeatPump_g_kWh))
                    {
                        SimpleHeatPump[i].CO2_Emissionsfactor_HeatPump_g_kWh = CO2EmissionsFactor_g_kWh.Electric_Mix;
                    }
                    // The boundary performance is the reciprocal of the annual COP. For example, a
                    // COP of 3 gives 0.333. A COP of 0 falls back to 1, which treats the pump like
                    // direct electric heating and avoids dividing by zero.
                    if (SimpleHeatPump[i].AnnualCoefficientOfPerformance_HeatPump != 0)
                    {
                        SimpleHeatPump[i].BoundaryPerformance_Heating_HeatPump = (1 / SimpleHeatPump[i].AnnualCoefficientOfPerformance_HeatPump);
                        SimpleHeatPump[i].BoundaryPerformance_DHW_HeatPump = (1 / SimpleHeatPump[i].AnnualCoefficientOfPerformance_HeatPump);
                    }
                    else
                    {
                        SimpleHeatPump[i].BoundaryPerformance_Heating_HeatPump = 1;
                        SimpleHeatPump[i].BoundaryPerformance_DHW_HeatPump = 1;
                    }

                    // The heating part performance uses the boundary ratio derived from the annual
                    // COP. The DHW part on the next statement uses the total system performance
                    // ratio instead.
                    SimpleHeatPump[i].PartPerformance_Heating_HeatPump = (SimpleHeatPump[i].CoveredFractionHeating *
                        SimpleHeatPump[i].BoundaryPerformance_Heating_HeatPump);
                    SimpleHeatPump[i].PartPerformance_DHW_HeatPump = (SimpleHeatPump[i].CoveredFractionDHW *
                        SimpleHeatPump[i].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump);

                    // The non-electric share of laundry and dishwasher DHW is scaled by this
                    // pump's DHW part performance and then subtracted from its electricity demand.
                    SimpleHeatPump[i].NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a =
                        NonRenewableNonElectricDHW_LaundryAndDish * SimpleHeatPump[i].PartPerformance_DHW_HeatPump;
                    // Electricity equals heating fraction × (space heating including distribution
                    // − solar heating share) plus DHW fraction × (DHW system demand − solar DHW
                    // share), all times the system ratio, minus the non-electric part. For
                    // example, (1 × (20 − 2) + 0.5 × (30 − 10)) × 0.35 − 1 gives 8.8.
                    SimpleHeatPump[i].ElectricityDemand_HeatPump_withoutLaundryDish_kWh_m2a =
                        (SimpleHeatPump[i].CoveredFractionHeating * (SpaceHeatingDemandInclusiveDistribution_kWh_m2a -
                        SpecificSolarContributionToUsefullHeatHeating_kWh_m2a) + (TotalSpecificHeatDemandOfDHWSystem_kWh_m2a -
                        SpecificSolarContributionToUsefullHeat_kWh_m2a) * SimpleHeatPump[i].CoveredFractionDHW) *
                        SimpleHeatPump[i].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump - SimpleHeatPump[i].NonElectricDemand_HeatPump_DHWandLaundryDish_kWh_m2a;
           //     　　　　　　電気：暖房＋(給湯－太陽光貢献分)｜－｜給湯での液化石油ガス等の使用

                    //ここに各値を出力。
                    SimpleHeatPump[i].DHWproduction = (TotalSpecificHeatDemandOfDHWSystem_kWh_m2a - SpecificSolarContributionToUsefullHeat_kWh_m2a) * SimpleHeatPump[i].CoveredFractionDHW *　SimpleHeatPump[i].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
                    // The heating output follows the heating half of the formula above. It is
                    // clamped to 0 below when solar gains exceed the heating demand.
                    SimpleHeatPump[i].Heating = SimpleHeatPump[i].CoveredFractionHeating * (SpaceHeatingDemandInclusiveDistribution_kWh_m2a - SpecificSolarContributionToUsefullHeatHeating_kWh_m2a) * SimpleHeatPump[i].TotalSystemPerformanceRatioOfHeatGenerator_HeatPump;
                    //　暖房で-が発生するときは太陽熱が過剰になる場合としているので０にする
                    if (SimpleHeatPump[i].Heating < 0) SimpleHeatPump[i].Heating = 0;

                    // The pump's final energy is its DHW production plus heating. Only the heating
                    // part is clamped at zero. Because DHWproduction is written above,
                    // finalEnergyDemandDHW_calc_kWh_a must be called after this method to see
                    // current values.
                    SimpleHeatPump[i].FinalEnergy_HeatPump_kWh_m2a = SimpleHeatPump[i].DHWproduction + SimpleHeatPump[i].Heating;
                    // A NaN sum is reset to 0 before the primary energy and CO2 products are
                    // formed from it.
                    if (double.IsNaN(SimpleHeatPump[i].FinalEnergy_HeatPump_kWh_m2a))
                    {//　0を入力されている場合
                        SimpleHeatPump[i].FinalEnergy_HeatPump_kWh_m2a = 0;
                    }
                    // Primary energy and CO2 are the pump's final energy times that pump's own
                    // factors, which may differ between pumps.
                    SimpleHeatPump[i].PE_HeatPump_kWh_m2a = SimpleHeatPump[i].FinalEnergy_HeatPump_kWh_m2a * SimpleHeatPump[i].PrimaryEnergyFactor_HeatPump_kWh_kWh;
                    SimpleHeatPump[i].CO2_Equivalent_HeatPump_kg_m2a = SimpleHeatPump[i].FinalEnergy_HeatPump_kWh_m2a * SimpleHeatPump[i].CO2_Emissionsfactor_HeatPump_g_kWh;

                    // Adds each pump into the class-level per-m² totals that were reset before the
                    // loop.
                    FinalEnergy_HeatPump_kWh_m2a = FinalEnergy_HeatPump_kWh_m2a + SimpleHeatPump[i].FinalEnergy_HeatPump_kWh_m2a;
                    PE_HeatPump_kWh_m2a = PE_HeatPump_kWh_m2a + SimpleHeatPump[i].PE_HeatPump_kWh_m2a;
                    CO2_Equivalent_HeatPump_kg_m2a = CO2_Equivalent_HeatPump_kg_m2a + SimpleHeatPump[i].CO2_Equivalent_HeatPump_kg_m2a;
                }
            }

            else
            {
                // With no simple heat pumps, the totals are zeroed so values from a previous run
                // do not remain.
                FinalEnergy_HeatPump_kWh_m2a = 0;
                PE_HeatPump_kWh_m2a = 0;
                CO2_Equivalent_HeatPump_kg_m2a = 0;
            }


            //コンパクト型計算
            if ((CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit + CoveredFractionOfDHWDemand_CompactHeatPumpUnit)
                > 0)//コンパクト型があるなら
            {
                // calc_compactunit runs first. The annual compact unit totals it is followed by
                // are then divided by floor area to give per-m² figures.
                this.calc_compactunit();

                this.FinalEnergy_CompactUnit_kWh_m2a = this.FinalEnergyDemandHeatGeneration_CompactUnit_withWashAndDish_kWh_a /
                    this.TreatedFloorArea_m2;
                this.PE_CompactUnit_kWh_m2a = this.AnnualPrimaryEnergyDemand_CompactUnit_withWashAndDish_kWh_a /
                    this.TreatedFloorArea_m2;
                this.CO2_Equivalent_CompactUnit_kg_m2a = this.AnnualCO2EquivalentEmissions_CompactUnit_withWashAndDish_kg_a /
                    this.TreatedFloorArea_m2;

                // Part performance is the covered fraction divided by the average performance
                // factor. For example, 0.5 / 2.5 gives 0.2.
                this.PartPerformance_Heating_CompactUnit = this.CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit *
                    1 / this.AveragePerformanceFactor_HP_Heating_CompactUnit1;

                this.PartPerformance_DHW_CompactUnit = this.CoveredFractionOfDHWDemand_CompactHeatPumpUnit * 1 /
                    this.AveragePerformanceFactor_HP_DHW_CompactUnit1;


            }
            else
            {
                // With both compact unit fractions summing to zero or less, all its outputs are
                // zeroed so TotalPerformanceHeating and TotalPerformanceDHW do not pick up earlier
                // values.
                FinalEnergy_CompactUnit_kWh_m2a = 0;
                PE_CompactUnit_kWh_m2a = 0;
                CO2_Equivalent_CompactUnit_kg_m2a = 0;
                PartPerformance_Heating_CompactUnit = 0;
                PartPerformance_DHW_CompactUnit = 0;
            }


            //ヒートポンプ併用(エアコン＋ＦＧ）計算
            if ((CovererdFractionOfSpaceHeatingDemand_Combination + CoveredFractionOfDHWDemand_Combination) > 0)
                //ヒートポンプ併用(エアコン＋ＦＧ）があるなら
            {
                // Same pattern as the compact unit: calc_HPcombination runs first, then its annual
                // figures are converted to per m².
                this.calc_HPcombination();

                FinalEnergy_Combination_kWh_m2a = this.FinalEnergyDemandHeatGeneration_HPcombination_withWashAndDish_kWh_a /
                    this.TreatedFloorArea_m2;
                PE_Combination_kWh_m2a = this.AnnualPrimaryEnergyDemand_HPcombination_withWashAndDish_kWh_a /
                    this.TreatedFloorArea_m2;
                CO2_Equivalent_Combination_kg_m2a = this.AnnualCO2EquivalentEmissions_HPcombination_withWashAndDish_kg_a /
                    this.TreatedFloorArea_m2;

                // Part performance is the fraction divided by the average performance factor. For
                // example, 0.4 / 2 gives 0.2.
                this.PartPerformance_Heating_Combination = this.CovererdFractionOfSpaceHeatingDemand_Combination * 1 /
                    this.AveragePerformanceFactor_HP_Heating_HPcombination;

                this.PartPerformance_DHW_Combination = this.CoveredFractionOfDHWDemand_Combination * 1 /
                    this.AveragePerformanceFactor_HP_DHW_HPcombination;
            }
            else
            {
                // Zeroed when the combination covers no demand, so the totals below stay correct.
                FinalEnergy_Combination_kWh_m2a = 0;
                PE_Combination_kWh_m2a = 0;
                CO2_Equivalent_Combination_kg_m2a = 0;
                PartPerformance_Heating_Combination = 0;
                PartPerformance_DHW_Combination = 0;
            }


            //ボイラ使用時
            if ((CovererdFractionOfSpaceHeatingDemand_Boiler + CoveredFractionOfDHWDemand_Boiler) > 0)
            {
                // calc_boiler runs before its annual totals are read and divided by floor area.
                this.calc_boiler();

                this.FinalEnergy_Boiler_kWh_m2a = this.BoilerTotalFinalEnergyDemand_kWh_a / this.TreatedFloorArea_m2;
                this.PE_Boiler_kWh_m2a = this.AnnualPrimaryEnergyDemand_Boiler_kWh_a / this.TreatedFloorArea_m2;
                this.CO2_Equivalent_Boiler_kg_m2a = this.AnnualCO2EquivalentEmissions_Boiler_kg_a / this.TreatedFloorArea_m2;

                // Unlike the heat pumps, the boiler multiplies its fraction by its performance
                // ratio. For example, 0.6 × 1.1 gives 0.66.
                this.PartPerformance_Heating_Boiler = this.CovererdFractionOfSpaceHeatingDemand_Boiler *
                    this.BoundaryPerformanceRatioOfHeatGenerator;
                this.PartPerformance_DHW_Boiler = this.CoveredFractionOfDHWDemand_Boiler *
                    this.BoundaryPerformanceRatioOfHeatGenerator;


            }
            else
            {
                FinalEnergy_Boiler_kWh_m2a = 0;
                PE_Boiler_kWh_m2a = 0;
                CO2_Equivalent_Boiler_kg_m2a = 0;
                PartPerformance_Heating_Boiler = 0;
                PartPerformance_DHW_Boiler = 0;
            }

            //団地熱供給
            if ((CovererdFractionOfSpaceHeatingDemand_DistrictHeat + CoveredFractionOfDHWDemand_DistrictHeat) > 0)
            {
                // calc_districtheating runs before its annual results are converted to per m².
                this.calc_districtheating();
                FinalEnergy_DistrictHeat_kWh_m2a = FinalEnergyDemandHeatGeneration_DistrictHeat_kWh_a / TreatedFloorArea_m2;
                PE_DistrictHeat_kWh_m2a = AnnualPrimaryEnergyDemand_DistrictHeat_kWh_a / TreatedFloorArea_m2;
                CO2_Equivalent_DistrictHeat_kg_m2a = AnnualCO2EquivalentEmissions_DistrictHeat_kg_a / TreatedFloorArea_m2;

                // District heat part performance is the covered fraction times the heat transfer
                // station's utilisation factor.
                this.PartPerformance_Heating_DistrictHeat = this.CovererdFractionOfSpaceHeatingDemand_DistrictHeat *
                    this.UtilisationFactorOfHeatTransferStation;
                this.PartPerformance_DHW_DistrictHeat = this.CoveredFractionOfDHWDemand_DistrictHeat *
                    this.UtilisationFactorOfHeatTransferStation;
            }
            else
            {
                FinalEnergy_DistrictHeat_kWh_m2a = 0;
                PE_DistrictHeat_kWh_m2a = 0;
                CO2_Equivalent_DistrictHeat_kg_m2a = 0;
                PartPerformance_Heating_DistrictHeat = 0;
                PartPerformance_DHW_DistrictHeat = 0;
            }



            // Adds the four central generator types. User-defined, electric and simple heat pump
            // parts are added below.
            TotalPerformanceHeating = PartPerformance_Heating_CompactUnit +
                PartPerformance_Heating_Combination +
                PartPerformance_Heating_Boiler + PartPerformance_Heating_DistrictHeat;
            TotalPerformanceDHW = PartPerformance_DHW_CompactUnit + PartPerformance_DHW_Combination + PartPerformance_DHW_Boiler + PartPerformance_DHW_DistrictHeat;


            if (UserDefinedDevice.Count > 0)
            {
                for (int i = 0; i < this.UserDefinedDevice.Count; i++)
                {
                    this.TotalPerformanceHeating += this.UserDefinedDevice[i].PartPerformance_Heating_Other;
                    this.TotalPerformanceDHW += this.UserDefinedDevice[i].PartPerformance_DHW_Other;
                }
            }

            // Electric heaters add the part performances set at the top of this method.
            if (ElectricHeating.Count > 0)
            {
                for (int i = 0; i < this.ElectricHeating.Count; i++)
                {
                    this.TotalPerformanceHeating += this.ElectricHeating[i].PartPerformance_Heating_Electricity;
                    this.TotalPerformanceDHW += this.ElectricHeating[i].PartPerformance_DHW_Electricity;
                }
            }
            if (this.SimpleHeatPump.Count > 0)
            {
                for (int i = 0; i < this.SimpleHeatPump.Count; i++)
                {
                    // A NaN pump share is skipped so it cannot turn the whole total into NaN.
                    if (!double.IsNaN(this.SimpleHeatPump[i].PartPerformance_Heating_HeatPump))
                    {
                        this.TotalPerformanceHeating += this.SimpleHeatPump[i].PartPerformance_Heating_HeatPump;
                    }

                    if (!double.IsNaN(this.SimpleHeatPump[i].PartPerformance_DHW_HeatPump))
                    {
                        this.TotalPerformanceDHW += this.SimpleHeatPump[i].PartPerformance_DHW_HeatPump;
                    }

                }
            }
            // Only the heating total is cleared of NaN and Infinity. The DHW total is left as
            // summed.
            if (double.IsNaN(TotalPerformanceHeating)) this.TotalPerformanceHeating = 0;
            if (double.IsInfinity(TotalPerformanceHeating)) this.TotalPerformanceHeating = 0;


        }
        #region 一次エネルギー（外断熱等用としてプロセス負荷追加

        /// <summary>
        /// Adds a process load with an explicit flag for whether it lies inside the thermal
        /// envelope.
        /// </summary>
        public void add_processloads(int ID_, int IncludeInSourceEnergyTotal_, int IncreaseSourceEnergyAllowance_, int Quantity_, double TotalEnergyUse_kWh_a_, double PowerRating_W_, double AnnualUseHours_h_, int InsideThermalEnvelope_)
        {
            this.processLoads.Add(
                new c_ProcessLoads(
                            ID_,
                            IncludeInSourceEnergyTotal_,
                            IncreaseSourceEnergyAllowance_,
                            Quantity_,
                            TotalEnergyUse_kWh_a_,
                            PowerRating_W_,
                            AnnualUseHours_h_,
                            InsideThermalEnvelope_
                        )

                );
        }

        /// <summary>
        /// Shorter form that passes 0 for the envelope flag, so loads added this way never count
        /// toward IHG_ProcessLoads_kWh_a, which needs a value of 1 or more.
        /// </summary>
        public void add_processloads(int ID_, int IncludeInSourceEnergyTotal_, int IncreaseSourceEnergyAllowance_, int Quantity_, double TotalEnergyUse_kWh_a_, double PowerRating_W_, double AnnualUseHours_h_)
        {
            //　室内負荷に含まれるかどうかを示すパラメータなし
            this.processLoads.Add(
                new c_ProcessLoads(
                            ID_,
                            IncludeInSourceEnergyTotal_,
                            IncreaseSourceEnergyAllowance_,
                            Quantity_,
                            TotalEnergyUse_kWh_a_,
                            PowerRating_W_,
                            AnnualUseHours_h_,
                            0
                        )

                );
        }

        /// <summary>
        /// True when at least one process load exists. The setter ignores any value assigned.
        /// </summary>
        public bool processLoadsActive { get {
                if (this.processLoads.Count > 0) {
                    return true;
                }
                return false;
            } set { } }

        /// <summary>
        /// Sums final energy of all process loads, whatever their include flag.
        /// </summary>
        public double FinalEnergy_ProcessLoads_kWh_a
        {
            get
            {
                double e = 0;
                if (this.processLoadsActive)
                {
                    for (int i = 0; i < this.processLoads.Count; i++)
                    {
                        e += this.processLoads[i].FinalEnergyDemand_kWh_a;
                    }
                }
                return e;
            }


        }
        /// <summary>
        /// Sums final energy only for loads whose IncludeInSourceEnergyTotal is exactly 1, so any
        /// other value excludes the load.
        /// </summary>
        public double SiteEnergyDemand_ProcessLoads_kWh_a
        {
            get
            {
                double e = 0;
                if (this.processLoadsActive)
                {
                    for (int i = 0; i < this.processLoads.Count; i++)
                    {
                         
                        if (this.processLoads[i].IncludeInSourceEnergyTotal == 1) {
                            e += this.processLoads[i].FinalEnergyDemand_kWh_a;
                        }
                    }
                }
                return e;
            }


        }

        /// <summary>
        /// Primary energy is counted under the same include rule as site energy.
        /// </summary>
        public double PrimaryEnergyDemand_ProcessLoads_kWh_a
        {
            get
            {
                double e = 0;
                if (this.processLoadsActive)
                {
                    for (int i = 0; i < this.processLoads.Count; i++)
                    {
                        if (this.processLoads[i].IncludeInSourceEnergyTotal == 1)
                        {
                            e += this.processLoads[i].PrimaryEnergyDemand_kWh_a;
                        }
                    }
                }
                return e;
            }


        }

        /// <summary>
        /// Divides the unfiltered annual final energy by floor area, with no guard.
        /// </summary>
        public double FinalEnergy_ProcessLoads_kWh_m2a
        {
            get
            {
                return this.FinalEnergy_ProcessLoads_kWh_a / this.TreatedFloorArea_m2;
            }
        }

        /// <summary>
        /// Returns 0 instead of dividing when the annual total is not positive or the floor area is
        /// not positive.
        /// </summary>
        public double SiteEnergyDemand_ProcessLoads_kWh_m2a
        {
            get
            {
                if (this.SiteEnergyDemand_ProcessLoads_kWh_a > 0 &&
                    this.TreatedFloorArea_m2 > 0
                    )
                {
                    return this.SiteEnergyDemand_ProcessLoads_kWh_a /
                            this.TreatedFloorArea_m2;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same guard as the site energy figure, applied to primary energy.
        /// </summary>
        public double PrimaryEnergyDemand_ProcessLoads_kWh_m2a
        {
            get
            {
                if (this.PrimaryEnergyDemand_ProcessLoads_kWh_a > 0 &&
                    this.TreatedFloorArea_m2 > 0
                    )
                {
                    return this.PrimaryEnergyDemand_ProcessLoads_kWh_a /
                            this.TreatedFloorArea_m2;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Sums primary energy of loads whose IncreaseSourceEnergyAllowance is 1, independent of
        /// whether they are included in the source energy total.
        /// </summary>
        public double PrimaryEnergyDemand_ProcessLoads_IncreaseTarget_kWh_m2a
        {
            get
            {
                double e = 0;
                if (this.processLoadsActive && this.TreatedFloorArea_m2 > 0)
                {
                    for (int i = 0; i < this.processLoads.Count; i++)
                    {
                        if (this.processLoads[i].IncreaseSourceEnergyAllowance == 1)
                        {
                            e += this.processLoads[i].PrimaryEnergyDemand_kWh_a;
                        }
                    }
                }
                return e / this.TreatedFloorArea_m2;
            }
        }

        /// <summary>
        /// Internal heat gains take the final energy of loads with InsideThermalEnvelope of 1 or
        /// more, regardless of the other two flags.
        /// </summary>
        public double IHG_ProcessLoads_kWh_a
        {
            get
            {
                double ihg = 0;
                if (this.processLoadsActive)
                {
                    for (int i = 0; i < this.processLoads.Count; i++)
                    {
                        if (this.processLoads[i].InsideThermalEnvelope >= 1)
                        {
                            ihg += this.processLoads[i].FinalEnergyDemand_kWh_a;
                        }
                    }
                }
                return ihg;
            }
        }
        #endregion

    }

}
