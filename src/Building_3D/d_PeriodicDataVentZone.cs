using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Control of the mechanical ventilation during one period of a zone (AddData of the periods
    /// of PeriodsNr.Zone_VentilationMechanical). Until data version 34 these values belonged to
    /// the zone's design conditions; they are sent with each period.
    /// </summary>
    public class d_PeriodicDataVentZone : C_Basic
    {
        /// <summary>
        /// Values of the list SC_ProgData.indexList_VentilationControl.
        /// </summary>
        public enum MechVentControl
        {
            Constant = 1, Temperature = 2, AbsoluteHumidity = 3, CO2 = 4, TemperatureMixed = 5,
            RH_Constant = 6, RH_29_TSA1to5 = 7, RH_29_TSA1to5_LatentRecovery = 8
        }

        public Int_N MechanicalVentilationControl = new Int_N("Ventilation control", 1,
            SC_ProgData.indexList_VentilationControl, null);
        public String_NV MinTempDiffMechVent = new String_NV("Minimal temperature difference",
            UNITid.TemperatureDifference, 3, 7, 1, 100);
        public String_NV MinOuterTempMixedControlVent = new String_NV("Minimal outer temperature",
            UNITid.Temperature, 0, 7, -100, 100);
        public String_NV MinAbsHumidityDiffMechVent = new String_NV("Minimal abs. humidity difference",
            UNITid.Humidity, 0.5, 7, 0.1, 100);
        public String_NV MinCO2DiffMechVent = new String_NV("Minimal CO2 difference",
            UNITid.Humidity, 0.1, 7, 0.05, 100);

        public d_PeriodicDataVentZone()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
                getObjects(MechanicalVentilationControl, "MechanicalVentilationControl",
                    MinTempDiffMechVent, "MinTemperatureDifferenceMVC",
                    MinOuterTempMixedControlVent, "MinOuterTemperatureMVC",
                    MinAbsHumidityDiffMechVent, "MinAbsHumidityDifferenceMVC",
                    MinCO2DiffMechVent, "MinCO2DifferenceMVC");
            else
                getObjects(MechanicalVentilationControl, MinTempDiffMechVent, MinOuterTempMixedControlVent,
                    MinAbsHumidityDiffMechVent, MinCO2DiffMechVent);
        }

        /// <summary>
        /// The minimal difference the chosen control works with; null for the controls without
        /// one.
        /// </summary>
        public String_NV get_pMinValueMechVent()
        {
            switch ((MechVentControl)MechanicalVentilationControl.Val)
            {
                case MechVentControl.Temperature:
                case MechVentControl.TemperatureMixed:
                    return MinTempDiffMechVent;
                case MechVentControl.AbsoluteHumidity:
                    return MinAbsHumidityDiffMechVent;
                case MechVentControl.CO2:
                    return MinCO2DiffMechVent;
                default:
                    return null;
            }
        }

        public bool OK(out string ertext)
        {
            ertext = "";
            String_NV snv = get_pMinValueMechVent();
            bool ok = snv == null || SC_D.isOK(out ertext, snv);
            if (ok && MechanicalVentilationControl.Val == (int)MechVentControl.TemperatureMixed)
                ok = SC_D.isOK(out ertext, MinOuterTempMixedControlVent);
            return ok;
        }

        /// <summary>
        /// Control, then the minimal temperature difference, minimal outer temperature, minimal
        /// absolute humidity difference and minimal CO2 difference (SI).
        /// </summary>
        public double[] getValsForDll()
        {
            return new double[] { MechanicalVentilationControl.Val, MinTempDiffMechVent.Val, MinOuterTempMixedControlVent.Val,
                MinAbsHumidityDiffMechVent.Val, MinCO2DiffMechVent.Val };
        }
    }
}
