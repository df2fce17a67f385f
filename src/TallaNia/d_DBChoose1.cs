using BranoRia;

namespace TallaNia
{
    /// <summary>
    ///Class d_DBChoose1
    ///Class  for only 1 sub-value/item(!) that will be seeked within a database list or a calculation will be done from the selected value.
    ///</summary>
    public class d_DBChoose1 : C_Basic
    {
        // "Value" is an "output- only"-component that will be set by selection/calculation in the linked edit
        public String_NV Value;

        /// <summary>
        /// NrListDB selects the database list, and IDNr_DB the chosen entry. 0 means nothing is
        /// chosen.
        /// </summary>
        public Int_N NrListDB = new Int_N(0);
        public Int_N IDNr_DB = new Int_N(0);
        public String_N descr = new String_N("");
        public d_DBChoose1(string value, string name, int MaxStringLength, UNITid unitNr, double MinVal, double MaxVal, int nrListDB)
        { NrListDB.Val = nrListDB; Value = new String_NV(name, unitNr, value, MaxStringLength, MinVal, MaxVal); }
        /// <summary>
        /// The order of the sub-objects here defines how the data is enumerated, and it should stay
        /// stable.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        { base.getObjects(NrListDB, IDNr_DB, descr, Value); }
        public string Name_Unit()
        {
            return Value.Name_Unit();
        }
        public string Name_Unit_Value()
        {
            return SC_D.Name_Unit(Value.Index_NamedData) + ": " + Value.s;
        }
        public override string ToString() { return Value.s; }
        /// <summary>
        /// Switching to a different list invalidates the selection, so the id, description and
        /// value are cleared. The same list keeps them.
        /// </summary>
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
        public void setData(int IDNrDB, string descr_, double value)
        {
            IDNr_DB.Val = IDNrDB;
            descr.s = descr_;
            // The text uses current-culture formatting, for example 0.5 may become "0,5".
            Value.s = value.ToString();
            Value.Val = value;
        }
    }
}
