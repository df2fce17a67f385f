/*
 * Holds an index into the NamedData registry kept by SC_D and answers name, unit and list
 * questions by passing that index to SC_D. The value, comparison, edit and database members are
 * empty virtual defaults for subclasses to override. Every Change_ method replaces Index_NamedData
 * with whatever index SC_D returns, so later lookups through this object see the new entry.
 */
using BranoRia;
//------------------------------------------------------------------------------
// Basisklasse für Daten
//------------------------------------------------------------------------------
namespace BranoRia
{
    public class C_BaseData_N
    {
        /// <summary>
        /// -1 means no registry entry yet; cBaseDataDyn treats any negative value as unset and
        /// registers a new entry instead of reusing it.
        /// </summary>
        public int Index_NamedData = -1;
        public int HintNr = -1;

        // automatic readonly per on-off
        public bool coReadOnly = false;

        /// <summary>
        /// The defaults report not OK, not identical, a null value and a null edited object, so a
        /// subclass that overrides none of them behaves as empty data.
        /// </summary>
        public virtual void LoadSave()                        { }
        public virtual bool Identical(object o)               { return false; }
        public virtual void Assign(object o)                  { }
        public virtual object getValue()                      { return null; }
        public virtual void EditedObject(bool GetSet, ref object o) { o = null; }

        public virtual bool isOK() { return false; }
        // db
        public virtual void ReadFromDB(string FieldName) { }
        public virtual string StringWriteToDB(bool StringNumValue) { return ""; }

        public virtual string Name_Unit() { return SC_D.Name_Unit(Index_NamedData); }
        public virtual string Name_Unit(UNITid numUnit) { return SC_D.Name_Unit(Index_NamedData,numUnit); }
        public virtual string Name_() { return SC_D.Name_(Index_NamedData); }
        /// <summary>
        /// Brackets are added only for a unit that is neither empty nor a single space, so "kg"
        /// with parantesis true gives "[kg]" while "" and " " pass through unchanged.
        /// </summary>
        public virtual string Unit_(bool parantesis)
        {
            string s = SC_D.Unit_(Index_NamedData);
            if ((s != "") && (s != " "))
                if (parantesis) s = "[" + s + "]";
            if (s == "-") s = "";
            return s;
        }
        public UNITid Unit_id() { return SC_D.Unit_id(Index_NamedData); }

        // ÄNDERT den NamedData Eintrag und nicht die referenz !!!
        public void Change_IndexList(int newIndexList)
        { // a)ndert in der NamedData-Liste
            Index_NamedData = SC_D.NewIndexNamedData_IndexList(Index_NamedData, newIndexList);
        }
        public void Change_ValidListNumbers(params int[] NewValidListNumbers)
        { // a)ndert in der NamedData-Liste
            Index_NamedData = SC_D.NewIndexNamedData(Index_NamedData, NewValidListNumbers);
        }
        public void Change_Unit(string NewUnit)
        { // a)ndert in der NamedData-Liste
            Index_NamedData = SC_D.NewIndexNamedData(Index_NamedData, NewUnit);
        }
        public void Change_Name(string NewName)
        { // a)ndert in der NamedData-Liste
            Index_NamedData = SC_D.NewIndexNamedData_Name(Index_NamedData, NewName);
        }
        public void Change_UNITid(UNITid newUNITid)
        { // a)ndert in der NamedData-Liste
            Index_NamedData = SC_D.NewIndexNamedData_UNITid(Index_NamedData, newUNITid);
        }
        /// <summary>
        /// SC_D is asked for a new index only when an entry exists and its NumUnit differs. With no
        /// entry, or with the same unit, the index stays and false is returned, so a caller can use
        /// the result to decide whether to refresh.
        /// </summary>
        public bool Change_UNITidIfDifferent(UNITid newUNITid)
        {
            bool coChanged = false;
            NamedData nd = getNamedData();
            if ( nd != null )
            {
              if(nd.NumUnit != newUNITid )
              {
                Index_NamedData = SC_D.NewIndexNamedData_UNITid(Index_NamedData,newUNITid);
                coChanged = true;
              }
            }
            return coChanged;
         }

        /// <summary> kopiert wenn vorhanden </summary>
        public NamedData getNamedData() { return SC_D.getNamedData(Index_NamedData); }

        // coList
        public bool DataChoosenFromList()
        {
          NamedData nd = getNamedData();
          if (nd == null) return false;
          // Only a positive IndexList counts as list-backed; 0 and negative values return false,
          // as does a missing entry.
          return (nd.IndexList > 0);
        }
        public object getObjectFromListData_fromVal(int IndexTab , int Val )
        {
          object o = null;
            NamedData nd = getNamedData();
            if (nd != null )
            {
              if ( nd.IndexList > 0)
              {
                // The arguments go to SC_D as list index, Val, IndexTab, which is not this
                // method's parameter order; data that is not list-backed returns null.
                o = SC_D.getListDatafromNr_Object(nd.IndexList, Val , IndexTab );
              }
            }
            return o;
         }
    }
	}
