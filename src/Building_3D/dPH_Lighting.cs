/*
 * Describes one lighting zone: room and window geometry, a glazing transmission choice, the
 * lighting control type, a motion detector, and optional installed power and full load hours. The
 * glazing and control choices are stored as list indices; glazing index 4 switches to a
 * user-defined transmission value. The class is used by the lighting list (type 5): CheckData_PH
 * validates the inputs, SendData_PH passes one zone to add_lightingZone, and CreateOutput prints a
 * table with the getAllNum fields.
 */
using RS_Output;
using BranoRia;
using passive;

namespace Building_3D
{
    public class dPH_Lighting : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        public Int_NV IdentNrUtilisationPattern = new Int_NV("Utilization pattern", -1, SC_ProgData.indexListPH_UtilisationPatternDynamic);
        /// <summary>
        /// Index into the glazing list, defaulting to 2; index 4 means the value typed into
        /// LightTransmissionGlazingUserDef is used instead of the list value.
        /// </summary>
        public Int_NV LightTransmissionGlazing = new Int_NV("Light transmission glazing", 2, SC_ProgData.indexListPH_LightTransmissionGlazing);
        public Int_NV LightingControll = new Int_NV("Lighting control", 1, SC_ProgData.indexListPH_LightingControll);
        public Bool_N WithinThermalEnvelope = new Bool_N("Within thermal envelope", true);
        public Bool_N MotionDetector = new Bool_N("Motion detector", false);
        public Bool_N FacadeIncludingWindows = new Bool_N("Facade including windows", true);
        public String_NV FractionOfTreatedFloorArea_ = new String_NV("Fraction of floor area", UNITid.floorAreafraction, "", 6, MinVal: 0, MaxVal: 1);
        public String_NV DeviationFromNorth_degree_ = new String_NV("Derivation from north", UNITid.rotAngle_degree, "", 6, MinVal: 0, MaxVal: 360);
        public String_NV LightTransmissionGlazingUserDef = new String_NV("Light transmission glazing", UNITid.floorAreafraction, "", 6, MinVal: 0, MaxVal: 1);
        public String_NV RoomDepth_m = new String_NV("Room depth", UNITid.length_m, "", 6, MinVal: 0.1, MaxVal: 1E10);
        public String_NV RoomWidth_m = new String_NV("Room width", UNITid.length_m, "", 6, MinVal: 0.1, MaxVal: 1E10);
        public String_NV RoomHeight_m = new String_NV("Room height", UNITid.length_m, "", 6, MinVal: 0.8, MaxVal: 1E10);
        public String_NV LintelHeigh_m = new String_NV("Lintel height", UNITid.length_m, "", 6, MinVal: 0.1, MaxVal: 1E10);
        public String_NV WindowWidth_m = new String_NV("Window width", UNITid.length_m, "", 6, MinVal: 0.1, MaxVal: 1E10);
        public String_NV InstalledLightingPower = new String_NV("Installed lighting power*", UNITid.lightingPower_W, "", 6, MinVal: 0, MaxVal: 1E10);
        public String_NV LightingFullLoadHours = new String_NV("Lighting full load hours*", UNITid.fullLoadHours_h, "", 6, MinVal: 0, MaxVal: 8760);

        public dPH_Lighting()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.getDataPHPP || NumGetObjects == Num_GetObjects.load)
            {
                base.getObjects(Name, "Name", IdentNrUtilisationPattern, "RoomCategory",
                    LightTransmissionGlazing, "ChoiceLightTransmissionGlazing", LightingControll, "LightingControl",
                    WithinThermalEnvelope, "WithinThermalEnvelope", MotionDetector, "MotionDetector",
                    FacadeIncludingWindows, "FacadeIncludingWindows", FractionOfTreatedFloorArea_, "FractionTreatedFloorArea", DeviationFromNorth_degree_, "DeviationFromNorth",
                    RoomDepth_m, "RoomDepth"
            , RoomWidth_m, "RoomWidth", RoomHeight_m, "RoomHeight", LintelHeigh_m, "LintelHeight", WindowWidth_m, "WindowWidth", InstalledLightingPower, "InstalledLightingPower", LightingFullLoadHours, "LightingFullLoadHours");
                // The user-defined transmission is registered only when choice 4 is selected or
                // when SC_LS.coLoad is set.
                if (LightTransmissionGlazing.Val == 4 || SC_LS.coLoad) base.getObjects(LightTransmissionGlazingUserDef, "LightTransmissionGlazing");
            }
            else if (NumGetObjects == Num_GetObjects.getAllNum)
            {
                base.getObjects(IdentNrUtilisationPattern, FractionOfTreatedFloorArea_, DeviationFromNorth_degree_,
                    LightTransmissionGlazing, RoomDepth_m, FractionOfTreatedFloorArea_, RoomWidth_m, RoomHeight_m, FacadeIncludingWindows, LintelHeigh_m, WindowWidth_m, LightingControll, MotionDetector, InstalledLightingPower, LightingFullLoadHours);
                // In the getAllNum output table the user-defined transmission appears only when
                // choice 4 is selected.
                if (LightTransmissionGlazing.Val == 4) base.getObjects(LightTransmissionGlazingUserDef);
            }
            else base.getObjects(Name, IdentNrUtilisationPattern,
                     LightTransmissionGlazing, LightingControll, WithinThermalEnvelope, MotionDetector, FacadeIncludingWindows, FractionOfTreatedFloorArea_, DeviationFromNorth_degree_, LightTransmissionGlazingUserDef,
                     RoomDepth_m, RoomWidth_m, RoomHeight_m, LintelHeigh_m, WindowWidth_m, InstalledLightingPower, LightingFullLoadHours);

        }

        /// <summary>
        /// Label used in check messages and in the lighting name list: nr 2 with Name "Hall" gives
        /// the tr text for "Lighting" followed by " 2: Hall"; an empty name leaves only the number.
        /// </summary>
        public string To_String(int nr)
        {
            string s = SC_D.tr("Lighting") + " " + nr;
            if (Name.s != "") s += ": " + Name.s;
            return s;
        }

        public void CheckData_PH(object CalcObject, int nr)
        {

            // The user-defined transmission is checked only when choice 4 is active, matching what
            // SendData_PH reads.
            if (LightTransmissionGlazing.Val == 4) SC_ProgData.CheckObject_Calc(LightTransmissionGlazingUserDef, CalcObject, 4);

            // All geometry, orientation, fraction and pattern values are required; a failure is
            // reported with the zone's To_String label.
            SC_ProgData.CheckObject_Calc(new object[] { IdentNrUtilisationPattern, FractionOfTreatedFloorArea_, DeviationFromNorth_degree_, RoomDepth_m, RoomWidth_m, RoomHeight_m, LintelHeigh_m, WindowWidth_m },CalcObject, To_String(nr) + ",", 4);
            // Installed power and full load hours are checked with the optional check; SendData_PH
            // passes them through NaNifnotOK.
            SC_ProgData.CheckObjectOptional_Calc(new object[] {InstalledLightingPower, LightingFullLoadHours}, CalcObject, To_String(nr) + ",", 4);
        }

        public void SendData_PH(c_passive phpp_case)
        {
            // The start value 1.0 is always replaced: choice 4 takes the user value, and any other
            // index reads the transmission from the glazing list data.
            double l = 1.0;
            if (LightTransmissionGlazing.Val == 4) l = LightTransmissionGlazingUserDef.Val;
            else l = SC_D.getListDatafromNr_Double(SC_ProgData.indexListPH_LightTransmissionGlazing, LightTransmissionGlazing.Val);

            // The arguments follow add_lightingZone's parameter order, with the two booleans sent
            // as integers through BoolInt.
            phpp_case.add_lightingZone(IdentNrUtilisationPattern.Val, FractionOfTreatedFloorArea_.Val, DeviationFromNorth_degree_.Val,
                                       l, SC_D.BoolInt(FacadeIncludingWindows.Val), RoomDepth_m.Val, RoomWidth_m.Val, RoomHeight_m.Val, LintelHeigh_m.Val, WindowWidth_m.Val,
                                       LightingControll.Val, SC_D.BoolInt(MotionDetector.Val), SC_D.NaNifnotOK(InstalledLightingPower), SC_D.NaNifnotOK(LightingFullLoadHours));
        }

        /// <summary>
        /// inr comes from the list's i + 1. The heading joins the name with ", " where To_String
        /// uses ": ".
        /// </summary>
        public void CreateOutput(int inr, double Col1Width, double Col2Width)
        {
            string s = BranoRia.SC_D.tr("Lighting") + ": " + inr;
            if (Name.s != "") s += ", " + Name.s;

            double[] wds = { Col1Width, Col2Width };
            Output_SmallTable Tb = SC_Output.OP.NewSmallTable(s, this, Num_GetObjects.getAllNum, wds);
            Tb.dYTop = 0.15;
        }
    }
}
