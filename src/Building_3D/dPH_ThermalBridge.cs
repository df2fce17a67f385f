/*
 * Holds one thermal bridge's input values (name, type, optional climate, length and psi value) and
 * passes chosen subsets of them to the base class's getObjects overloads, depending on the request
 * mode. The constructor assigns hint numbers, getObjects picks the fields for each mode, and
 * CheckData_PH passes length and psi to a calculation check labelled with the bridge's position
 * number.
 */
using System;
using BranoRia;

namespace Building_3D
{
    public class dPH_ThermalBridge : BranoRia.C_Basic
    {
        /// <summary>
        /// Translated once for the type; ToString_ appends the bridge number to this label.
        /// </summary>
        private static string sThermaBridge = SC_D.tr("Thermal bridge");

        public String_N Name = new String_N("", "Name", 40);

        public Int_NV Type = new Int_NV("Type", -15, SC_ProgData.indexListPH_TypeThermalBridge);

        public Int_NV IdNr_OptionalOuterClimte = new Int_NV("Optional climate", -1,
            SC_ProgData.IndexList_OptionalClimates_InnerClimate);

        public String_NV Length = new String_NV("Length", UNITid.Distance, "", 6, 1e-10, 1e+10);

        public String_NV PSI = new String_NV("Psi-value", UNITid.not1_10, "", 7, -100, 100);


        public RS_Calculator.d_Calculator Calculator_Length = new RS_Calculator.d_Calculator();


        public dPH_ThermalBridge()
        {
            // Pairs each field with a hint number (Type 17, Length 18, PSI 19) before the
            // program-wide hint assignment runs.
            setHintNr(Type, 17, Length, 18, PSI, 19);
        
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.OverView2_1 || NumGetObjects == Num_GetObjects.OverView2_2)
            {
                base.getObjects(Name, "Name", Type, "Type", Length, "Length", PSI, "PsiValue",
                    IdNr_OptionalOuterClimte, "IdentNrOptionalClimate",
                    Calculator_Length, "Calculator_Length");
            }
            else if (NumGetObjects == Num_GetObjects.PH_Table)
            {
                base.getObjects(   Name, PSI, Length, Type);
            }
            else if (NumGetObjects == Num_GetObjects.PH_Check)
            {
                // Type is validated before it is handed on, because its value then decides whether
                // the climate field joins the check.
                Type.validate();
                base.getObjects(Type, PSI, Length);
                // The optional climate is validated and included only for types -16 and -17; for
                // the default type -15 it is left out.
                if (Type.Val == -16 || Type.Val == -17)
                {
                    IdNr_OptionalOuterClimte.validate();
                    base.getObjects(IdNr_OptionalOuterClimte);
                }
            }
            else
            {
                base.getObjects(Name, Type, Length, PSI, Calculator_Length, IdNr_OptionalOuterClimte);
            }
        }

        public string ToString_(int nr)
        {
            return sThermaBridge + " " + nr.ToString();
        }

        public void CheckData_PH(int nr, object CalcObject)
        {
            if (SC_ProgData.OKcalc)
            {
                // Runs only while OKcalc is set; for nr 3 the label prefix is the translated
                // "Thermal bridge", then " 3, ".
                SC_ProgData.CheckObject_Calc(new object[] { Length, PSI }, CalcObject, ToString_(nr) + ", ");
            }
        }
    }
}
