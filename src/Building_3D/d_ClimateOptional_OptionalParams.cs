/*
 * Holds four parameter choices for an optional climate (temperature, relative humidity, radiation
 * and rain) and a user-defined value for each. It checks every choice against the parameters
 * listed in the owning climate's OptionalParams_ and packs all eight values into slots 0–8 of a
 * double array. A choice of 99999 makes the check validate the paired user value instead of
 * looking the number up. getObjects exposes the same eight fields, adding key names and resolved
 * designations for clipboard CSV and Excel export.
 */
using BranoRia;
using RS_Output;

namespace Building_3D
{
    public class d_ClimateOptional_OptionalParams : C_Basic
    {
        /// <summary>
        /// Owning optional climate. Its Climate supplies the parameter list used for lookups and
        /// the object that errors are reported against.
        /// </summary>
        public d_Climate_Optional dco;
        public Int_N NrTemperature = new Int_N("Temperature", 0);
        public Int_N NrRH = new Int_N("Relative humidity", 6);
        public Int_N NrRadiation = new Int_N("Solar radiation", 10000);
        public Int_N NrRain = new Int_N("Rain", 20000);
        public String_NV Temperature_User = new String_NV("Temperature (user defined)", UNITid.Temperatur, 0.0, 6, -50.0, 50.0);
        public String_NV RH_User = new String_NV("Rel. humidity (user defined)", UNITid.Tropfbareflaeche_, 0.0, 6, 0.0, 1.0);
        public String_NV Radiation_User = new String_NV("Radiation (user defined)", UNITid.SpezWärmekapazität, 0.0, 6, 0.0, 1300.0);
        public String_NV Rain_User = new String_NV("Rain (user defined)", UNITid.WasserAufnahmekoeff, 0.0, 6, 0.0, 1000.0);

        public d_ClimateOptional_OptionalParams(d_Climate_Optional dco)
        {
            this.dco = dco;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Export formats get a key name for each field and, for each choice, the designation
            // text resolved from the climate's parameter list. Other targets get only the bare
            // fields.
            if (NumGetObjects == Num_GetObjects.getObjects_Clipboard_CSV || NumGetObjects == Num_GetObjects.getObjects_Excel_1_3)
            {
                base.getObjects(NrTemperature, "ChoiceTemperature", getDesignation(NrTemperature), "Temperature",
                    NrRH, "ChoiceRelativeHumidity", getDesignation(NrRH), "RelativeHumidity",
                    NrRadiation, "ChoiceRadiation", getDesignation(NrRadiation), "Radiation",
                    NrRain, "ChoiceRain", getDesignation(NrRain), "Rain",
                    Temperature_User, "ConstantTemperature", RH_User, "ConstantRelativeHumidity",
                    Radiation_User, "ConstantRadiation", Rain_User, "ConstantRain");
            }
            else
                base.getObjects(NrTemperature, NrRH, NrRadiation, NrRain,
                    Temperature_User, RH_User, Radiation_User, Rain_User);
        }

        /// <summary>
        /// Finds the display name for a chosen parameter number by scanning the climate's list for
        /// an entry whose first column equals it. The loop has no break, so the last match wins;
        /// with no match the result is an empty string.
        /// </summary>
        private string getDesignation(Int_N nr)
        {
            string s = "";
            VarListData vD = null;
            foreach (VarListData d in dco.Climate.OptionalParams_.List)
            {
                if (d.getInt(0) == nr.Val)
                    vD = d;
            }
            if (vD != null)
                s = d_Climate.getNameParam_(vD.getInt(0), vD.getDouble(2));

            return s;
        }

        /// <summary>
        /// Writes slots 0–8 of dd, which needs at least nine elements. Slot 4 is written only for
        /// temperature numbers of 50000 or more; otherwise it keeps whatever the caller put there.
        /// </summary>
        public void setDataToDLL(ref double[] dd)
        {
            // Example: 50012 gives dd[0] = 143 and dd[4] = 12. 99999 passes through as dd[0] =
            // 99999 but still sets dd[4] = 49999. 7 gives dd[0] = 7 and leaves dd[4] untouched.
            if (NrTemperature.Val >= 50000 && NrTemperature.Val != 99999)
                dd[0] = 143;
            else
                dd[0] = NrTemperature.Val;
            dd[1] = NrRH.Val;
            dd[2] = NrRadiation.Val;
            dd[3] = NrRain.Val;
            if (NrTemperature.Val >= 50000)
                dd[4] = NrTemperature.Val - 50000;
            dd[5] = Temperature_User.Val;
            dd[6] = RH_User.Val;
            dd[7] = Radiation_User.Val;
            dd[8] = Rain_User.Val;
        }

        /// <summary>
        /// Pairs Nrs[j] with sd[j], so sd needs at least as many entries as Nrs. Once a number is
        /// missing from the weather data, an error is added and all later numbers are skipped, so
        /// each call adds at most one such error.
        /// </summary>
        public void CheckNr(Int_N[] Nrs, params String_NV[] sd)
        {
            bool ok, yes;

            yes = true;
            for (int j = 0; j < Nrs.Length; j++)
            {
                if (yes)
                {
                    int nr = Nrs[j].Val;
                    // For 99999 the paired user value is validated instead of the number being
                    // looked up.
                    if (nr == 99999)
                        SC_ProgData.CheckObject_Calc(sd[j], dco.Climate, dco.getBez() + "\n", 1, 0);
                    else
                    {
                        ok = true;
                        // ok stays true only if no entry's first column equals nr.
                        foreach (VarListData vD in dco.Climate.OptionalParams_.List)
                        {
                            if (vD.getInt(0) == nr)
                                ok = false;
                        }
                        if (ok)
                        {
                            yes = false;
                            string s1 = dco.getBez();
                            string s2 = Nrs[j].Name_() + ", " + SC_D.tr("Parameter not available in weather data");
                            SC_ProgData.addErrorText(s1 + "\n" + s2, dco.Climate, 1, 0);
                        }
                    }
                }
            }
        }

        public void CheckData_WUFIplus()
        {
            // The two arrays are in the same order, so each choice is paired with its own user
            // value.
            CheckNr(new Int_N[] { NrTemperature, NrRH, NrRadiation, NrRain },
                new String_NV[] { Temperature_User, RH_User, Radiation_User, Rain_User });
        }
    }
}
