/*
 * Holds one occupancy entry: a utilization pattern, an activity choice, and either a number of
 * occupants or a floor area for the zone. getObjects gives tagged pairs for import and export and
 * the same five fields for any other request. CheckData_PH looks up the referenced pattern in the
 * global pattern list. When that pattern defines an average occupancy, exactly one of the two
 * alternatives must be filled in, and otherwise the number of occupants is required. SendData_PH
 * passes both alternatives to the calculation case.
 */
using System;
using BranoRia;
using RS_Output;


namespace Building_3D
{
    public class dPH_Persons : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        public Int_NV IdentNrUtilisationPattern = new Int_NV("Utilization pattern", -1,SC_ProgData.indexListPH_UtilisationPatternDynamic);
        /// <summary>
        /// 3 is the initial index into the activity list.
        /// </summary>
        public Int_NV Choice_ActivityOfPersons_ = new Int_NV("Activity of Persons", 3, SC_ProgData.indexListPH_ActivityPersons);
        public String_NV NumberOfOccupants_ = new String_NV("Number of occupants", UNITid.Numberunitels, "", 6, 0, 99999999);
        public String_NV FloorAreaOfUtilisationZone_ = new String_NV("Floor area of utilization zone", UNITid.m2, "", 6, 0.1, 1E10);

        public dPH_Persons() : base()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // The DataBases branch and the final branch list the same fields, so the displayed
            // table and the general enumeration agree.
            if (NumGetObjects == Num_GetObjects.ExportDataFlags ||
                NumGetObjects == Num_GetObjects.ImportDataFlags)
                base.getObjects(Name, "Name", IdentNrUtilisationPattern, "IdentNrUtilizationPattern", Choice_ActivityOfPersons_, "ChoiceActivityPersons",
                    NumberOfOccupants_, "NumberOccupants", FloorAreaOfUtilisationZone_, "FloorAreaUtilizationZone");
            else if (NumGetObjects == Num_GetObjects.DataBases)
                base.getObjects(Name, IdentNrUtilisationPattern, Choice_ActivityOfPersons_, NumberOfOccupants_, FloorAreaOfUtilisationZone_);
            else
                base.getObjects(Name, IdentNrUtilisationPattern, Choice_ActivityOfPersons_, NumberOfOccupants_, FloorAreaOfUtilisationZone_);
        }
        public string To_String(int nr)
        {
            string s = SC_D.tr("Occupancy") + " " + nr.ToString();
            if (Name.s != "") s += ": " + Name.s;
            return s;
        }

        public Boolean CanEditAverageOccupancy(dBuildingPart_PH bt)
        {
            Boolean b = false;
            // Finds the pattern whose number matches the reference. The cast assumes that the list
            // holds only utilization patterns.
            dPH_UtilisationPattern up = (dPH_UtilisationPattern)SC_ProgData.d.ListUtilisationPattern.getObjectWithNr(IdentNrUtilisationPattern.Val);
            // No matching pattern returns false, so the check falls back to requiring the number
            // of occupants.
            if(up!=null)
            {
                // True only when the pattern's average occupancy holds a valid value, because only
                // then can occupants be derived from the floor area.
                b = up.AverageOccupancy_m2_Pers_.OK;              
            }
            return b;
        }

        public void CheckData_PH(Object CalcObject, int nr, dBuildingPart_PH bt)
        {
            String s = To_String(nr)+",";

            // The pattern reference is always required, at level 1.
            SC_ProgData.CheckObject_Calc(IdentNrUtilisationPattern, CalcObject, s, 1);
            if (CanEditAverageOccupancy(bt))
            {
                // n counts how many of the two alternatives are filled in. 2 means both were
                // entered, 0 means neither, and only 1 passes.
                int n = 0;
                if (NumberOfOccupants_.isOK())
                    ++n;
                if (FloorAreaOfUtilisationZone_.isOK())
                    ++n;
                if (n == 2)
                    SC_ProgData.addErrorText(s + SC_D.tr("Input of occupant quantity and  floor area of utilization zone is alternative. Only one of them should be made."), CalcObject, 1);
                else if (n == 0)
                    SC_ProgData.addErrorText(s + SC_D.tr("One of occupant quantity or floor area of utilization zone must be defined."), CalcObject, 1);
            }
            else
                SC_ProgData.CheckObject_Calc(NumberOfOccupants_, CalcObject, s, 1);
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            // Both alternatives go through SC_D.NaNifnotOK, so whichever one is left empty is
            // passed in that form, not as a raw value.
            phpp_case.add_persons(IdentNrUtilisationPattern.Val,Choice_ActivityOfPersons_.Val,
                SC_D.NaNifnotOK(NumberOfOccupants_),SC_D.NaNifnotOK(FloorAreaOfUtilisationZone_));
        }

        public void CreateOutput(int inr, double Col1Width, double Col2Width)
        {
            string s = SC_D.tr("Occupancy") + ": " + inr.ToString();
            if (Name.s != "") s += ", " + Name.s;

            Output_SmallTable ost = SC_Output.OP.NewSmallTable(s, this, Num_GetObjects.DataBases, Col1Width, Col2Width);
        }

    }
}
