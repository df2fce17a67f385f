/*
 * Holds the user's inputs for the insulated-pipe heat loss calculator and turns them into a heat
 * loss coefficient per metre through the passive house case. getObjects names each value for XML
 * loading and saving and lists the values alone for the other modes.
 */
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Data of the calculator for the heat loss coefficient per meter of an insulated pipe; the
    /// project keeps the last data used.
    /// </summary>
    public class dPH_HeatLosspipe : C_Basic
    {
        /// <summary>
        /// The last two numbers bound each input; here the diameter defaults to 22 mm and must lie
        /// between 1 and 1000 mm.
        /// </summary>
        public String_NV NominalDiameter = new String_NV("Nominal diameter", UNITid.mm, 22.0, 6, 1.0, 1000.0);
        public String_NV InsulationThickness = new String_NV("Insulation thickness", UNITid.mm, 20.0, 6, 0.0, 1000.0);
        public String_NV ThermalConductivity = new String_NV("Thermal conductivity", UNITid.W_mK, 0.035, 6, 0.0001, 10.0);
        public Bool_N IsReflective = new Bool_N("Is reflective", false);

        public dPH_HeatLosspipe()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Both branches pass the same four values in the same order; only the XML modes pair
            // each with its element name.
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
                getObjects(NominalDiameter, "NominalDiameter", InsulationThickness, "InsulationThickness",
                    ThermalConductivity, "ThermalConductivity", IsReflective, "IsReflective");
            else
                getObjects(NominalDiameter, InsulationThickness, ThermalConductivity, IsReflective);
        }

        /// <summary>
        /// Heat loss coefficient in W/(mK), from the passive house calculation.
        /// </summary>
        public bool CalcHeatLoss_W_mK(passive.c_passive phpp_case, out double Result, out string ertext)
        {
            Result = 0;
            // If any of the three numbers is not OK, ertext describes the problem, Result stays 0,
            // and no calculation is made. The reflective flag needs no check.
            bool ok = SC_D.isOK(out ertext, NominalDiameter, InsulationThickness, ThermalConductivity);
            if (ok)
            {
                // The reflective flag goes to the calculation as an integer converted by BoolInt.
                Result = phpp_case.calc_HeatLossCoefficientPerMeterPipe(NominalDiameter.Val, InsulationThickness.Val,
                    ThermalConductivity.Val, SC_D.BoolInt(IsReflective.Val));
                // A NaN or infinite result counts as a failure, but Result still holds that value
                // when false is returned.
                ok = !double.IsNaN(Result) && !double.IsInfinity(Result);
                if (!ok) ertext = SC_D.tr("Calculation not possible");
            }
            return ok;
        }
    }
}
