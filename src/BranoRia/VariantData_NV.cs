/*
 * Keeps one text, number and validity flag for each valid number of CI's named data, so a value
 * can differ per variant. Every accessor finds an entry's array position with Array.IndexOf over
 * those valid numbers. The active entry belongs to CI.Val, or to alternativeNr when that is above
 * zero. GUI edits arrive as text and are validated into the number and flag, while setValue_SI
 * writes numbers and derives the text.
 */
using System;

namespace BranoRia
{
    public class VariantData_NV : C_BaseData_N
    {
        public Int_N CI;
        public string[] ss;
        public double[] Val;
        /// <summary>
        /// One flag per entry, taken from SC_D.Validate_Object whenever text or value is written.
        /// </summary>
        bool[] OK;
        /// <summary>
        /// Variant number that overrides CI.Val in ActIndex when above zero; -1 or 0 leave CI.Val
        /// in charge.
        /// </summary>
        int alternativeNr = -1;

        public VariantData_NV(int iVal, string iName, int IndexList, int[] ValidNumbers,
                                string Name, string Unit, double Min, double Max, int MaxStringLength)
        {
            // Registers or finds the named data and keeps its index before the entry arrays are
            // built; the other constructor takes a UNITid instead of a unit string.
            Index_NamedData = SC_D.Check_evInsert_NamedData(Name, Unit, Min, Max, MaxStringLength, true, 0, null);
            Init(iVal, iName, IndexList, ValidNumbers, Name, Min, Max, MaxStringLength);
        }
        public VariantData_NV(int iVal, string iName, int IndexList, int[] ValidNumbers,
                                    string Name, UNITid NrID, double Min, double Max, int MaxStringLength)
        {
            Index_NamedData = SC_D.Check_evInsert_NamedData(Name, NrID, Min, Max, MaxStringLength, true, 0, null);
            Init(iVal, iName, IndexList, ValidNumbers, Name, Min, Max, MaxStringLength);
        }

        public void Init(int iVal, string iName, int IndexList, int[] ValidNumbers,
                                    string Name,double Min, double Max, int MaxStringLength)
        {
            // The arrays are sized from the ValidNumbers passed here, but are later indexed by
            // positions found in CI's named data.
            CI = new Int_N(iName, iVal, IndexList, ValidNumbers);
            ss = new string[ValidNumbers.Length];
            Val = new double[ValidNumbers.Length];
            OK = new bool[ValidNumbers.Length];
            for (int i = 0; i < ValidNumbers.Length; i++)
            { ss[i] = ""; Val[i] = 0; OK[i] = false; }
        }

        #region itemExtension

        /// <summary>
        /// An unknown variant number reads as an empty string; the setters below ignore such
        /// numbers.
        /// </summary>
        public string getDataString(int nr)
        {
            string s = "";
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if(i>=0) s = ss[i];
            return s;

        }

        public void setDataString(int nr, string s)
        {
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if(i>=0) ss[i] = s;

        }

        public bool getDataOK(int nr)
        {
            bool b = false;
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if(i>=0) b = OK[i];
            return b;
        }

        public double getValue(int nr)
        {
            double d = 0.0;
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if(i>=0) d = Val[i];
            return d;

        }

        /// <summary>
        /// With valid numbers {3, 5, 8} and CI.Val 4, nothing matches. Position 0 is returned and
        /// CI.Val is reset to 3, while alternativeNr keeps its value.
        /// </summary>
        public int ActIndex()
        {

            int i = CI.Val;
            if(alternativeNr>0) i = alternativeNr;
            NamedData nd = CI.getNamedData();
            int j = Array.IndexOf(nd.ValidNumbers, i);
            if (j < 0) { j = 0;
                if (nd.ValidNumbers.Length>0) CI.Val = nd.ValidNumbers[0]; }

            return j;
        }

        public string ActDataString()
        {
            return ss[ActIndex()];
        }

        public double ActValue()
        {
            return Val[ActIndex()];
        }

        public override string ToString()
        {
            // While SC_LS.coSavingXML is set, commas in the text are written as dots.
            if (SC_LS.coSavingXML) return ActDataString().Replace(',', '.');
            else return ActDataString();
        }

        /// <summary>
        /// The text holds the value converted through SC_D.ConvertToIPifNecessary, and the flag
        /// comes from validating that text. Val[i] is then overwritten with the SI value as given.
        /// </summary>
        public void setValue_SI(int nr, double Value)
        {
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if (i >= 0)
            {
                nd = getNamedData();
                ss[i] = SC_D.ConvertToIPifNecessary(Value, nd).ToString();
                OK[i] = SC_D.Validate_Object(ss[i], nd, out Val[i]);
                Val[i] = Value;
            }
        }
        public void setValue_SI(int nr, double Value, string sFormat)
        {
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if (i >= 0)
            {
                nd = getNamedData();
                ss[i] = SC_D.ConvertToIPifNecessary(Value, nd).ToString(sFormat);
                OK[i] = SC_D.Validate_Object(ss[i], nd, out Val[i]);
                Val[i] = Value;
            }
        }

        /// <summary>
        /// Text input replaces the text and, through validation, the number and flag.
        /// </summary>
        public void setValue_SI(int nr, string s)  // kommt immer aus GUI
        {
            NamedData nd = CI.getNamedData();
            int i = Array.IndexOf(nd.ValidNumbers, nr);
            if (i >= 0)
            {
                ss[i] = SC_D.sConvertToIPifNecessary(s, getNamedData());
                OK[i] = SC_D.Validate_Object(ss[i], getNamedData(), out Val[i]);
            }
        }
        public void validate()  // kommt immer nach aus GUI
        {
            int ii = ActIndex();
            if (ii >= 0)
            {
                OK[ii] = SC_D.Validate_Object(ss[ii], getNamedData(), out Val[ii]);
            }
        }

        public void setActNr(int alternativeNr)
        {
            this.alternativeNr = alternativeNr;
        }
        #endregion

        /// <summary>
        /// Handles the entry count first, then each entry. Below data version 20 entries are stored
        /// by position, and stored entries beyond the current count are read into throwaway locals
        /// so the stream stays in step. Newer data also stores each entry's valid number. Loading
        /// places the entry wherever that number now sits and drops entries whose number is no
        /// longer valid.
        /// </summary>
        public override void LoadSave()
        {
            CI.LoadSave();
            int ii = 0;
            int ic = 0;
            string s = "";
            double d = 0;
            bool b = false;
            NamedData nd = CI.getNamedData();
            ic = nd.ValidNumbers.Length;
            if (!SC_LS.coLoad) ii = ic;
            SC_LS.LoadSave_Object(ref ii);
            if (SC_LS.DataVersion < 20)
            {
                for (int i = 0; i < ii; i++)
                {
                    if (i < ic) // sonst sp. laden, immer speichern
                    {
                        SC_LS.LoadSave_Object(ref ss[i]); SC_LS.LoadSave_Object(ref Val[i]); SC_LS.LoadSave_Object(ref OK[i]);
                    }
                    else
                    {
                        SC_LS.LoadSave_Object(ref s); SC_LS.LoadSave_Object(ref d); SC_LS.LoadSave_Object(ref b);
                    }
                }
            }
            else
            {
                int jj;
                int tmpValidNr = 0;
                for (int i = 0; i < ii; i++)
                {
                    if (SC_LS.coLoad)
                    {
                        SC_LS.LoadSave_Object(ref s); SC_LS.LoadSave_Object(ref d); SC_LS.LoadSave_Object(ref b);
                        SC_LS.LoadSave_Object(ref tmpValidNr);

                        jj = Array.IndexOf(nd.ValidNumbers, tmpValidNr);

                        if (jj >= 0 && jj < ic)
                        {
                            ss[jj] = s; Val[jj] = d; OK[jj] = b;
                        }
                    }
                    else
                    { SC_LS.LoadSave_Object(ref ss[i]); SC_LS.LoadSave_Object(ref Val[i]); SC_LS.LoadSave_Object(ref OK[i]); SC_LS.LoadSave_Object(ref nd.ValidNumbers[i]); }
                }
            }

        }
        /// <summary>
        /// Equal when CI.Val and the count of valid numbers match and every text matches by
        /// position; numbers and flags are not compared.
        /// </summary>
        public override bool Identical(object o)
        {
            NamedData nd = CI.getNamedData();
            NamedData nd2 = ((VariantData_NV)o).CI.getNamedData();

            bool b;
            if (CI.Val != ((VariantData_NV)o).CI.Val || nd.ValidNumbers.Length != nd2.ValidNumbers.Length) b = false;
            else
            {
                b = true;
                for (int i = 0; i < nd.ValidNumbers.Length; i++)
                {
                    if (b) b = ss[i] == ((VariantData_NV)o).ss[i];
                }
            }
            return b;
        }
        /// <summary>
        /// CI is copied first, so the loop runs over the copied named data's valid numbers.
        /// </summary>
        public override void Assign(object o)
        {
            CI.Assign(((VariantData_NV)o).CI);
            NamedData nd = CI.getNamedData();
            for (int i = 0; i < nd.ValidNumbers.Length; i++)
            {
                ss[i] = ((VariantData_NV)o).ss[i];
                Val[i] = ((VariantData_NV)o).Val[i];
                OK[i] = ((VariantData_NV)o).OK[i];
            }
        }
        /// <summary>
        /// When GetSet is true, the GUI gets the active text. Otherwise the edited string is kept
        /// only if SC_D.Validate_EditedObject accepts it. On rejection the entry is marked not OK
        /// and o is set back to the previous text.
        /// </summary>
        public override void EditedObject(bool GetSet, ref object o)  // von GUI gerufen
        {
            int ii = ActIndex();
            if (GetSet) o = ss[ii];
            else
            {
                if (ii >= 0)
                {
                    string s = (string)o;
                    NamedData nd = getNamedData();
                    if (SC_D.Validate_EditedObject(s, nd))
                    {
                        ss[ii] = s;
                        OK[ii] = SC_D.Validate_Object(ss[ii], nd, out Val[ii]);
                    }
                    else {
                        OK[ii] = false;
                        o = ss[ii];
                    }
                }
            }
        }
        public override bool isOK()
        {
            int ii = ActIndex();
            if (ii >= 0 && ii < OK.Length)
                return OK[ActIndex()];
            else return false;
        }
        /// <summary>
        /// Rebuilds the text of every OK entry from its stored number through the current unit
        /// conversion. With "#0.####", a converted 1.234567 becomes 1.2346. Entries not OK keep
        /// their text.
        /// </summary>
        public void unitsChanged()
        {
            NamedData nd = SC_D.getNamedData(Index_NamedData);
            NamedData nd2 = CI.getNamedData();
            for (int i = 0; i < nd2.ValidNumbers.Length; i++)
            {
                if (OK[i])
                {
                    ss[i] = SC_D.ConvertToIPifNecessary(Val[i], nd).ToString("#0.####");
                }

            }
        }

    }
}
