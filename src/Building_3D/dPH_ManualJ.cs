/*
 * Holds the Manual J residential cooling-load inputs for a building variant, checks them and
 * passes them to the passive calculation case, then formats the returned loads as text. Call
 * CheckData_PH or SendData_PH before getResults, because the shared ok flag they set decides
 * whether values are sent as numbers or NaN and whether results are filled or left blank.
 * SendData_PH runs the check itself before sending the five design values and every internal-load
 * row. Internal loads are rows of a list whose items pair a chosen load type with a quantity.
 */
using System.Collections.Generic;

using RS_Output;

using BranoRia;

using passive;

namespace Building_3D
{
    public class dPH_ManualJ : C_Basic
    {
        /// <summary>
        /// When false, CheckData_PH skips every check and leaves ok false, so all values are later
        /// sent as NaN and the results come back blank.
        /// </summary>
        public Bool_N IncludeIntoCalc = new Bool_N("Manual J-residential cooling load calculation", false);
        public String_NV OutDoorDesignTemperature = new String_NV("Outdoor design temperature", UNITid.temperatureDifference, "", 6, -100, 100);
        public String_NV IndoorDesignTemperature = new String_NV("Indoor design temperature (optional)", UNITid.temperatureDifference, "", 6, -100, 100);
        public String_NV OutdoorIndoorMoistureDifference = new String_NV("Outdoor - Indoor moisture difference", UNITid.temperatureIP, "", 6, 0, 100);
        public String_NV AirChangesperHour = new String_NV("Air changes per hour", UNITid.AirChangerate50, "", 6, 0, 999999);
        public String_NV AltitudeCorrectionFactor = new String_NV("Altitude correction factor", UNITid.quantity, "", 6, 0.00001, 99999);


        public List_ManualJInternaLoad ListInternalLodas = new List_ManualJInternaLoad();
        /// <summary>
        /// Error text from the most recent CheckData_PH; empty when the checkbox is off.
        /// </summary>
        public string ertext = "";
        public bool ok = false;
        /// <summary>
        /// Fifteen formatted strings after getResults, in the order passed to getResult, or fifteen
        /// empty strings when the check failed.
        /// </summary>
        public List<string> listResults = new List<string>();




        public dPH_ManualJ()
            : base()
        {
            SC_ProgData.setHintNrs(this);
        }




        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // These two modes register no fields at all.
            if (NumGetObjects == Num_GetObjects.AllNotDefault || NumGetObjects == Num_GetObjects.AllNotDefaultLoad) 
            {

            }
            else if (NumGetObjects == Num_GetObjects.ManualJradio_or_Airchange)
            {
                getObjects(
                    OutDoorDesignTemperature,
                    IndoorDesignTemperature,
                    OutdoorIndoorMoistureDifference,
                    AirChangesperHour,
                    AltitudeCorrectionFactor);
            }
            else if (NumGetObjects == Num_GetObjects.g_ManualJ_if_Checkbox)
            {
                // Same as the previous branch without the indoor temperature, which CheckData_PH
                // checks on its own with a different helper.
                getObjects(
                    OutDoorDesignTemperature,
                    OutdoorIndoorMoistureDifference,
                    AirChangesperHour,
                    AltitudeCorrectionFactor);
            }
            else if (NumGetObjects == Num_GetObjects.g_ManualJ_IndoorTemp_extra)
            {
                getObjects(
                    IndoorDesignTemperature);
            }
            else 
            {
                // The default set is the only one that also includes the checkbox and the
                // internal-load list.
                getObjects(
                    OutDoorDesignTemperature,
                    IndoorDesignTemperature,
                    OutdoorIndoorMoistureDifference,
                    AirChangesperHour,
                    AltitudeCorrectionFactor,
                    IncludeIntoCalc,
                    ListInternalLodas);
            }


        }





        /// <summary>
        /// Keeps only the building components accepted by dPH_Component.isRelevantCalc_PH, so
        /// component numbers in error messages count positions in this filtered list.
        /// </summary>
        public List_Component ctreateListComponent(d_Variant pVar)
        {
            List_Component LC = new List_Component(pVar);
            foreach (d_Component com in pVar.Building.ListComponent)
            {
                if (dPH_Component.isRelevantCalc_PH(com)) LC.Add(com);
            }
            return LC;
        }

        public bool CheckData_PH(d_Variant pVar)
        {
            ertext = "";

            ok = false;
            string sComponentArea = SC_D.tr("Component");

            if (IncludeIntoCalc.Val)
            {
                // Checks the fields selected by g_ManualJ_if_Checkbox; the indoor temperature
                // check runs only if this passes.
                ok = SC_D.isOK_cBasic_getObjects(this, Num_GetObjects.g_ManualJ_if_Checkbox, ref ertext);
                if (ok) ok = SC_D.isOK_NotEmpty_cBasic_getObjects(this, Num_GetObjects.g_ManualJ_IndoorTemp_extra, out ertext);



                if (ok)
                {

                    List_Component LC = ctreateListComponent(pVar);
                    int i = 1;

                    foreach (d_Component c in LC)
                    {
                        // After the first failing component, ok stays false and the rest are
                        // skipped, while i keeps counting so the failing component's number stays
                        // right.
                        if (ok)
                        {
                            // Transparent components need both multipliers; opaque ones need the
                            // cooling load temperature difference instead.
                            if (c.is_Transparent()) ok = SC_D.isOK(out ertext, c.PH_Component.HeatTransferMultiplier, c.PH_Component.ShadeLineMultiplier);
                            else ok = SC_D.isOK(out ertext, c.PH_Component.CoolingLoadTemperatureDifference);

                            if (!ok)
                            {
                                // Prefixes the message with the component's position and zone
                                // name, e.g. "Component 3: ..." for the third filtered component.
                                ertext = sComponentArea + " " + i.ToString() + ": " + c.Zone_Component_Nr_Name() + "\n" + ertext;
                            }
                        }
                        i++;
                    }
                }

            }

            return ok;
        }






        /// <summary>
        /// Returns NaN unless the field itself is OK and the last CheckData_PH succeeded, so a
        /// failed check sends no stale numbers.
        /// </summary>
        double VallDll(String_NV snv)
        {
            if (snv.OK && ok) return snv.Val;
            else return double.NaN;
        }



        public void SendData_PH(d_Variant pVar, c_passive phpp_case)
        {
            // Refreshes ok, which VallDll and getResults then rely on.
            CheckData_PH(pVar);


            phpp_case.OutdoorTemperature_Cooling_degreeC = VallDll(OutDoorDesignTemperature);
            phpp_case.IndoorTemperature_Cooling_degreeC = VallDll(IndoorDesignTemperature);
            phpp_case.DesignGrains_Cooling_percent = VallDll(OutdoorIndoorMoistureDifference);
            phpp_case.Design_ACH_Cooling_1_h = VallDll(AirChangesperHour);
            phpp_case.AltitudeCorrectionFactor = VallDll(AltitudeCorrectionFactor);


            foreach (dPH_ManualJ_InternaLoads loads in ListInternalLodas)
            {
                // The stored selection is reduced by one before sending, so selection 3 goes out
                // as 2.
                phpp_case.add_MJload(loads.InternalLoads.Val-1, loads.Quantity.Val);
            }
        }



        public void getResults(c_passive phpp_case)
        {
            listResults.Clear();
            if (ok)
            {
                // Fifteen values: indices 0 to 11 are powers, 12 a temperature difference, 13 an
                // air change rate and 14 a length; positions 6 and 7 are always 0.
                getResult(

                    phpp_case.SumComponentCoolingLoad_ManualJ_W,
                    phpp_case.SumFenestration_CoolingLoad_W,
                    phpp_case.Ventilation_Sensible_CoolingLoad_W,
                    phpp_case.Internal_Sensible_CoolingLoad_W,
                    phpp_case.Infiltration_Sensible_CoolingLoad_W,
                    phpp_case.Sum_Sensible_CoolingLoad_W,
                    0,
                    0,
                    phpp_case.Ventilation_Latent_CoolingLoad_W,
                    phpp_case.Internal_Latent_CoolingLoad_W,
                    phpp_case.Infiltration_Latent_CoolingLoad_W,
                    phpp_case.Sum_Latent_CoolingLoad_W,
                    phpp_case.TempDiff_CoolingLoad_degreeF,
                    phpp_case.AverageAirChangeRate_1_h,
                    phpp_case.AltitudeBuildingSite_m);
            }
            else
            {
                // Keeps the list at fifteen entries so readers of listResults can index it the
                // same way in both cases.
                for (int i = 0; i < 15; i++) listResults.Add("");
            }


        }


        void getResult(params double[] dd)
        {
            UNITid u = UNITid.Scalar;
            for (int i = 0; i < dd.Length; i++)
            {
                // u keeps the last value set, so any index beyond 14 would reuse the length unit.
                if (i < 12) u = UNITid.power;
                else if (i == 12) u = UNITid.temperatureDifference;
                else if (i == 13) u = UNITid.AirChangerate50;
                else if (i == 14) u = UNITid.length;
                // "#0.#" gives at most one decimal, e.g. 1234.56 becomes "1234.6" and 0.04 becomes
                // "0".
                listResults.Add(SC_D.ConvertToIPifNecessary(dd[i], u).ToString("#0.#"));
            }
        }



    } // dPH_ManualJ








    public class dPH_ManualJ_InternaLoads : C_Basic
    {
        /// <summary>
        /// Both remaining branches register the same two fields.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.AllNotDefault || NumGetObjects == Num_GetObjects.AllNotDefaultLoad) 
            {

            }
            else if (NumGetObjects == Num_GetObjects.ShortOutput) getObjects(InternalLoads, Quantity);
            else getObjects(InternalLoads, Quantity);
        }

        /// <summary>
        /// A position in the Manual J internal-load index list, starting at 1; SendData_PH reduces
        /// it by one.
        /// </summary>
        public Int_NV InternalLoads = new Int_NV("Internal loads", 1, SC_ProgData.indexListPH_InternalLoadsManualJ);
        public Int_N Quantity = new Int_N("Quantity", 1);





    } // dPH_ManualJ_InternaLoads



    public class List_ManualJInternaLoad : C_BasicArrayList
    {

        public List_ManualJInternaLoad()
            : base()
        {
        }




        public override object createObject()
        {
            // Factory used by the list base class to create each new row.
            return new dPH_ManualJ_InternaLoads();
        }



    } // List_ManualJInternaLoad


} // namespace Building_3D
