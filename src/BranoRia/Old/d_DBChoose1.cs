/*
 * Holds a choice from a numbered database list. It keeps the list number, the chosen entry's ID
 * and description, and a String_NV display value. getObjects hands these four fields to the base
 * class in a fixed order. setNewNrList clears the choice when the list number changes, and setData
 * records a chosen entry.
 */
namespace BranoRia
{
  public class d_DBChoose1 : C_Basic
  {
    public String_NV Value;

    public int_b NrListDB = new int_b(0);
    public int_b IDNr_DB = new int_b(0);
    public string_b descr = new string_b("");

    #region Konstruktoren
    public d_DBChoose1(string value, string name, int MaxStringLength, UNITid unitNr, double MinVal,
                             double MaxVal, int nrListDB)
    {

      NrListDB.Val = nrListDB;
     
      Value = new BranoRia.String_NV(name, unitNr, value, MaxStringLength, MinVal, MaxVal);

    }
    #endregion
    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      // Position in this array is what base.getObjects sees, so reordering changes which field
      // each slot carries.
      object[] Objects = new object[]
        { 
          NrListDB, IDNr_DB,  descr,  Value
        };

      base.getObjects(Objects);
    }

    public string Name_Unit()
    {

      return ((BranoRia.C_BaseData_N)Value).Name_Unit();
    }
    
    public string Name_Unit_Value()
    {

      return SC_D.Name_Unit(((C_BaseData_N)Value).Index_NamedData) + ": " + Value.s;

    }
 
    public override string ToString()
    {
      return Value.s;
    }

    public void setNewNrList(int NewNrList)
    {
      if (NrListDB.Val != NewNrList)
      {

        // A different list invalidates the current choice, so the ID, description and text are
        // cleared; the same number keeps everything.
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
      // Both the text and the numeric value are set, so ToString and the numeric value agree.
      Value.s = value.ToString();
      Value.Val = value;
    }

   
  }
}
