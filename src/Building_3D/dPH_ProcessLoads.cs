/*
 * Describes one process load: a name and comment, a quantity, source energy flags, and either a
 * total annual energy use or a power rating with annual use hours. CheckData_PH decides which of
 * the two inputs is required, and SendData_PH passes the load to add_processloads with the number
 * it gets from the list. In SendData_PH the total energy use wins over power and hours when both
 * are filled in. CreateOutput prints a table with the getAllNum fields.
 */
using RS_Output;
using BranoRia;
using passive;

namespace Building_3D
{
    public class dPH_ProcessLoads : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        public String_N Comment = new String_N("", "Comment", 200);
        /// <summary>
        /// Defaults to 1 and has no range given here; CheckData_PH requires it in both cases.
        /// </summary>
        public Int_N Quantity = new Int_N("Quantity", 1);
        public Bool_N IncludeInSourceEnergyTotal = new Bool_N("Include in source energy total", true);
        public Bool_N IncreaseSourceEnergyAllowance = new Bool_N("Increase source energy allowance", true);
        public Bool_N InsideThermalEnvelope = new Bool_N("Inside thermal envelope", true);
        public String_NV TotalEnergyUse = new String_NV("Total energy use", UNITid.annualEnergy_kWha, "", 6, MinVal: 0, MaxVal: 1E10);
        public String_NV PowerRatingOpt = new String_NV("Power rating", UNITid.power_W, "", 6, MinVal: 0, MaxVal: 1E10);
        public String_NV AnnualUseHoursOpt = new String_NV("Annual use hours", UNITid.hour, "", 6, MinVal: 0, MaxVal: 8760);

        public dPH_ProcessLoads()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Besides the named storage set, getComments mode registers only the Comment field.
            if (NumGetObjects == Num_GetObjects.getDataPHPP || NumGetObjects == Num_GetObjects.load) base.getObjects(Name, "Name", TotalEnergyUse, "TotalEnergyUse"
                                                                                       , Quantity, "Quantity", IncludeInSourceEnergyTotal, "IncludeInSourceEnergyTotal"
                                                                                       , IncreaseSourceEnergyAllowance, "IncreaseSourceEnergyAllowance"
                                                                                       , InsideThermalEnvelope, "InsideThermalEnvelope", PowerRatingOpt, "PowerRatingOpt", AnnualUseHoursOpt, "AnnualUseHoursOpt"
                                                                                       , Comment, "Comment");
            else if (NumGetObjects == Num_GetObjects.getAllNum) base.getObjects(Name, TotalEnergyUse, Quantity, IncludeInSourceEnergyTotal, IncreaseSourceEnergyAllowance, InsideThermalEnvelope, PowerRatingOpt, AnnualUseHoursOpt, Comment);
            else if (NumGetObjects == Num_GetObjects.getComments) base.getObjects(Comment);
            else base.getObjects(Name, TotalEnergyUse, Quantity, IncludeInSourceEnergyTotal,
                         IncreaseSourceEnergyAllowance, PowerRatingOpt, AnnualUseHoursOpt, Comment,InsideThermalEnvelope);
        }

        public string To_String(int nr)
        {
            string s = SC_D.tr("Process load") + " " + nr;
            if (Name.s != "") s += ": " + Name.s;
            return s;
        }

        /// <summary>
        /// Quantity is required, plus either total energy use or both power rating and
        /// annual use hours.
        /// </summary>
        public void CheckData_PH(object CalcObject, int nr)
        {

            // Power and hours are required only when the total is not OK and both of them are OK;
            // otherwise the total is required. Example: total empty, power 100 W, hours empty, so
            // Quantity and TotalEnergyUse are checked and the missing total is reported.
            if (!TotalEnergyUse.isOK() && PowerRatingOpt.isOK() && AnnualUseHoursOpt.isOK())
                SC_ProgData.CheckObject_Calc(new object[] { Quantity, PowerRatingOpt, AnnualUseHoursOpt }, CalcObject, To_String(nr) + ",", 5);
            else
                SC_ProgData.CheckObject_Calc(new object[] { Quantity, TotalEnergyUse },CalcObject, To_String(nr) + ",", 5);
        }

        public void SendData_PH(c_passive phpp_case, int id)
        {
            // Power and hours are read through NaNifnotOK first, so empty fields are sent in that
            // form.
            double p = SC_D.NaNifnotOK(PowerRatingOpt);
            double h = SC_D.NaNifnotOK(AnnualUseHoursOpt);
            // A valid total replaces power and hours with NaN, so add_processloads never receives
            // both routes at once.
            if (TotalEnergyUse.isOK())
            {
                p = double.NaN;
                h = double.NaN;
            }

            // id is the 1-based position number from the list; the two flags are sent with ToInt
            // and InsideThermalEnvelope with BoolInt.
            phpp_case.add_processloads(id, IncludeInSourceEnergyTotal.ToInt(), IncreaseSourceEnergyAllowance.ToInt(), Quantity.Val,
                                       SC_D.NaNifnotOK(TotalEnergyUse), p, h , SC_D.BoolInt(InsideThermalEnvelope.Val));
        }

        public void CreateOutput(int inr, double Col1Width, double Col2Width)
        {
            // The heading uses "Process loads" and ", " before the name, while To_String uses
            // "Process load" and ": ".
            string s = BranoRia.SC_D.tr("Process loads") + ": " + inr;
            if (Name.s != "") s += ", " + Name.s;
            
            double[] wds = { Col1Width, Col2Width };
            Output_SmallTable Tb = SC_Output.OP.NewSmallTable(s, this, Num_GetObjects.getAllNum, wds);
            Tb.dYTop = 0.15;
        }

    }
}
