/*
 * Holds one exhaust ventilation entry with name, type, flow rate and run times, checks it, and
 * hands it to the passive calculation. That call writes the run times and daily exhaust totals
 * back into the public Out fields. ListPH_ExhaustrVent creates these entries for a list.
 */
using System;


using RS_Calculator;
using BranoRia;

namespace Building_3D
{
    public class dPH_ExhaustrVent: C_Basic
    {

        public String_N Name = new String_N("", "Name", 40);

        public Int_NV SelectionType = new Int_NV("Type", 1, SC_ProgData.indexListPH_ExhaustVent);
        public String_NV ExhaustVolumeFlowRate_m3_h = new String_NV("Exhaust volume flow rate", UNITid.volumeflowrate, "", 6, 0, 9.9999999999e10);

        public String_NV RunTimePerUse_min_NU = new String_NV("Run time per use", "min", "", 6, 0, 60);
        public String_NV RunTimePerYear_min = new String_NV("Run time per year", "min", "", 6, 0, 525600);

        /// <summary>
        /// Reset to NaN by CheckCalc and filled through out parameters by SendData_PH, so they hold
        /// NaN until data has been sent.
        /// </summary>
        public double OutRunTimePerUse;
        public double OutRunTimePerYear;
        public double OutRunTimePerDay;
        public double OutDailyExhaustTotal_m3;
        public double OutDailyExhaustRateTotal_m3;
        public dPH_ExhaustrVent()
            : base()
        {
            SC_ProgData.setHintNrs(this);
        }
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.WriteBack || NumGetObjects == Num_GetObjects.FillObjectEditor)
            {
                getObjects(Name, "Name", SelectionType, "Type", ExhaustVolumeFlowRate_m3_h, "ExhaustVolumeFlowRate");
                // RunTimePerYear is offered in the editor only for type 3, or always while
                // SC_LS.coLoad is set.
                if (SelectionType.Val == 3 || SC_LS.coLoad) getObjects(RunTimePerYear_min, "RunTimePerYear");
                return;
            }
            if (NumGetObjects == Num_GetObjects.Create_f_Loc_N)
            {
                getObjects(ExhaustVolumeFlowRate_m3_h);
                return;
            }
            if (NumGetObjects == Num_GetObjects.CreateCopy)
            {
                getObjects(Name, SelectionType, ExhaustVolumeFlowRate_m3_h, RunTimePerYear_min); //Nicht RunTimePerUse, da abhängig von Passive House Calculator pro Typ
            }
            else getObjects(Name, SelectionType, ExhaustVolumeFlowRate_m3_h, RunTimePerUse_min_NU, RunTimePerYear_min);
        }
        public void CheckCalc(object CalcObject, int index)
        {
            OutRunTimePerUse = double.NaN;
            OutRunTimePerYear = double.NaN;
            OutRunTimePerDay = double.NaN;
            OutDailyExhaustTotal_m3 = double.NaN;
            OutDailyExhaustRateTotal_m3 = double.NaN;

            SC_ProgData.CheckObject_Calc(ExhaustVolumeFlowRate_m3_h, CalcObject, 3);
            // Run time per year is an optional check only for type 3. The message label counts
            // from 1, so index 0 appears as "Air unit: 1".
            if (this.SelectionType.Val == 3)
            {
                SC_ProgData.CheckObjectOptional_Calc(new object[] { RunTimePerYear_min }, CalcObject, SC_D.tr("Air unit") + ": " + (index + 1).ToString(), 3);
            }
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            // The third argument is always NaN, and the yearly run time is NaN when its entry is
            // not OK.
            phpp_case.add_ExhaustVentilation(SelectionType.Val, ExhaustVolumeFlowRate_m3_h.Val, double.NaN, SC_D.NaNifnotOK(RunTimePerYear_min),
                        out OutRunTimePerUse, out OutRunTimePerYear, out OutRunTimePerDay, out OutDailyExhaustTotal_m3, out OutDailyExhaustRateTotal_m3);
        }
    }
    public class ListPH_ExhaustrVent : C_BasicArrayList
    {
        /// <summary>
        /// Creates empty entries for the list.
        /// </summary>
        public override Object createObject()
        { return new dPH_ExhaustrVent(); }
    }
}
