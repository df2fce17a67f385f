/*
 * Holds one office equipment entry in the same way as the other PH entries. getObjects gives
 * tagged pairs for import and export, a DataBases view trimmed by application type, and all fields
 * for any other request. CheckData_PH validates the fields the type requires, SendData_PH passes
 * every value to the passive calculation case, and CreateOutput prints the DataBases view as a
 * small table.
 */
using System;
using BranoRia;
using RS_Output;


namespace Building_3D
{
    public class dPH_OfficeEquipment : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        /// <summary>
        /// -1 is the initial pattern number. Like the other pattern fields, it is exported under
        /// the tag "RoomCategory".
        /// </summary>
        public Int_NV IdentNrUtilisationPattern = new Int_NV("Utilization pattern", -1,SC_ProgData.indexListPH_UtilisationPatternDynamic);
        public Int_NV ApplicationType_ = new Int_NV("Application type", 1, SC_ProgData.indexListPH_OfficeEquipment);
        public Int_N Quantity = new Int_N("Quantity", 1);
        public Bool_N WithinThermalEnvelope = new Bool_N("Within thermal envelope", true);
        public String_NV PowerRating = new String_NV("Power rating", UNITid.W, "", 6, 0, 99999999);
        public String_NV PowerRatingSavingMode = new String_NV("Power rating (energy saving mode)", UNITid.W, "", 6, 0.1, 1E10);
        public String_NV UtilisationHoursYear = new String_NV("Utilization hours per year", UNITid.h_a, "", 6, 0.0, 8760.0);
        public String_NV UtilisationHoursYearSavingMode = new String_NV("Duration of utilization in energy saving mode*", UNITid.h_a, "", 6, 0.0, 8760.0);

        public dPH_OfficeEquipment() : base()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.ExportDataFlags ||
                NumGetObjects == Num_GetObjects.ImportDataFlags)
                base.getObjects(Name, "Name", IdentNrUtilisationPattern, "RoomCategory", ApplicationType_, "ApplicationType",
                    Quantity, "Quantity", WithinThermalEnvelope, "WithinThermalEnvelope", PowerRating, "PowerRating",
                    PowerRatingSavingMode, "PowerRatingSavingMode", UtilisationHoursYear, "UtilizationHoursYear",
                    UtilisationHoursYearSavingMode, "UtilizationHoursYearSavingMode");
            else if (NumGetObjects == Num_GetObjects.DataBases)
            {
                // Types 6 and 7 lack a utilization pattern and a saving-mode power. The flag is
                // computed once so that both conditions below use the same rule.
                Boolean activ = ApplicationType_.Val != 6 && ApplicationType_.Val!=7;
                base.getObjects(ApplicationType_);
                if (activ)
                    base.getObjects(IdentNrUtilisationPattern);
                // Quantity, envelope flag and power rating are shown for every type.
                base.getObjects(Quantity, WithinThermalEnvelope, PowerRating);
                if (activ)
                    base.getObjects(PowerRatingSavingMode);

                // Types 3 and 4 show the saving-mode duration, and only type 3 also shows the
                // annual utilization hours.
                if (ApplicationType_.Val == 3 || ApplicationType_.Val == 4)
                    base.getObjects(UtilisationHoursYearSavingMode);
                if (ApplicationType_.Val == 3)
                    base.getObjects(UtilisationHoursYear);
            }
            else
                base.getObjects(Name, IdentNrUtilisationPattern, ApplicationType_, Quantity, WithinThermalEnvelope,
                    PowerRating, PowerRatingSavingMode, UtilisationHoursYear, UtilisationHoursYearSavingMode);
        }
        public string To_String(int nr)
        {
            string s = SC_D.tr("Office equipment") + " " + nr.ToString();
            if (Name.s != "") s += ": " + Name.s;
            return s;
        }

        public void CheckData_PH(Object CalcObject, int nr)
        {
            String s = To_String(nr) + ",";

            // Application type, quantity and power rating are checked for every type at level 2.
            SC_ProgData.CheckObject_Calc(new Object[] { ApplicationType_, Quantity, PowerRating }, CalcObject, s, 2);
            // The pattern and the saving-mode power are required under the same rule that hides
            // them for types 6 and 7.
            if (ApplicationType_.Val != 6 && ApplicationType_.Val != 7)
                SC_ProgData.CheckObject_Calc(new object[] {IdentNrUtilisationPattern,PowerRatingSavingMode}, CalcObject, s, 2);
            // Type 7 requires the annual utilization hours.
            if (ApplicationType_.Val == 7)
                SC_ProgData.CheckObject_Calc(UtilisationHoursYear, CalcObject, s, 2);
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            // Unlike the other values, the saving-mode duration is passed through SC_D.NaNifnotOK
            // rather than as its raw Val.
            phpp_case.add_officeEquipment(ApplicationType_.Val,IdentNrUtilisationPattern.Val,
                Quantity.Val,SC_D.BoolInt(WithinThermalEnvelope.Val),PowerRating.Val,
                PowerRatingSavingMode.Val,UtilisationHoursYear.Val,SC_D.NaNifnotOK(UtilisationHoursYearSavingMode));
        }

        public void CreateOutput(int inr, double Col1Width, double Col2Width)
        {
            string s = SC_D.tr("Office equipment") + ": " + inr.ToString();
            if (Name.s != "") s += ", " + Name.s;

            Output_SmallTable ost = SC_Output.OP.NewSmallTable(s, this, Num_GetObjects.DataBases, Col1Width, Col2Width);
            ost.dYTop = 0.15;
        }

    }
}
