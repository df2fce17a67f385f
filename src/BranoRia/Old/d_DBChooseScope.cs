/*
 * Holds a choice from a numbered database list together with a preselection ID, a scope
 * description and a minimum and maximum. getObjects hands all eight fields to the base class in a
 * fixed order. setData stores the chosen entry and its range. It registers named data carrying
 * that range through Check_evInsert_NamedData and points Value at the returned index. Only then
 * does it set the value through setValue_SI.
 */
namespace BranoRia
{
  public class d_DBChooseScope : C_Basic
  {
    public String_NV Value;

    public int_b NrListDB = new int_b(0);
    /// <summary>
    /// The preselection ID starts at 1, while the chosen ID starts at 0.
    /// </summary>
    public int_b IDNr_DBpreselection = new int_b(1);
    public int_b IDNr_DB = new int_b(0);
    public string_b descr = new string_b("");
    public string_b descrScope = new string_b("");
    public double_b minVal = new double_b(0);
    public double_b maxVal = new double_b(0);

    #region Konstruktoren
    public d_DBChooseScope(string value, string name, int MaxStringLength, UNITid Nrunit, double MinVal,
                             double MaxVal, int nrListDB)
    {

      NrListDB.Val = nrListDB;
     
      Value     = new BranoRia.String_NV(name, Nrunit, value, MaxStringLength, MinVal, MaxVal);                                        
     
      }
    #endregion
    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      // Position in this array is what base.getObjects sees, so reordering changes which field
      // each slot carries.
      object[] Objects = new object[]
        { 
          NrListDB, IDNr_DBpreselection,  IDNr_DB,  descr, descrScope,  Value, minVal, maxVal    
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

        // Only the ID, description and text are cleared; the preselection, scope description and
        // range keep their old values.
        IDNr_DB.Val = 0;
        descr.s = "";
        Value.s = "";
        NrListDB.Val = NewNrList;

      }
    }
    public void setData(int IDNrDB, string descr_, double value, double MinVal, double MaxVal)
    {
      IDNr_DB.Val = IDNrDB;
      descr.s = descr_;
      minVal.Val = MinVal;
      maxVal.Val = MaxVal;
      // The current named data supplies the name, unit and maximum length, which are reused with
      // the new range.
      NamedData nd = SC_D.getNamedData(((C_BaseData_N)Value).Index_NamedData);
      
      ((C_BaseData_N)Value).Index_NamedData  = SC_D.Check_evInsert_NamedData(nd.Name, nd.Unit, MinVal, MaxVal,
                                                                        nd.MaxStringLength, true, 0, null);
     
      // Set after the index switch, so the value is assigned against the entry carrying the new
      // range.
      Value.setValue_SI(value);
    }

  }
}
