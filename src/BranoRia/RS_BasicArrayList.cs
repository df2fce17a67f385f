/*
 * Provides ArrayList subclasses for typed collections. C_BasicArrayList creates elements through
 * createObject and can stamp each added or inserted element with a unique identifying number found
 * by getFreeNr. It forwards copying, comparison, validation, database reads and writes, and unit
 * changes to its C_Basic elements, while subclasses supply the element type and how numbers are
 * read and stored. myArrayList adds variadic construction and an add that skips duplicates.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JALLELIO;

namespace BranoRia
{
    public class C_BasicArrayList : ArrayList
    {
        /// <summary>
        /// When true, Add and Insert overwrite each new element's number with a free one.
        /// </summary>
        public bool AllElements_UniqueIdentNr;
        public int MinUniqeIdentNr;
        /// <summary>
        /// Sets the direction of the search for a free number: upward when true, downward when
        /// false.
        /// </summary>
        public bool UniqeNrPlus = true;

        // Checks if the number of an object is already included in the ArrayList
        // The function must have the following form:
        // function a(Nr_: integer; ArrayList_: T_Row_ArrayList): boolean;
        // and will be delivered externally to the ArrayList
        // When the number is already included in this ArrayList, than the function must deliver true
        // When the number is not included, than the must deliver false
        public co_Nr_Object CheckExternal = null;

        public C_BasicArrayList()
            : base()
        {
            AllElements_UniqueIdentNr = false;
            MinUniqeIdentNr = 0;
            UniqeNrPlus = true;
        }

        public void SetMinUniqeIdentNr(int MinUniqeIdentNr)
        {
            AllElements_UniqueIdentNr = true;
            this.MinUniqeIdentNr = MinUniqeIdentNr;
            UniqeNrPlus = true;
        }

        public void SetMinUniqeIdentNr(int MinUniqeIdentNr, bool UniqeNrPlus)
        {
            AllElements_UniqueIdentNr = true;
            this.MinUniqeIdentNr = MinUniqeIdentNr;
            this.UniqeNrPlus = UniqeNrPlus;
        }

        // virtual function for the new generation of an element of the correct object type
        // IMPORTANT because the elements will never be set with operator new
        public virtual object createObject()
        {
            // Subclasses return a new element of their type; the default gives null.
            return null;
        }

        public virtual object getJSON()
        {
            return null;
        }

        public virtual int getIdentNrOfObject(object o)
        {
            return 0;
        }

        public virtual void setIdentNrToObject(int IdentNr, object o)
        {

        }

        // This function assigns the ArrayList C_BasicArrayList Array_
        // to this instance of the class
        //
        // Array_: C_BasicArrayList
        // Assign_: IndividualData Assign-Specifier
        public virtual void Assign(C_BasicArrayList al, Num_GetObjects Assign_)
        {
            // Numbering is suspended during the copy so Add does not stamp new numbers on the
            // copied elements.
            bool uni = AllElements_UniqueIdentNr;
            AllElements_UniqueIdentNr = false;
            // With equal counts the data is copied into the existing elements in place; otherwise
            // the list is rebuilt from new elements made by createObject.
            if (Count == al.Count)
            {
                for (int i = 0; i < al.Count; i++)
                    (this[i] as C_Basic).Assign(al[i], Assign_);
            }
            else
            {
                Clear();
                object o;
                for (int i = 0; i < al.Count; i++)
                {
                    o = createObject();
                    (o as C_Basic).Assign(al[i], Assign_);
                    Add(o);
                }
            }
            AllElements_UniqueIdentNr = uni;
        }

        public void Assign(C_BasicArrayList al)
        {
            Assign(al, Num_GetObjects.Assign);
        }

        // This function checks if this instance of the class is identical with the
        // instance of the C_BasicArrayList 'alist'
        // alist: C_BasicArrayList
        // Compare_: IndividualData Comapare-Specifier
        public virtual bool IdenticalAs(C_BasicArrayList al, Num_GetObjects Compare_)
        {
            // Two lists are identical only if their counts match and every pair at the same index
            // is identical; once a pair differs, the remaining pairs are not compared.
            bool result = (Count == al.Count);
            if (result)
            {
                object o1, o2;
                for (int n = 0; n < Count; n++)
                    if (result)
                    {
                        o1 = this[n];
                        o2 = al[n];
                        result = (o1 as C_Basic).IdenticalAs(o2, Compare_);
                    }
            }
            return result;
        }

        public bool IdenticalAs(C_BasicArrayList al)
        {
            return IdenticalAs(al, Num_GetObjects.Compare);
        }

        /// <summary>
        /// Starts at MinUniqeIdentNr and steps by one in the chosen direction until neither the
        /// elements nor CheckExternal (when set) report the number as taken. For example, a minimum
        /// of 1 with 1, 2 and 4 in use gives 3.
        /// </summary>
        public virtual int getFreeNr()
        {
            int FreeNr = MinUniqeIdentNr;
            bool go1 = true;
            while (go1)
            {
                if (CheckExternal == null)
                {
                    go1 = false;
                    foreach (object o in this)
                    {
                        if (FreeNr == getIdentNrOfObject(o))
                            go1 = true;
                    }
                }
                else
                    go1 = CheckExternal(FreeNr, this);
                if (go1)
                {
                    if (UniqeNrPlus)
                        FreeNr = FreeNr + 1;
                    else
                        FreeNr = FreeNr - 1;
                }
            }
            return FreeNr;
        }

        /// <summary>
        /// Returns the last element carrying the number, or null.
        /// </summary>
        public object getObjectWithNr(int nr)
        {
            object o1 = null;
            foreach (object o in this)
                if (nr == getIdentNrOfObject(o))
                    o1 = o;
            return o1;
        }

        /// <summary>
        /// Gives the last match; with no match, o is null and index stays 0.
        /// </summary>
        public void getObjectWithNrIndex(int nr, out object o, out int index)
        {
            o = null;
            index = 0;
            int i = 0;
            foreach (object oo in this)
            {
                if (nr == getIdentNrOfObject(oo))
                {
                    o = oo;
                    index = i;
                }
                i++;
            }
        }

        public int getIndexOfObjectWithNr(int nr)
        {
            int result = -1;
            int i = 0;
            // Searches only when numbering is on and returns the first match; otherwise it returns
            // -1.
            if (AllElements_UniqueIdentNr)
            {
                while (result < 0 & i < Count)
                {
                    if (getIdentNrOfObject(this[i]) == nr)
                        result = i;
                    i++;
                }
            }
            return result;
        }

        /// <summary>
        /// Because of that lookup, nothing is removed unless numbering is on.
        /// </summary>
        public bool RemoveObjectWithNr(int nr)
        {
            int i = getIndexOfObjectWithNr(nr);
            if (i >= 0)
            {
                RemoveAt(i);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The number is chosen before the element is stored, so getFreeNr does not see the new
        /// element itself.
        /// </summary>
        public override int Add(object value)
        {
            if (AllElements_UniqueIdentNr)
                setIdentNrToObject(getFreeNr(), value);

            return base.Add(value);
        }

        public override void Insert(int index, object value)
        {
            if (AllElements_UniqueIdentNr)
                setIdentNrToObject(getFreeNr(), value);

            base.Insert(index, value);
        }

        public int Add()
        {
            return Add(createObject());
        }

        public void Insert(int index)
        {
            Insert(index, createObject());
        }

        public object first()
        {
            if (Count > 0)
                return this[0];
            else
                return null;
        }

        public object last()
        {
            if (Count > 0)
                return this[Count - 1];
            else
                return null;
        }

        // Index1 = 0-based
        // Index2 = 0-based-included
        public ArrayList getSubList(int index1, int index2)
        {
            ArrayList al = new ArrayList();
            // Both indices are inclusive and the upper one is clamped to Count; for example, (1,
            // 10) on 4 elements gives indices 1 to 3. A negative start or a reversed range gives
            // an empty list.
            if (index1 >= 0 && index2 >= index1)
            {
                for (int i = index1; i < Count && i <= index2; i++)
                    al.Add(this[i]);
            }
            return al;
        }

        public ArrayList getSubList(bool first, int CountEl)
        {
            // Takes the first or last CountEl elements; for example, the last 3 of 5 are indices 2
            // to 4. Asking for more than Count from the end gives an empty list, because the start
            // becomes negative.
            if (first)
                return getSubList(0, CountEl - 1);
            else
                return getSubList(Count - CountEl, Count - 1);
        }

        public virtual string getSQLcommand_ReadDataFromDB()
        {
            return "";
        }

        /// <summary>
        /// Replaces the content with one element per result row, each filled by its ReadFromDB(1)
        /// from the current row. Numbering is off meanwhile, so Add does not overwrite numbers the
        /// elements read.
        /// </summary>
        public virtual void ReadFromDB(string sSQL)
        {
            if (sSQL != "")
            {
                SC_ADO.CreateCommandReader(sSQL);
                Clear();
                bool uni = AllElements_UniqueIdentNr;
                AllElements_UniqueIdentNr = false;
                while (SC_ADO.Read())
                {
                    C_Basic ob = (C_Basic)createObject();
                    ob.ReadFromDB(1);
                    Add(ob);
                }
                AllElements_UniqueIdentNr = uni;
                SC_ADO.DisposeCommandReader();
            }
        }

        public virtual void ReadFromDB()
        {
            string sSQL = getSQLcommand_ReadDataFromDB();
            ReadFromDB(sSQL);
        }

        public virtual void WriteToDB()
        {
            // Each element inserts its own table rows.
            foreach (C_Basic ob in this)
                ob.InsertDataToDB_Tables();
        }

        public virtual bool ValidateData(Num_Validation NumValidation, out string ertext)
        {
            ertext = "";
            bool ok = true;
            // Stops at the first failing element, whose message is left in ertext.
            for (int n = 0; ok && n < Count; n++)
                ok = (this[n] as C_Basic).ValidateData(NumValidation, out ertext);
            return ok;
        }

        public virtual bool ValidateData(Num_Validation NumValidation, out string ertext, ref int indexError, ref object oError)
        {
            ertext = "";
            bool ok = true;
            int n = 0;
            // Also reports the failing element and its index; on success, the ref arguments are
            // left unchanged.
            while (ok && n < Count)
            {
                ok = (this[n] as C_Basic).ValidateData(NumValidation, out ertext);
                if (!ok)
                {
                    indexError = n;
                    oError = this[n];
                }
                n++;
            }
            return ok;
        }

        /// <summary>
        /// Wraps an index that has run past the end by one pass; for example, 5 with Count 4 gives
        /// 1. Indices below Count are returned unchanged.
        /// </summary>
        public static int NextIndexSafe(int i, int Count_)
        {
            int j = i;
            if (j >= Count_)
                j = j - Count_;
            return j;
        }

        public int NextIndexSafe(int i)
        {
            return NextIndexSafe(i, Count);
        }

        public void RemoveNullObjects()
        {
            int n = 0;
            while (n < Count)
            {
                if (this[n] == null)
                {
                    RemoveAt(n);
                    // Stepping back after RemoveAt keeps n on the element that moved into the
                    // freed slot.
                    n--;
                }
                n++;
            }
        }

        /// <summary>
        /// Unlike C_Basic.unitsChanged_, only C_Basic elements are notified.
        /// </summary>
        public void unitsChanged()
        {
            foreach (object o in this)
            {
                if (o is C_Basic)
                    (o as C_Basic).unitsChanged();
            }
        }
    }

    public class myArrayList : ArrayList
    {
        public myArrayList(params object[] oo)
            : base()
        {
            // A null params array is skipped.
            if (oo != null)
                add(oo);
        }

        public void add(params object[] oo)
        {
            foreach (object o in oo)
                Add(o);
        }

        /// <summary>
        /// Ignores null and any object already contained, as judged by Contains (Equals).
        /// </summary>
        public void addIfNotIncluded(object o)
        {
            if (o != null)
            {
                if (!(Contains(o)))
                    Add(o);
            }
        }
    }
}
