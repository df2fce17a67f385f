/*
 * Represents a display row that either forwards to a wrapped C_BaseData_N or, when none is set,
 * shows its own name, value text and unit text. Each display override first calls getActData, an
 * empty hook a subclass can use to refresh cbn or the strings, and then prefers cbn. Each
 * constructor leaves Index_NamedData pointing at a registry entry. That entry is reused from the
 * wrapped object when its index is non-negative and is otherwise created through
 * SC_D.Check_evInsert_NamedData.
 */
using BranoRia;

namespace BranoRia
{
    public class cBaseDataDyn : C_BaseData_N
    {
        // neuaufbau
        public C_BaseData_N cbn = null;
        public string sName = "";
        public string sValue = "";
        public string sUnit = "";
        public int id = 0;
        public bool ReadOnly = false;


        public cBaseDataDyn()
        {
            Index_NamedData= SC_D.Check_evInsert_NamedData("","",0,0,10,false,0);
        }
        /// <summary>
        /// set_BaseDataN already copies a non-negative index, so this branch only adds the fallback
        /// registration for an unregistered object. A null cbn throws NullReferenceException inside
        /// set_BaseDataN.
        /// </summary>
        public cBaseDataDyn(C_BaseData_N cbn)
        {
            set_BaseDataN(cbn);
            if (cbn.Index_NamedData >= 0)
                Index_NamedData = cbn.Index_NamedData;
            else
                Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0, 0, 10, false, 0);
        }
        public cBaseDataDyn(string sName, string sValue, bool coTranslate, int HintNr = -1)
        {
            if (coTranslate) this.sName = SC_D.tr(sName); else this.sName = sName;
            this.sValue = sValue;
            this.HintNr = HintNr;
            // The registry entry is keyed by the sName parameter, not by the possibly translated
            // field, so translation changes only what this object displays.
            Index_NamedData = SC_D.Check_evInsert_NamedData(sName, "", 0, 0, 10, false, 0);
        }
        public cBaseDataDyn(string sName, string sValue, UNITid unit, bool coTranslate, int HintNr = -1)
        {
            if (coTranslate) this.sName = SC_D.tr(sName); else this.sName = sName;
            this.sValue = sValue;
            // For undef the unit text stays empty, and Unit_ then returns "" with or without
            // brackets.
            if (unit != UNITid.undef) sUnit = SC_D.sUnit(unit,false);
            this.HintNr = HintNr;
            Index_NamedData = SC_D.Check_evInsert_NamedData(sName, "", 0, 0, 10, false, 0);
        }


        public cBaseDataDyn(string sName, double Value_SI, UNITid unit, string sFormat, bool coTranslate, int HintNr)
        {
            if (coTranslate) this.sName = SC_D.tr(sName); else this.sName = sName;
            sValue = SC_D.ConvertToIPifNecessary(Value_SI, unit).ToString( sFormat );
            if (unit != UNITid.undef) sUnit = SC_D.sUnit(unit,false);
            this.HintNr = HintNr;
            Index_NamedData = SC_D.Check_evInsert_NamedData(sName, "", 0, 0, 10, false, 0);
        }
        public cBaseDataDyn(string sName, double Value_SI1, double Value_SI2, UNITid unit, string sFormat, bool coTranslate, int HintNr)
        {
            if (coTranslate) this.sName = SC_D.tr(sName); else this.sName = sName;
            if (unit != UNITid.undef) sUnit = SC_D.sUnit(unit,false);
            // Both values share one unit and format and are joined by a comma and two spaces; with
            // format "0.0" and a culture using a point, 1.5 and 2.5 that need no conversion give
            // "1.5,  2.5".
            sValue = SC_D.ConvertToIPifNecessary(Value_SI1, unit).ToString(sFormat) + ",  " + SC_D.ConvertToIPifNecessary(Value_SI2, unit).ToString(sFormat);
            this.HintNr = HintNr;
            Index_NamedData = SC_D.Check_evInsert_NamedData(sName, "", 0, 0, 10, false, 0);
        }
        public cBaseDataDyn(string sName, double Value_SI, UNITid unit, bool coTranslate, int HintNr = -1)
        {
            if (coTranslate) this.sName = SC_D.tr(sName); else this.sName = sName;
            if (unit != UNITid.undef) sUnit = SC_D.sUnit(unit,false);
            // "#0.#" keeps at most one decimal and drops a trailing zero, so 3.14 gives "3.1" and
            // 2.0 gives "2".
            sValue = SC_D.ConvertToIPifNecessary(Value_SI, unit).ToString("#0.#");
            this.HintNr = HintNr;
            Index_NamedData = SC_D.Check_evInsert_NamedData(sName, "", 0, 0, 10, false, 0);
        }
        public cBaseDataDyn(string sName, double Value_SI, UNITid unit, bool coTranslate, bool coResOK, int HintNr)
        {
            if (coTranslate) this.sName = SC_D.tr(sName); else this.sName = sName;
            if (unit != UNITid.undef) sUnit = SC_D.sUnit(unit,false);
            // When coResOK is false the value is left blank, so a missing result shows as empty
            // text rather than a number.
            if (coResOK) sValue = SC_D.ConvertToIPifNecessary(Value_SI, unit).ToString("#0.#"); else sValue = "";
            this.HintNr = HintNr;
            Index_NamedData = SC_D.Check_evInsert_NamedData(sName, "", 0, 0, 10, false, 0);
        }

        public override string Name_Unit()
        {
            getActData();
            // Without cbn the name and unit are joined by a space, so an empty unit leaves a
            // trailing space.
            if (cbn != null) return cbn.Name_Unit(); else return sName + " " + sUnit;
        }
        public override string Name_Unit(UNITid numUnit)
        {
            getActData();
            if (cbn != null) return cbn.Name_Unit(numUnit); else return sName + " " + SC_D.sUnit(numUnit,true);
        }
        public override string Name_()
        {
            getActData();
            if (cbn != null) return cbn.Name_(); else return sName;
        }
        public override string Unit_(bool parantesis)
        {
            getActData();
            if (cbn != null) return cbn.Unit_(parantesis);
            else
            {
                if (sUnit == "") return "";
                else
                    if (parantesis) return "[" + sUnit + "]";
                    else return sUnit;

            }
        }
        public virtual void getActData() { }

        public override string ToString()
        {
            getActData();
            if (cbn != null) return cbn.ToString();
            return sValue;
        }
        public override void EditedObject(bool GetSet, ref object o)
        {
            getActData();
            // Without cbn, GetSet is ignored and o always receives sValue, so an edited value is
            // never written back to this object.
            if (cbn != null)
                cbn.EditedObject(GetSet, ref o);
            else
                o = sValue;
        }

        public void set_BaseDataN(C_BaseData_N cbd)
        {
            cbn = cbd;
            HintNr = cbd.HintNr;
            // HintNr is always taken from cbd, but a negative index is not copied, so this object
            // keeps its own registry entry in that case.
            if (cbd.Index_NamedData >= 0) Index_NamedData = cbd.Index_NamedData;
        }
    }

}
