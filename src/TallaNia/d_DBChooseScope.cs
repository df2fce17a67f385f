using BranoRia;

namespace TallaNia
{
    /// <summary>
    ///Class d_DBChooseScope
    ///Class  for only 1 sub-value/item(!) that will be seeked within a database list or a calculation will be done from the selected value.
    ///Min/Max values are not given by the valid range but written to differences db-list entries.
    /// </summary>
    public class d_DBChooseScope : C_Basic
    {
        // "Value" is an "output- only"-component that will be set by selection/calculation in the linked edit
        public String_NV Value;

        public Int_N NrListDB = new Int_N(0);
        /// <summary>
        /// The preselection id starts at 1, unlike IDNr_DB.
        /// </summary>
        public Int_N IDNr_DBpreselection = new Int_N(1);
        public Int_N IDNr_DB = new Int_N(0);
        public String_N descr = new String_N("");
        public String_N descrScope = new String_N("");
        public Double_N minVal = new Double_N(0);
        public Double_N maxVal = new Double_N(0);
        public d_DBChooseScope(string value, string name, int MaxStringLength
            , UNITid Nrunit, double MinVal, double MaxVal, int nrListDB)
        {
            NrListDB.Val = nrListDB;
            // Value derived via db-list
            Value = new String_NV(name, Nrunit, value, MaxStringLength, MinVal, MaxVal);
        }
        public override void getObjects(Num_GetObjects NumGetObjects)
        { base.getObjects(NrListDB, IDNr_DBpreselection, IDNr_DB, descr, descrScope, Value, minVal, maxVal); }
        public string Name_Unit()
        {
            return Value.Name_Unit();
        }
        public string Name_Unit_Value()
        {
            return SC_D.Name_Unit(Value.Index_NamedData) + ": " + Value.s;
        }
        public override string ToString() { return Value.s; }
        public void setNewNrList(int NewNrList)
        {
            if (NrListDB.Val != NewNrList)
            {
                IDNr_DB.Val = 0;
                descr.s = "";
                Value.s = "";
                NrListDB.Val = NewNrList;
            }
        }
        /// <summary>
        /// The entry's own range replaces the value's range. The named data is looked up or
        /// inserted again with the new min and max, then the value is set in SI units. For example,
        /// MinVal 10 and MaxVal 50 give a String_NV checked against 10 to 50.
        /// </summary>
        public void setData(int IDNrDB, string descr_, double value, double MinVal, double MaxVal)
        {
            IDNr_DB.Val = IDNrDB;
            descr.s = descr_;
            minVal.Val = MinVal;
            maxVal.Val = MaxVal;
            // This must happen before setValue_SI so the value is checked against the new range.
            NamedData nd_ = SC_D.getNamedData(Value.Index_NamedData);
            Value.Index_NamedData = SC_D.Check_evInsert_NamedData(nd_.Name, nd_.Unit, MinVal, MaxVal, nd_.MaxStringLength, true, 0, null);
            Value.setValue_SI(value);
        }

    }
}
