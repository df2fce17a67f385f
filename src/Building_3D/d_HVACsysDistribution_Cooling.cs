/*
 * Holds the settings for how a building's cooling is distributed: supply-air, recirculation,
 * dehumidification and panel cooling, each with an on/off flag and its numeric parameters.
 * getObjects returns a different subset of these settings for each Num_GetObjects purpose, and the
 * Excel_Output subset depends on which modes are switched on. CheckData_PH validates that subset
 * against a calculation object. SendData_PH passes the values by position to a c_passive case.
 * CreateOutput builds a summary table that grows only for the enabled supply-air and recirculation
 * modes.
 */
using RS_Output;
using passive;
using BranoRia;

namespace Building_3D
{
    public class d_HVACsysDistribution_Cooling : C_Basic
    {
        public Bool_N Check_SupplyAirCooling = new Bool_N("Cooling via ventilation air", false);
        public Bool_N Check_SupplyAirCoolingOnOff = new Bool_N("Supply air cooling with cycling operation", false);
        public Bool_N Check_RecirculationCooling = new Bool_N("Cooling via air recirculation", false);
        public Bool_N Check_RecirculatingAirOnOff = new Bool_N("Recirculating air cooling with cycling operation", false);
        public Bool_N Check_AdditionalDehumidification = new Bool_N("Dehumidification", false);
        public Bool_N Check_PanelCooling = new Bool_N("Panel cooling", false);
        public Bool_N Check_AdjustRecirculationAirVolumeFlow = new Bool_N("Controlled recirculation volume flow", false);
        public Bool_N Check_UsefullDehumidificationHeatLoss = new Bool_N("Useful dehumidification heat loss", false);

        /// <summary>
        /// The numeric settings are String_NV values with a label, a unit and an empty default
        /// text; only the recirculation air volume starts at "0".
        /// </summary>
        public String_NV MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC = new String_NV("Minimum temperature of cooling coil surface recirculation air", UNITid.celsius, "", 5, -50, 20);

        public String_NV MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC = new String_NV("Minimum temperature of cooling coil surface supply air", UNITid.celsius, "", 5, -50, 20);
        public String_NV VolumeFlowRate_RecirculatingAir_m3_h = new String_NV("Recirculation air volume", UNITid.m3_h, "0", 7,0,1e10);

        public String_NV MaxSupplyAirCoolingPower = new String_NV("Max. supply air cooling power", UNITid.kW, "", 5,-50,200);
        public String_NV SupplyAirCoolinCOP = new String_NV("Supply air cooling COP", UNITid.COP, "", 5, -50, 20);

        public String_NV MaxRecirculationAirCoolingPower = new String_NV("Max. recirculation air cooling power", UNITid.kW, "", 5, -50, 200);
        public String_NV RecirculationCoolingCOP = new String_NV("Recirculation cooling COP", UNITid.COP, "", 5, -50, 100);

        public String_NV DehumdificationCOP = new String_NV("Dehumidification COP", UNITid.COP, "", 5, -50, 20);
        public String_NV PannelCoolingCOP = new String_NV("Panel cooling COP", UNITid.COP, "", 5, -50, 20);

        public String_NV DehumidificationElEnergy = new String_NV("Dehumidification", ("Liter/kWh"), "", 10, 0.0001, 999999);

        public String_NV sEER = new String_NV("SEER", UNITid.COP, "", 10, 0.0001, 999999);
        public String_NV EER = new String_NV("EER", UNITid.COP, "", 10, 0.0001, 999999);

        public d_HVACsysDistribution_Cooling()
            : base()
        {
            // Arguments alternate between a field and its hint number. Seven flags and parameters
            // are paired here, while the power, COP, EER and SEER fields get no hint number in
            // this call.
            setHintNr(Check_SupplyAirCooling, 102, Check_SupplyAirCoolingOnOff, 103, MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC, 107,Check_RecirculationCooling,105,Check_RecirculatingAirOnOff,106, MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, 104, Check_AdditionalDehumidification,109, Check_PanelCooling, 113, VolumeFlowRate_RecirculatingAir_m3_h,108);
            // Runs after the explicit pairs, so it sees this object with those hint numbers
            // already set.
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Scales the entered value by 2134/3412 to get a COP. For example, an entry of 3.412 gives
        /// 3.412 × 2134 / 3412 = 2.134. Only .Val is read, so the value must already have been
        /// parsed.
        /// </summary>
        public static double CalcDehumdificationCOP(String_NV DehumidificationElEnergy_)
        {
            return DehumidificationElEnergy_.Val * 2134 / 3412;
        }

        /// <summary>
        /// Averages SEER and EER, then divides by 3.412. For example, SEER 12 and EER 10 give (12 +
        /// 10) / 2 / 3.412 ≈ 3.22.
        /// </summary>
        public static double CalcRecirculationCoolingCOP(String_NV sEER_,String_NV EER_)
        {
            return (sEER_.Val + EER_.Val) / 2 / 3.412;
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            switch (NumGetObjects)
            {
                // The objects and otherSteps purposes fall through to the same call. Each field is
                // paired with a key string, and this is the only branch that supplies keys.
                case Num_GetObjects.objects:
                case Num_GetObjects.otherSteps: base.getObjects(
                 Check_SupplyAirCooling, "CoolingViaVentilationAir"
                , Check_SupplyAirCoolingOnOff, "SupplyAirCoolingOnOff"
                , Check_RecirculationCooling, "CoolingViaRecirculation"
                , Check_RecirculatingAirOnOff, "RecirculatingAirOnOff"
                , Check_AdditionalDehumidification, "Dehumidification"
                , Check_PanelCooling, "PanelCooling"
                , MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC, "MinTempCoolingCoilRecirculatingAir"
                , MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, "MinTemperatureCoolingCoilSupplyAir"
                , VolumeFlowRate_RecirculatingAir_m3_h, "RecirculationAirVolume"
                , MaxSupplyAirCoolingPower, "MaxSupplyAirCoolingPower"
                , SupplyAirCoolinCOP, "SupplyAirCoolinCOP"
                , Check_AdjustRecirculationAirVolumeFlow, "ControlledRecirculationVolumeFlow"
                , MaxRecirculationAirCoolingPower, "MaxRecirculationAirCoolingPower"
                , RecirculationCoolingCOP, "RecirculationCoolingCOP"
                , Check_UsefullDehumidificationHeatLoss, "UsefullDehumidificationHeatLoss"
                , DehumdificationCOP, "DehumdificationCOP"
                , PannelCoolingCOP, "DehumdificationCOP"
                , DehumidificationElEnergy, "DehumidificationElEnergy"
                , sEER, "SEER"
                , EER, "EER"
                    );
                    break;
                // For this purpose, only the four top-level mode flags are returned.
                case Num_GetObjects.Excel_Output_Object: 
                    base.getObjects(Check_SupplyAirCooling, Check_RecirculationCooling, Check_AdditionalDehumidification, Check_PanelCooling);
                    break;
                // Returns only the parameters of the enabled modes, so disabled modes contribute
                // nothing. The flags themselves, DehumidificationElEnergy, sEER and EER are never
                // returned here.
                case Num_GetObjects.Excel_Output: 
                    // The cycling-operation flags are added before the numeric parameters, so each
                    // flag comes first for its mode in the returned order.
                    if (Check_SupplyAirCooling.Val) base.getObjects(Check_SupplyAirCoolingOnOff);
                    if (Check_RecirculationCooling.Val) base.getObjects(Check_RecirculatingAirOnOff);

                    if (Check_SupplyAirCooling.Val) base.getObjects(MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, MaxSupplyAirCoolingPower, SupplyAirCoolinCOP);
                    if (Check_RecirculationCooling.Val) base.getObjects(MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC, VolumeFlowRate_RecirculatingAir_m3_h, Check_AdjustRecirculationAirVolumeFlow, MaxRecirculationAirCoolingPower, RecirculationCoolingCOP);
                    if (Check_AdditionalDehumidification.Val) base.getObjects(Check_UsefullDehumidificationHeatLoss, DehumdificationCOP);
                    // Panel cooling adds just its COP to this output.
                    if (Check_PanelCooling.Val) base.getObjects(PannelCoolingCOP);
                    break;
                // Every other purpose gets all twenty fields without keys, whatever the flags are
                // set to.
                default: base.getObjects(Check_SupplyAirCooling, Check_SupplyAirCoolingOnOff, Check_RecirculationCooling,
                    Check_RecirculatingAirOnOff, Check_AdditionalDehumidification, Check_PanelCooling,
                    MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC,
                    MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, VolumeFlowRate_RecirculatingAir_m3_h,
                    MaxSupplyAirCoolingPower, SupplyAirCoolinCOP,
                    Check_AdjustRecirculationAirVolumeFlow, MaxRecirculationAirCoolingPower, RecirculationCoolingCOP,
                    Check_UsefullDehumidificationHeatLoss, DehumdificationCOP,
                    PannelCoolingCOP,
                    DehumidificationElEnergy,
                    sEER, EER
                    ); break;
            }
        }

        public void CheckData_PH(object CalcObject)
        {
            // Validation uses the Excel_Output subset, so which fields are checked follows the
            // current mode flags. Switching a mode off removes its parameters from the check.
            SC_ProgData.CheckObject_Calc(getObjectsArray(Num_GetObjects.Excel_Output), CalcObject, new int[] { 1, 3 });
        }

        public void SendData_PH(c_passive phpp_case)
        {
            // Arguments are positional, so the order here must match add_CoolingDistribution's
            // parameter list. The trailing markers show where each value lands. Flags are
            // converted with ToInt, and numbers are passed as .Val. DehumidificationElEnergy, sEER
            // and EER are not sent.
            phpp_case.add_CoolingDistribution(
                Check_SupplyAirCooling.ToInt()//E24
                , Check_RecirculationCooling.ToInt()//E25
                , Check_AdditionalDehumidification.ToInt()//E26
                , Check_PanelCooling.ToInt()//E27
                , Check_SupplyAirCoolingOnOff.ToInt()//E28
                , Check_RecirculatingAirOnOff.ToInt()//E29
                , MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC.Val//E30
                , MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC.Val//E31
                , VolumeFlowRate_RecirculatingAir_m3_h.Val//E32
                , MaxSupplyAirCoolingPower.Val//E33
                , SupplyAirCoolinCOP.Val//E34
                , Check_AdjustRecirculationAirVolumeFlow.ToInt()//E35
                , MaxRecirculationAirCoolingPower.Val//E36
                , RecirculationCoolingCOP.Val//E37
                , Check_UsefullDehumidificationHeatLoss.ToInt()//E38
                , DehumdificationCOP.Val//E39
                , PannelCoolingCOP.Val//E40
                );
        }


        public void CreateOutput(C_OutputPredefined OutputPredefined)
        {
            // The same two-element array is passed to the table and to every added row, so all
            // rows share one layout.
            double[] DoubleC = new double[] { 12, 5 };

            // The header table always lists the four mode flags, whether they are on or off.
            Output_SmallTable S = OutputPredefined.NewSmallTable(SC_D.tr("Cooling distribution"), new object[] { Check_SupplyAirCooling, Check_RecirculationCooling, Check_AdditionalDehumidification, Check_PanelCooling }, DoubleC);

            // The "Additional data" section appears only when supply-air or recirculation cooling
            // is on. Dehumidification and panel cooling never add detail rows.
            if (Check_SupplyAirCooling.Val ||  Check_RecirculationCooling.Val)
            {
                S.AddRow(SC_D.tr("Additional data"), 17);

                // Each enabled mode adds one row built from its cycling flag and coil temperature;
                // the recirculation row also includes the air volume.
                if (Check_SupplyAirCooling.Val) S.AddRow_AddFirstColumn(new object[] { Check_SupplyAirCoolingOnOff, MinimumTemperatureOfCoolingCoilSurface_SupplyAir_degreeC, }, DoubleC, new int[2], new int[1]);
                if (Check_RecirculationCooling.Val) S.AddRow_AddFirstColumn(new object[] { Check_RecirculatingAirOnOff, MinimumTemperatureOfCoolingCoilSurface_RecirculatingAir_degreeC,VolumeFlowRate_RecirculatingAir_m3_h, }, DoubleC, new int[2], new int[1]);
            }

            // Set after all rows are added; it is the last change made to the table.
            S.dYTop = 0.3;
        }
    }
}
