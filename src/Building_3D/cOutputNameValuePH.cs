/*
 * Wraps one read-only output entry whose value is fetched when needed. With id 0 it reads a double
 * result from the variant for the chosen result and form, shows it formatted, and blanks it when
 * the result is NaN. With id 1 it binds to one of two infiltration inputs of a building part,
 * chosen by a flag. isOK refreshes the binding before it checks.
 */
using BranoRia;

namespace Building_3D
{
    public class cOutputNameValuePH : cBaseDataDyn
    {
        public enumPHres eres;
        public enum_SF esf;
        public dVariant_PH pVarPH;
        dBuildingPart_PH dbt;

        public cOutputNameValuePH(C_BaseData_N bd,dVariant_PH pVarPH,enumPHres eres,enum_SF esf)
        {
            this.eres = eres; this.esf = esf;
            this.pVarPH = pVarPH;
            this.set_BaseDataN(bd);
            this.ReadOnly = true;
        }
        public cOutputNameValuePH(dBuildingPart_PH dbt,int id)
        {
            this.dbt = dbt;
            this.id = id;
        }



        public override void getActData()
        {
            // The variant constructor does not set id, so whether this branch runs depends on the
            // id the base class holds by default.
            if (id == 0)
            {
                double d = (double)pVarPH.getOutputPH(typeof(double), eres, esf, 0);
                if (double.IsNaN(d)) ((String_NV)cbn).s = "";
                else ((String_NV)cbn).setValue_SI(d,SC_D.getStringFormat( esf));
            }
            else if (id == 1)
            {
                // A DefInfiltration value of 1 selects n50, and any other value selects the
                // envelope airtightness coefficient, so the entry follows the active input.
                if (dbt.DefInfiltration.Val == 1)
                    set_BaseDataN(dbt.n50);
                else
                    set_BaseDataN(dbt.EnvelopeAirtightnessCoefficient);
            }
        }
      

        public override bool isOK()
        {
            // isOK calls getActData first so that it checks the current binding. For id 1 it
            // returns the verdict of the bound item, and otherwise it returns true.
            getActData();
            if (id == 1 && cbn != null)
                return cbn.isOK();
            else
                return true;
        }

    }
}
