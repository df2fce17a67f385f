using System;
using System.Collections.Generic;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Time profiles of a kind above 100 whose values are defined by the owner: each call of
    /// newDataDefinition_... adds one value per hour (a column of the day profile) with its unit
    /// and its file column. The last definition creates the period list. The values come from the
    /// periods (Selection 1), from file columns (2) or from an optional climate (3).
    /// </summary>
    public class d_PeriodsProfilesUniversal : C_Basic
    {
        /// <summary>
        /// One value of the hour data: the template the hour values are copied from, its XML name,
        /// whether it can be drawn as a diagram and the relative width of its table column.
        /// </summary>
        public class d_DataDefinition
        {
            public C_BaseData_N Data;
            public string NameXML;
            public bool coDrawDiagram;
            public double CoefWidthColumn;

            public int Index_NamedData { get { return Data.Index_NamedData; } }

            public C_BaseData_N newData()
            {
                if (Data is Int_NV) return new Int_NV((Int_NV)Data);
                return new String_NV((String_NV)Data);
            }
        }

        public string NameXML;
        public PeriodsNr kind;
        public object Owner;

        public List<d_DataDefinition> listAdditionalData = new List<d_DataDefinition>();
        public List<Int_N> listUnit = new List<Int_N>();
        public List_File_FileColumn ListFileFileColumn = new List_File_FileColumn();
        public List_Period listPeriod = null;

        public Int_NV Selection = new Int_NV("Selection", 1, SC_ProgData.indexListPeriodicFile);
        public Int_NV IdNr_OptionalClimte = new Int_NV("Optional climate", -1, SC_ProgData.IndexList_OptionalClimates_InnerClimate);

        public d_PeriodsProfilesUniversal(string NameXML, PeriodsNr kind, object Owner)
        {
            this.NameXML = NameXML;
            this.kind = kind;
            this.Owner = Owner;
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Adds a number value. units: the units offered for it, the first is the default; an
        /// empty unit (0) shows no unit.
        /// </summary>
        public void newDataDefinition_String_NV(bool coLast, string name, string nameXML, double MinVal, double MaxVal,
            int MaxStringLength, double defaultValue, double CoefWidthColumn, params UNITid[] units)
        {
            UNITid u = units.Length > 0 ? units[0] : (UNITid)0;
            String_NV snv;
            if (double.IsNaN(defaultValue)) snv = new String_NV(name, u, "", MaxStringLength, MinVal, MaxVal);
            else snv = new String_NV(name, u, defaultValue, MaxStringLength, MinVal, MaxVal);
            newDataDefinition(coLast, snv, nameXML, true, CoefWidthColumn, defaultValue, units);
        }

        /// <summary>
        /// Adds a choice from the list indexList; defaultNr is the choice new hours start with.
        /// </summary>
        public void newDataDefinition_Int_NV(bool coLast, int indexList, string name, string nameXML, double defaultValue,
            int defaultNr, double CoefWidthColumn, params UNITid[] units)
        {
            Int_NV inv = new Int_NV(name, defaultNr, indexList);
            newDataDefinition(coLast, inv, nameXML, false, CoefWidthColumn, defaultValue, units);
        }

        private void newDataDefinition(bool coLast, C_BaseData_N data, string nameXML, bool coDrawDiagram, double CoefWidthColumn,
            double defaultValue, UNITid[] units)
        {
            d_DataDefinition dd = new d_DataDefinition();
            dd.Data = data;
            dd.NameXML = nameXML;
            dd.coDrawDiagram = coDrawDiagram;
            dd.CoefWidthColumn = CoefWidthColumn;
            listAdditionalData.Add(dd);

            int[] valid = new int[units.Length];
            for (int i = 0; i < units.Length; i++) valid[i] = (int)units[i];
            listUnit.Add(new Int_N("Unit", units.Length > 0 ? (int)units[0] : 0, SC_ProgData.indexList_Units, valid));

            ListFileFileColumn.createObject(true, new UNITid[] { units.Length > 0 ? units[0] : (UNITid)0 }, defaultValue);

            // The periods are made once all definitions are known, since every hour holds one
            // value per definition.
            if (coLast) listPeriod = new List_Period(kind, this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
            {
                getObjects(Selection, "Selection", listPeriod, "TimeProfile", "Period",
                    ListFileFileColumn, "Files", "File",
                    IdNr_OptionalClimte, "IdentNr_OptionalClimate");
                for (int i = 0; i < listUnit.Count; i++)
                    getObjects(listUnit[i], "Unit_" + listAdditionalData[i].NameXML);
            }
            else
            {
                getObjects(Selection, listPeriod, ListFileFileColumn, IdNr_OptionalClimte);
                foreach (Int_N u in listUnit) getObjects(u);
            }
        }

        public override string ToString()
        {
            return d_Period.getName(kind, 0, this);
        }

        public bool OK(out string ertext, out string sWarning)
        {
            bool ok = true;
            ertext = "";
            sWarning = "";
            if (Selection.Val == 1)
                ok = listPeriod.OK(out ertext, out sWarning, this);
            else if (Selection.Val == 2)
            {
                for (int i = 0; i < ListFileFileColumn.Count && ok; i++)
                {
                    ok = ((d_File_FileColumn)ListFileFileColumn[i]).OK_DefaultValue_File(out ertext, listUnit[i]);
                    if (!ok) ertext = SC_D.Name_(listAdditionalData[i].Index_NamedData) + ", " + ertext;
                }
            }
            else if (Selection.Val == 3)
            {
                IdNr_OptionalClimte.validate();
                ok = SC_D.isOK(out ertext, IdNr_OptionalClimte);
                if (ok) SC_ProgData.CheckoptionalClimate(Owner, SC_ProgData.VariantAct, IdNr_OptionalClimte.Val, true);
            }
            return ok;
        }

        /// <summary>
        /// indexPeriods below 0 sends each value as its own profile (value i as profile i).
        /// </summary>
        public void sendDataToDLL(int target, int index_dll, int index_o1, int indexPeriods = -1,
            double Multiplication_1_h = 1.0, int nrAdd = 0)
        {
            if (Selection.Val == 1)
                listPeriod.sendDataToDLL_(target, index_dll, index_o1, indexPeriods, nrAdd, Multiplication_1_h, listUnit.ToArray());
            else
            {
                for (int p = 0; p < listAdditionalData.Count; p++)
                {
                    int j = indexPeriods < 0 ? p : indexPeriods;
                    if (Selection.Val == 2)
                    {
                        d_File_FileColumn ffc = (d_File_FileColumn)ListFileFileColumn[p];
                        int nrF;
                        double mult;
                        if (ffc.DefaultValue_Allowed && ffc.DefaultValue.isOK())
                        {
                            nrF = -1;
                            mult = SC_ProgData.MultiplicationData_Unit_1_h(true, listUnit[p], Multiplication_1_h);
                        }
                        else
                        {
                            nrF = ffc.IdentNrFile.Val;
                            mult = SC_ProgData.MultiplicationData_Unit_1_h(false, ffc.dfc.Unit, Multiplication_1_h);
                            if (ffc.MultiplicationAdditionalUserDef()) mult *= ffc.Multiplication_Additional.Val;
                        }
                        SC_WUFIplus.setPeriod_dll(SC_WUFIplus.idVar, target, index_dll, index_o1, j, 0, -1, nrAdd);
                        SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_dll, index_o1, j, nrF,
                            ffc.IdentNrFileColumn.Val, mult, 0);
                    }
                    else if (Selection.Val == 3)
                        SC_WUFIplus.setPeriod_dll(SC_WUFIplus.idVar, target, index_dll, index_o1, j, 0, IdNr_OptionalClimte.Val, nrAdd);
                }
            }
        }
    }
}
