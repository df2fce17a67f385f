/*
 * Holds one kitchen or auxiliary electricity entry and exposes its fields to the framework through
 * getObjects in three ways. Import and export get tagged pairs. The DataBases view gets only the
 * fields that the application type uses. Every other request gets all fields. CheckData_PH
 * validates the same type-dependent fields, SendData_PH hands every value to the passive
 * calculation case whatever the type, and CreateOutput builds a small table from the DataBases
 * selection, so the printed rows match the fields shown for the type.
 */
using System;
using BranoRia;
using RS_Output;


namespace Building_3D
{
	/// <summary>
	/// Auxiliary electricity: Dishwashers, Cooking, other devices
	/// </summary>
	public class dPH_AuxElectricity : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        /// <summary>
        /// -1 is the initial pattern number. SendData_PH passes this number to the calculation case
        /// to tie the entry to a utilization pattern.
        /// </summary>
        public Int_NV IdentNrUtilisationPattern = new Int_NV("Utilization pattern", -1,SC_ProgData.indexListPH_UtilisationPatternDynamic);
        public Int_NV ApplicationType_ = new Int_NV("Application type", 1, SC_ProgData.indexListPH_AuxElectricity);
        public Int_NV ChoiceCooking = new Int_NV("Cooking", 1, SC_ProgData.indexListPH_AuxElectricityCooking);
        public Int_NV ChoiceConection = new Int_NV("Dishwashing", 1, SC_ProgData.indexListPH_AuxElectricityConection);
        public Int_N Quantity = new Int_N("Quantity", 1);
        public Bool_N WithinThermalEnvelope = new Bool_N("Within thermal envelope", true);
        public String_NV NumberMealsUtilisationDay = new String_NV("Number of meals per utilization day", UNITid.Numberunitels, "", 6, 0, 99999999);
        public String_NV NormDemand = new String_NV("Norm demand", UNITid.kWh_a, "", 6, 0.1, 1E10);
        public String_NV UtilisationDaysYear = new String_NV("Utilization days per year", UNITid.days_per_year, "", 6, 0.0, 365.0);

        public dPH_AuxElectricity() : base()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // The string after each field is its tag in exported and imported data. The pattern
            // field is tagged "RoomCategory" here, not after its own name.
            if (NumGetObjects == Num_GetObjects.ExportDataFlags ||
                NumGetObjects == Num_GetObjects.ImportDataFlags)
                base.getObjects(Name, "Name", IdentNrUtilisationPattern, "RoomCategory", ApplicationType_, "ApplicationType",
                    ChoiceCooking, "ChoiceCooking", ChoiceConection, "ChoiceDishwashingConection", Quantity, "Quantity", WithinThermalEnvelope, "WithinThermalEnvelope",
                    NumberMealsUtilisationDay, "NumberMealsUtilizationDay", NormDemand, "NormDemand", UtilisationDaysYear, "UtilizationDaysYear");
            else if (NumGetObjects == Num_GetObjects.DataBases)
            {
                // The application type comes first because the fields listed after it depend on
                // its value.
                base.getObjects(ApplicationType_);
                // Type 3 (other devices) lists no utilization pattern. Types 1, 2 and 4, and any
                // other value, include it.
                if (ApplicationType_.Val != 3)
                    base.getObjects(IdentNrUtilisationPattern);
                base.getObjects(Quantity, WithinThermalEnvelope);
                // Quantity and the envelope flag are listed for every type. A type outside 1 to 4
                // adds nothing beyond them.
                if (ApplicationType_.Val == 1) //cooking
                    base.getObjects(ChoiceCooking, NumberMealsUtilisationDay);
                else if (ApplicationType_.Val == 2) //dishwashing
                    base.getObjects(ChoiceConection, NumberMealsUtilisationDay);
                else if (ApplicationType_.Val == 3) //other devices
                    base.getObjects(NormDemand);
                else if (ApplicationType_.Val == 4) //other devices (annual utilisation)
                    base.getObjects(NormDemand, UtilisationDaysYear);
            }
            else
                base.getObjects(Name, IdentNrUtilisationPattern, ApplicationType_, ChoiceCooking, ChoiceConection, Quantity, WithinThermalEnvelope,
                    NumberMealsUtilisationDay, NormDemand, UtilisationDaysYear);
        }
        /// <summary>
        /// Builds the label used as the prefix of error messages, for example nr 2 with Name "Oven"
        /// gives the translated "Kitchen equipment 2: Oven". An empty name leaves only the number.
        /// </summary>
        public string To_String(int nr)
        {
            string s = SC_D.tr("Kitchen equipment") + " " + nr.ToString();
            if (Name.s != "") s += ": " + Name.s;
            return s;
        }

        public void CheckData_PH(Object CalcObject, int nr)
        {
            // The trailing comma separates this label from the message text that the check helpers
            // append.
            String s = To_String(nr) + ",";
            // The pattern is required for every type except 3, which matches the field shown in
            // the DataBases view.
            if (ApplicationType_.Val != 3)
                SC_ProgData.CheckObject_Calc(IdentNrUtilisationPattern, CalcObject, s, 3);
            SC_ProgData.CheckObject_Calc(Quantity, CalcObject, s, 3);
            // Cooking and dishwashing are both driven by meals per day. Type 3 needs only the norm
            // demand, and type 4 needs both the norm demand and the days per year.
            if (ApplicationType_.Val == 1 || ApplicationType_.Val == 2)
                SC_ProgData.CheckObject_Calc(NumberMealsUtilisationDay, CalcObject, s, 3);
            else if (ApplicationType_.Val == 3)
                SC_ProgData.CheckObject_Calc(NormDemand, CalcObject, s, 3);
            else if (ApplicationType_.Val == 4)
                SC_ProgData.CheckObject_Calc(new object[] {NormDemand,UtilisationDaysYear}, CalcObject, s, 3);
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            // All fields are sent whatever the type, so the calculation side must ignore the ones
            // that do not apply. BoolInt turns the envelope flag into an integer.
            phpp_case.add_nonDomAuxElectricity(ApplicationType_.Val,IdentNrUtilisationPattern.Val,Quantity.Val,SC_D.BoolInt(WithinThermalEnvelope.Val),
                ChoiceCooking.Val,ChoiceConection.Val,NumberMealsUtilisationDay.Val,NormDemand.Val,UtilisationDaysYear.Val);
        }

        public void CreateOutput(int inr, double Col1Width, double Col2Width)
        {
            // The table heading uses ": " before the number and ", " before the name, which
            // differs from the To_String format.
            string s = SC_D.tr("Kitchen equipment") + ": " + inr.ToString();
            if (Name.s != "") s += ", " + Name.s;

            Output_SmallTable ost = SC_Output.OP.NewSmallTable(s, this, Num_GetObjects.DataBases, Col1Width, Col2Width);
            ost.dYTop = 0.15;
        }

    }
}
