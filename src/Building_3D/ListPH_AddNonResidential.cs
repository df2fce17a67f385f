/*
 * Holds a list of non-residential entries of one kind, chosen by the type number passed to the
 * constructor: utilisation patterns, persons, office equipment, auxiliary electricity, lighting or
 * process loads. The type decides which item class createObject builds and which item method each
 * loop casts to and calls. SendData_PH, CheckData_PH and CreateOutput walk the items in list order
 * and give each one a 1-based position number, so labels, check messages, ids and output headings
 * all use the same number. CheckUsed and validateObjects only act on the utilisation pattern
 * reference that items of types 2 to 5 hold; type 1 items carry the ident numbers that those
 * references are compared against.
 */
using System;
using System.Collections.Generic;
using BranoRia;
using passive;
using RS_Output;

namespace Building_3D
{
    //Type = 1  ListPH_UtilisationPattern
    //Type = 2  Persons
    //Type = 3  OfficeEquipment
    //Type = 4  AuxElectricity
    //Type = 5  Lighting
    //Type = 6  ProcessLoads
    public class ListPH_AddNonResidential : C_BasicArrayList
    {
        /// <summary>
        /// Fixed at construction. Any value other than 1 to 6 makes createObject return null, and
        /// every loop below then only counts items.
        /// </summary>
        private int type;

        public ListPH_AddNonResidential(int type)
        {
            this.type = type;
            // Only utilisation pattern lists start ident numbers at 1; the
            // IdentNrUtilisationPattern fields of types 2 to 5 are compared against these numbers
            // in CheckUsed.
            if(type == 1) SetMinUniqeIdentNr(1);
        }

        public override object createObject()
        {
            object o = null;
            if (type == 1) o = new dPH_UtilisationPattern();
            else if (type == 2) o = new dPH_Persons();
            else if (type == 3) o = new dPH_OfficeEquipment();
            else if (type == 4) o = new dPH_AuxElectricity();
            else if (type == 5) o = new dPH_Lighting();
            else if (type == 6) o = new dPH_ProcessLoads();
            return o;
        }

        /// <summary>
        /// Only type 1 keeps its ident number in the item's own IdentNr field; other types use the
        /// base class lookup.
        /// </summary>
        public override int getIdentNrOfObject(object o)
        {
            if (type == 1) return ((dPH_UtilisationPattern)o).IdentNr.Val;
            else return base.getIdentNrOfObject(o);
        }

        /// <summary>
        /// For types other than 1 the call does nothing, so those items store no ident number.
        /// </summary>
        public override void setIdentNrToObject(int IdentNr, object o)
        {
            if (type == 1) ((dPH_UtilisationPattern)o).IdentNr.Val = IdentNr;
        }

        /// <summary>
        /// listNames is optional. When it is not null, lighting and process load items append their
        /// To_String label in list order, so the third lighting item adds its label built with nr
        /// 3.
        /// </summary>
        public void SendData_PH(c_passive phpp_case, double Latitude_degree_ , List<string> listNames)
        {
            bool creatList = listNames != null;
            int nr = 0;
            // nr counts every item from 1, so it equals the position plus one, the same number
            // CreateOutput uses as i + 1.
            foreach (object o in this)
            {
                nr += 1;
                // Only utilisation patterns need the latitude; process loads instead get nr as
                // their id.
                if (type == 1) { (o as dPH_UtilisationPattern).SendData_PH(phpp_case, Latitude_degree_); }

                else if (type == 2) { (o as dPH_Persons).SendData_PH(phpp_case); }
                else if (type == 3) { (o as dPH_OfficeEquipment).SendData_PH(phpp_case); }

                else if (type == 4) { (o as dPH_AuxElectricity).SendData_PH(phpp_case); }

                else if (type == 5) { (o as dPH_Lighting).SendData_PH(phpp_case);
                    if (creatList) listNames.Add((o as dPH_Lighting).To_String(nr));
                }

                else if (type == 6)
                {
                    (o as dPH_ProcessLoads).SendData_PH(phpp_case, nr);
                    if (creatList) listNames.Add((o as dPH_ProcessLoads).To_String(nr));
                }
            }
        }

        public void CheckData_PH(object CalcObject, dBuildingPart_PH bt)
        {
            int nr = 0;
            foreach (object o in this)
            {           
                nr += 1;

                // Each item gets nr so its check messages carry the same number as its output
                // heading; only persons also receive the building part bt.
                if (type == 1) (o as dPH_UtilisationPattern).CheckData_PH(CalcObject, nr);

                else if (type == 2) (o as dPH_Persons).CheckData_PH(CalcObject,nr, bt);
                else if (type == 3) (o as dPH_OfficeEquipment).CheckData_PH(CalcObject, nr);
                else if (type == 4) (o as dPH_AuxElectricity).CheckData_PH(CalcObject, nr);
                else if (type == 5) (o as dPH_Lighting).CheckData_PH(CalcObject, nr); 
                else if (type == 6)
                {
                    (o as dPH_ProcessLoads).CheckData_PH(CalcObject,nr);
                }
            }
        }

        //Check if ActivitätGrps(utilisation patterns) used with certain idnr - to avoid deleting them in dialog checking for double used or to allow the change in form dPH_AdditionalNonRes
        public void CheckUsed(int idnr, string textBefore, ref string s)
        {
            // s is passed by ref and only appended to, so the caller can collect matches from
            // several lists into one text. Only types 2 to 5 are compared; type 1 and type 6 lists
            // add nothing. Example: idnr 2 and the second persons item refers to pattern 2, so s
            // gains textBefore, a comma and that item's To_String(2).
            int nr = 0;
            foreach (object o in this)
            {
                nr += 1;
                if (type == 2)
                {
                    if ((o as dPH_Persons).IdentNrUtilisationPattern.Val == idnr)
                        s += textBefore + ", " + (o as dPH_Persons).To_String(nr);
                }
                else if (type == 3)
                {
                    if ((o as dPH_OfficeEquipment).IdentNrUtilisationPattern.Val == idnr)
                        s += textBefore + ", " + (o as dPH_OfficeEquipment).To_String(nr);
                }
                else if (type == 4)
                {
                    if ((o as dPH_AuxElectricity).IdentNrUtilisationPattern.Val == idnr)
                        s += textBefore + ", " + (o as dPH_AuxElectricity).To_String(nr);
                }
                else if (type == 5)
                {
                    if ((o as dPH_Lighting).IdentNrUtilisationPattern.Val == idnr)
                        s += textBefore + ", " + (o as dPH_Lighting).To_String(nr);
                }
            }
        }

        public void validateObjects()
        {
            // Types 2 to 5 validate their pattern reference; type 1 and type 6 items have none, so
            // nothing happens for them.
            foreach (object o in this)
            {
                //Only validting needed for utilisation patterns
                if (type == 2) (o as dPH_Persons).IdentNrUtilisationPattern.validate();
                else if (type == 3) (o as dPH_OfficeEquipment).IdentNrUtilisationPattern.validate();
                else if (type == 4) (o as dPH_AuxElectricity).IdentNrUtilisationPattern.validate();
                else if (type == 5) (o as dPH_Lighting).IdentNrUtilisationPattern.validate();
            }
        }

        public void CreateOutput(double w1, double w2)
        {
            // An empty list writes no output at all.
            if (Count > 0)
            {
                Output_SmallTable Tb = null;
                if (type == 1)
                {

                    int i = 0;
                    while (i < Count)
                    {
                        dPH_UtilisationPattern dd = (dPH_UtilisationPattern)this[i];
                        dd.CreateOutput(i + 1, w1, w2);
                        i += 1;
                    }
                }
                else
                {
                    if (type == 2)
                    {
                        // Persons go into one shared table with a row per item and five columns,
                        // instead of the one-table-per-item layout the other types use.
                        Tb = SC_Output.OP.NewSmallTable("", this, Num_GetObjects.getAllNum, enumFont.Standard, 1.1, 0.45, false, 
                            new string[] { "Name","Utilization~pattern", "Activity~of persons", "Occupant~quantity","Floor area of~utilization zone~"}, true, false,
                             new UNITid[] {UNITid.para,UNITid.para, UNITid.para,UNITid.para,UNITid.area_m2 }, new double[] {4.5,4,4,2,2.5},
                            Grp:new int[] {1,1,1,1,1 }, Grp2:new int[] {0,0,0,1,1 }, Sortindex: new int[] {0,1,2,3,4 }, new int[] { -1 });
                        Tb.dYTop = 0.1;
                    }
                    else if (type == 3)
                    {
                        // Every other type writes one small table per item, numbered i + 1 and
                        // using the column widths w1 and w2.
                        int i = 0;
                        while (i < Count)
                        {
                            dPH_OfficeEquipment dd = (dPH_OfficeEquipment)this[i];
                            dd.CreateOutput(i + 1, w1, w2);
                            i += 1;
                        }
                    }
                    else if (type == 4)
                    {
                        int i = 0;
                        while (i < Count)
                        {
                            dPH_AuxElectricity dd = (dPH_AuxElectricity)this[i];
                            dd.CreateOutput(i + 1, w1, w2);
                            i += 1;
                        }
                    }
                    else if (type == 5)
                    {
                        int i = 0;
                        while (i < Count)
                        {
                            dPH_Lighting dd = (dPH_Lighting)this[i];
                            dd.CreateOutput(i + 1, w1, w2);
                            i += 1;
                        }
                    }
                    else if (type == 6)
                    {
                        int i = 0;
                        while (i < Count)
                        {
                            dPH_ProcessLoads dd = (dPH_ProcessLoads)this[i];
                            dd.CreateOutput(i + 1, w1, w2);
                            i += 1;
                        }
                    }
                }
            }
        }
    }
}
