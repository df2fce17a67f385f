/*
 * Provides list-based data containers that read and write themselves through
 * SC_LS.LoadSave_Object, compare themselves with each other and copy themselves from each other. A
 * single LoadSave method serves both directions: SC_LS.coLoad or a passed flag picks the branch,
 * and because the same calls run in the same order for both, whatever is saved is read back in the
 * same sequence, with each count ahead of its elements. C_SimpleArrayList holds elements of one
 * kind chosen by kindSimpleArrayList. C_VarArrayList holds rows of VarListData whose columns each
 * have their own kind. String_N wraps a plain text, and String_NV pairs a text with a parsed value
 * Val and an OK flag, converting values for display through SC_D and an index into named data.
 * C_SimpleErg and C_SimpleErgArrayList keep named numeric results.
 */
using System;
using System.Collections;
using Newtonsoft.Json.Linq;

namespace BranoRia
    {
    /// <summary>
    /// Keeps its elements in an untyped ArrayList whose element type is set only by kind; almost
    /// every method casts elements to the type that kind implies, so an element of another type
    /// makes those casts throw InvalidCastException.
    /// </summary>
    public class C_SimpleArrayList : C_BaseData_N
        {
        #region Variables

        /// <summary>
        /// Decides which branch runs in LoadSave, Identical, Assign, isIncluded and getJasonArray;
        /// a kind that a method has no branch for is silently skipped there.
        /// </summary>
        public kindSimpleArrayList kind;
        public ArrayList List;
        /// <summary>
        /// Optional factory that createObject calls with an element index; when it is null, only
        /// the String_NV kind gets a default element and every other kind gets null.
        /// </summary>
        public TcreaeObject create_object = null;

        #endregion

        #region Constructor

        public C_SimpleArrayList(kindSimpleArrayList kind)
            {
            this.kind = kind;
            List = new ArrayList();
            }

        #endregion

        #region overrides

        /// <summary>
        /// Stream layout is the element count followed by each element in list order, with a
        /// double_2 element written as d1 then d2.
        /// </summary>
        public override void LoadSave()
            {
            int i, j = 0, k = 0;
            Double d = 0;
            Single f = 0;
            String s = "";
            Tdouble_2 xy;

            if (SC_LS.coLoad)
                {
                // Clearing before reading makes the loaded elements replace the old ones instead
                // of being appended to them.
                List.Clear();
                // Receives the stored count; with a count of 0 no loop body runs and the list
                // stays empty.
                SC_LS.LoadSave_Object(ref j);

                if (kind == kindSimpleArrayList.string_)
                    {
                    for (i = 0; i < j; i++)
                        {
                        SC_LS.LoadSave_Object(ref s);
                        List.Add(s);
                        }
                    }
                else if (kind == kindSimpleArrayList.integer_)
                    {
                    for (i = 0; i < j; i++)
                        {
                        SC_LS.LoadSave_Object(ref k);
                        List.Add(k);
                        }
                    }
                else if (kind == kindSimpleArrayList.double_)
                    {
                    for (i = 0; i < j; i++)
                        {
                        SC_LS.LoadSave_Object(ref d);
                        List.Add(d);
                        }
                    }
                else if (kind == kindSimpleArrayList.float_single)
                    {
                    for (i = 0; i < j; i++)
                        {
                        SC_LS.LoadSave_Object(ref f);
                        List.Add(f);
                        }
                    }
                else if (kind == kindSimpleArrayList.double_2)
                    {
                    for (i = 0; i < j; i++)
                        {
                        xy = new Tdouble_2();
                        SC_LS.LoadSave_Object(ref xy.d1);
                        SC_LS.LoadSave_Object(ref xy.d2);
                        List.Add(xy);
                        }
                    }
                else if (kind == kindSimpleArrayList.String_NV)
                    {
                    for (i = 0; i < j; i++)
                        {
                        // The element is made through createObject before the stream call, so a
                        // custom create_object factory decides which object receives the stored
                        // data for index i.
                        Object o = createObject(i);
                        SC_LS.LoadSave_Object(ref o);
                        List.Add(o);
                        }
                    }
                }
            else
                {
                // Writing List.Count first tells the load branch how many elements follow.
                j = List.Count;
                SC_LS.LoadSave_Object(ref j);

                if (kind == kindSimpleArrayList.string_)
                    {
                    for (i = 0; i < j; i++)
                        {
                        s = (String)List[i];
                        SC_LS.LoadSave_Object(ref s);
                        }
                    }
                else if (kind == kindSimpleArrayList.integer_)
                    {
                    for (i = 0; i < j; i++)
                        {
                        k = (int)List[i];
                        SC_LS.LoadSave_Object(ref k);
                        }
                    }
                else if (kind == kindSimpleArrayList.double_)
                    {
                    for (i = 0; i < j; i++)
                        {
                        d = (Double)List[i];
                        SC_LS.LoadSave_Object(ref d);
                        }
                    }
                else if (kind == kindSimpleArrayList.float_single)
                    {
                    for (i = 0; i < j; i++)
                        {
                        f = (Single)List[i];
                        SC_LS.LoadSave_Object(ref f);
                        }
                    }
                else if (kind == kindSimpleArrayList.double_2)
                    {
                    for (i = 0; i < j; i++)
                        {
                        xy = (Tdouble_2)List[i];
                        SC_LS.LoadSave_Object(ref xy.d1);
                        SC_LS.LoadSave_Object(ref xy.d2);
                        }
                    }
                else if (kind == kindSimpleArrayList.String_NV)
                    {
                    for (i = 0; i < j; i++)
                        {
                        Object o = List[i];
                        SC_LS.LoadSave_Object(ref o);
                        }
                    }
                }
            }

        //--------------------------------------------------------------------

        public override bool Identical(Object o)
            {
            // Casts o without a type check; kind and count must match before any element is looked
            // at. Elements are compared pairwise by position, so [1,2] and [2,1] are not
            // identical. Once b turns false, the `if (b)` guards skip every later comparison, but
            // the loop still runs to the end.
            bool b = kind == ((C_SimpleArrayList)o).kind &&
                    List.Count == ((C_SimpleArrayList)o).List.Count;

            if (b)
                {
                int i;

                if (kind == kindSimpleArrayList.string_)
                    {
                    for (i = 0; i < List.Count; i++)
                        {
                        if (b) b = (string)List[i] == (string)((C_SimpleArrayList)o).List[i];
                        }
                    }
                else if (kind == kindSimpleArrayList.integer_)
                    {
                    for (i = 0; i < List.Count; i++)
                        {
                        if (b) b = (int)List[i] == (int)((C_SimpleArrayList)o).List[i];
                        }
                    }
                else if (kind == kindSimpleArrayList.double_)
                    {
                    for (i = 0; i < List.Count; i++)
                        {
                        // Equality is exact: 0.1+0.2 and 0.3 differ, and NaN never equals NaN, so
                        // a list holding NaN is never identical even to a copy of itself.
                        if (b) b = (double)List[i] == (double)((C_SimpleArrayList)o).List[i];
                        }
                    }
                else if (kind == kindSimpleArrayList.float_single)
                    {
                    for (i = 0; i < List.Count; i++)
                        {
                        if (b) b = (Single)List[i] == (Single)((C_SimpleArrayList)o).List[i];
                        }
                    }
                else if (kind == kindSimpleArrayList.double_2)
                    {
                    for (i = 0; i < List.Count; i++)
                        {
                        if (b) b = ((Tdouble_2)List[i]).d1 == ((Tdouble_2)((C_SimpleArrayList)o).List[i]).d1 &&
                            ((Tdouble_2)List[i]).d2 == ((Tdouble_2)((C_SimpleArrayList)o).List[i]).d2;
                        }
                    }
                else if (kind == kindSimpleArrayList.String_NV)
                    {
                    for (i = 0; i < List.Count; i++)
                        {
                        // String_NV.Identical compares only the text, so two elements with equal
                        // Val but different text, such as "1" and "1.0", count as different.
                        if (b) b = ((String_NV)List[i]).Identical(((C_SimpleArrayList)o).List[i]);
                        }
                    }
                }
            return b;
            }
        
        /// <summary>
        /// Replaces the contents with copies of o's elements. The casts follow this list's kind,
        /// not the source's kind.
        /// </summary>
        public override void Assign(Object o)
            {
            int i;
            C_SimpleArrayList sal = (C_SimpleArrayList)o;
            // The list is cleared before the source is read, so passing this same instance ends
            // with an empty list, because sal.List.Count is then zero.
            List.Clear();

            if (kind == kindSimpleArrayList.string_)
                {
                for (i = 0; i < sal.List.Count; i++)
                    List.Add((string)sal.List[i]);
                }
            else if (kind == kindSimpleArrayList.integer_)
                {
                for (i = 0; i < sal.List.Count; i++)
                    List.Add((int)sal.List[i]);
                }
            else if (kind == kindSimpleArrayList.double_)
                {
                for (i = 0; i < sal.List.Count; i++)
                    List.Add((double)sal.List[i]);
                }
            else if (kind == kindSimpleArrayList.float_single)
                {
                for (i = 0; i < sal.List.Count; i++)
                    List.Add((Single)sal.List[i]);
                }
            else if (kind == kindSimpleArrayList.double_2)
                {
                for (i = 0; i < sal.List.Count; i++)
                    {
                    // Each pair is rebuilt field by field into a new Tdouble_2, so the copy is a
                    // separate object from the source pair.
                    Tdouble_2 xy = (Tdouble_2)sal.List[i];
                    Tdouble_2 xy1 = new Tdouble_2();
                    xy1.d1 = xy.d1;
                    xy1.d2 = xy.d2;
                    List.Add(xy1);
                    }
                }
            else if (kind == kindSimpleArrayList.String_NV)
                {
                for (i = 0; i < sal.List.Count; i++)
                    {
                    String_NV sc = (String_NV)sal.List[i];
                    // Building the element through createObject and then calling Assign copies
                    // text, Val, OK and the named-data index into an object the factory chose.
                    String_NV sc1 = (String_NV)createObject(i);
                    sc1.Assign(sc);
                    List.Add(sc1);
                    }
                }
            }

        #endregion

        #region Methods

        /// <summary>
        /// Appends without checking that o matches kind.
        /// </summary>
        public void Add(Object o) {  List.Add(o); }

        /// <summary>
        /// For the double_2 kind the two values become one pair element. For any other kind they
        /// are added as two separate boxed doubles, so Add(1.5, 2.0) on a double_ list grows Count
        /// by 2.
        /// </summary>
        public void Add(double d1, double d2)
            {
            if (kind == kindSimpleArrayList.double_2)
                {
                Tdouble_2 o = new Tdouble_2();
                o.d1 = d1;
                o.d2 = d2;
                List.Add(o);
                }
            else
                {
                Add((object)d1);
                Add((object)d2);
                }
            }

        //--------------------------------------------------------------------

        public void Add(params Object[] o)
            {
            // Appends the arguments in order; with no arguments nothing is added.
            for (int i = 0; i < o.Length; i++)
                List.Add(o[i]);
            }

        //--------------------------------------------------------------------
        
        public void Add(double [] dd)
            {
            // Each entry is stored as a boxed double, so Count grows by dd.Length.
            for (int i = 0; i < dd.Length; i++)
                List.Add(dd[i]);
            }

        //--------------------------------------------------------------------

        public int CountVal() => List.Count;

        /// <summary>
        /// Unchecked: an index out of range throws ArgumentOutOfRangeException, and a non-int
        /// element throws InvalidCastException. The _C variants below check the range and return 0
        /// or "" instead.
        /// </summary>
        public int iVal(int index) { return (int)List[index]; }

        public int iVal_C(int index)
            {
            if (index >= 0 && index < List.Count) return (int)List[index];
            else return 0;
            }

        /// <summary>
        /// Out-of-range indexes at or above Count give NaN, unlike dVal_C which gives 0. A negative
        /// index passes the Count test and makes the indexer throw. For the String_NV kind the
        /// element's Val is returned.
        /// </summary>
        public Double dVal(int index)
            {
            if (List.Count > index)
                {
                if (kind == kindSimpleArrayList.String_NV)
                    return ((String_NV)List[index]).Val;
                else
                    return (Double)List[index];
                }
            else return double.NaN;
            }

        /// <summary>
        /// Returns null for any kind other than String_NV; within that kind the index is not
        /// range-checked.
        /// </summary>
        public String_NV SNV(int index)
            { 
            if (kind == kindSimpleArrayList.String_NV) return (String_NV)List[index];
            else return null;
            }

        /// <summary>
        /// Converts the stored value for the unit ui through SC_D.ConvertToIPifNecessary; the
        /// element must be a boxed double, so a String_NV list throws here.
        /// </summary>
        public Double dVal(int index, UNITid ui) { return SC_D.ConvertToIPifNecessary((Double)List[index], ui); }
        
        public String dVal(int index, UNITid ui, string sFormat) { return SC_D.ConvertToIPifNecessary((Double)List[index], ui).ToString(sFormat); }
        
        /// <summary>
        /// Reads one half of a pair: indexd 0 gives d1, and any other value, such as 1 or 5, gives
        /// d2.
        /// </summary>
        public Double dVal(int index, int indexd)
            {
            Tdouble_2 dd = (Tdouble_2)List[index];

            if (indexd == 0) return dd.d1;
            else return dd.d2;
            }

        /// <summary>
        /// The range is checked at both ends, and 0 is returned outside it.
        /// </summary>
        public Double dVal_C(int index)
            {
            if (index >= 0 && index < List.Count)
                {
                if (kind == kindSimpleArrayList.String_NV)
                    return ((String_NV)List[index]).Val;
                else
                    return (Double)List[index];
                }
            else
                return 0;
            }

        public Single fVal(int index) { return (Single)List[index]; }

        public Single fVal_C(int index)
            {
            if (index >= 0 && index < List.Count) return (Single)List[index];
            else return 0;
            }

        public String sVal(int index) { return (String)List[index]; }

        public String sVal_C(int index)
            {
            if (index >= 0 && index < List.Count) return (String)List[index];
            else return "";
            }

        /// <summary>
        /// Reads through dVal, so on a String_NV list the sum uses the element's Val and the
        /// element is then replaced by a boxed double. An index at or above Count makes dVal return
        /// NaN, and then the assignment throws.
        /// </summary>
        public void AddValue(int index, Double d)
            {
            Double dd = dVal(index) + d;
            List[index] = dd;
            }

        /// <summary>
        /// Out-of-range indexes are ignored instead of throwing.
        /// </summary>
        public void AddValue_C(int index, Double d)
            {
            if (index >= 0 && index < List.Count)
                {
                Double dd = dVal(index) + d;
                List[index] = dd;
                }
            }

        public void AddValue(int index, Single d)
            {
            // fVal casts directly, so the element must be a boxed Single.
            Single dd = fVal(index) + d;
            List[index] = dd;
            }

        public void AddValue_C(int index, Single d)
            {
            if (index >= 0 && index < List.Count)
                {
                Single dd = fVal(index) + d;
                List[index] = dd;
                }
            }

        /// <summary>
        /// Division follows IEEE rules with no exception: 4/0 stores +Infinity and 0/0 stores NaN.
        /// </summary>
        public void DivideValue(int index, Double d)
            {
            Double dd = dVal(index) / d;
            List[index] = dd;
            }

        public void DivideValue_C(int index, Double d)
            {
            if (index >= 0 && index < List.Count)
                {
                Double dd = dVal(index) / d;
                List[index] = dd;
                }
            }

        /// <summary>
        /// Keeps a running maximum at index. When the stored value is NaN, d &gt; NaN is false, so
        /// NaN is never replaced.
        /// </summary>
        public void ExchangeIfGreater(int index, Double d)
            {
                if (d > dVal(index)) List[index] = d;
                }

        public void ExchangeIfGreater_C(int index, Double d)
            {
            if (index >= 0 && index < List.Count)
                {
                if (d > dVal(index)) List[index] = d;
                }
            }

        /// <summary>
        /// Stores o without a range or kind check.
        /// </summary>
        public void Exchange(int index, object o)
            {
            List[index] = o;
            }

        public void Exchange_C(int index, object o)
            {
            if (index >= 0 && index < List.Count)
                {
                List[index] = o;
                }
            }

        /// <summary>
        /// The same reference o is added every time, so a mutable object then appears Count times
        /// as one shared instance; a Count of zero or less adds nothing.
        /// </summary>
        public void Add_Count(int Count, object o)
            {
            for (int i = 0; i < Count; i++) Add(o);
            }

        /// <summary>
        /// ArrayList.IndexOf matches with Equals and returns -1 when nothing matches, so a boxed
        /// int 3 does not match a boxed double 3.0.
        /// </summary>
        public int indexOfObject(Object o) 
            {
            return List.IndexOf(o); 
            }

        /// <summary>
        /// ret stays true while no element matches, and the loop stops at the first equal element;
        /// the negated result is therefore true when o is found. An empty list gives false. For the
        /// double_2 and String_NV kinds no comparison runs, so the result is always false. Unboxing
        /// requires the exact type, so passing an int to a double_ list throws
        /// InvalidCastException.
        /// </summary>
        public bool isIncluded(Object o)
            {
            bool ret = true;
            int i = 0;
            object o1;

            while (i<List.Count && ret == true)
                {
                o1 = List[i];
                if (kind == kindSimpleArrayList.string_)
                    ret = (string)o1 != (string)o;
                else if (kind == kindSimpleArrayList.integer_)
                    ret = (int)o1 != (int)o;
                else if (kind == kindSimpleArrayList.double_)
                    ret = (double)o1 != (double)o;
                else if (kind == kindSimpleArrayList.float_single)
                    ret = (Single)o1 != (Single)o;
                i++;
                }
            return !ret;
            }

        /// <summary>
        /// The array always has Count entries but is filled only for the double_ kind; every other
        /// kind returns that many zeros.
        /// </summary>
        public double [] ToDoubleArray()
            {
            int iCount = CountVal();
            Double[] d = new Double[iCount];

            if (kind == kindSimpleArrayList.double_)
                {
                for (int i = 0; i < iCount; i++) d[i] = dVal(i);
                }
            return d;
            }

        /// <summary>
        /// Returns null on an empty list, which is indistinguishable from a stored null first
        /// element.
        /// </summary>
        public Object First()
            {
            if (CountVal() > 0) return List[0];
            else return null;
            }


        public Object Last()
            {
            if (CountVal() > 0) return List[CountVal() - 1];
            else return null;
            }

        /// <summary>
        /// The factory receives the index it is given. The default String_NV element has an empty
        /// name, an undefined unit, value 0.0, a maximum length of 6 and limits 0 to 0.
        /// </summary>
        public Object createObject(int index)
            {
            if (create_object != null) return create_object(index);
            else
                {
                if (kind == kindSimpleArrayList.String_NV)
                    return new String_NV("", UNITid.not_defined, 0.0, 6, 0, 0);
                else
                    return null;
                }
            }

        /// <summary>
        /// Rebuilds each String_NV's text for the current display units; the lists of other kinds
        /// are left unchanged.
        /// </summary>
        public void unitsChanged()
        {
            if (kind == kindSimpleArrayList.String_NV)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    Object o = List[i];
                    ((String_NV)o).unitsChanged();
                }
            }
        }
        /// <summary>
        /// IDM 0 inserts, 1 deletes and 2 moves, and any other value does nothing. An insert with
        /// index from 0 to Count goes at that position; any other index appends, so index -1 on
        /// three elements adds a fourth at the end. The new element comes from createObject(index +
        /// 1), which is null for non-String_NV kinds that have no factory. Out-of-range deletes and
        /// moves are ignored.
        /// </summary>
        public void InsertDeleteMove(int IDM, int index, int indexMoveFrom)
            {
            int c = CountVal();
            object o = null;

            if (IDM == 0)   // insert
                {
                o = createObject(index + 1);
                if (index >= 0 && index <= c) List.Insert(index, o);
                else Add(o);
                }
            else if (IDM == 1)  // delete
                {
                if (index >= 0 && index < c) List.RemoveAt(index);
                }
            else if (IDM == 2)  // move
                {
                if (index >= 0 && index < c && indexMoveFrom >= 0 && indexMoveFrom < c && index != indexMoveFrom)
                    {
                    o = List[indexMoveFrom];
                    List.RemoveAt(indexMoveFrom);
                    int i = index;
                    // Removing the source first shifts every later element left by one, so a
                    // target after the source is decremented. For [A,B,C,D], moving 1 to 3 gives
                    // [A,C,B,D]; moving 3 to 1 gives [A,D,B,C].
                    if (i > indexMoveFrom) i--;
                    List.Insert(i, o);
                    }
                }
            }

        /// <summary>
        /// Builds a Newtonsoft JArray in list order. A double_2 list becomes nested pairs
        /// [[d1,d2],...], and String_NV entries use getValueJSON, so blank texts become NaN.
        /// </summary>
        public JArray getJasonArray()
            {
            JArray ja = new JArray();

            if (kind == kindSimpleArrayList.string_)
                {
                for (int i = 0; i < List.Count;i++) ja.Add((string)List[i]);
                }
            else if (kind == kindSimpleArrayList.integer_)
                {
                for (int i = 0; i < List.Count; i++) ja.Add((int)List[i]);
                }
            else if (kind == kindSimpleArrayList.double_)
                {
                for (int i = 0; i < List.Count; i++) ja.Add((double)List[i]);
                }
            else if (kind == kindSimpleArrayList.float_single)
                {
                for (int i = 0; i < List.Count; i++) ja.Add((float)List[i]);
                }
            else if (kind == kindSimpleArrayList.double_2)
                {
                for (int i = 0; i < List.Count; i++)
                    {
                    JArray ja1 = new JArray();
                    ja1.Add(((Tdouble_2)List[i]).d1);
                    ja1.Add(((Tdouble_2)List[i]).d2);

                    ja.Add(ja1);
                    }
                }
            else if (kind == kindSimpleArrayList.String_NV)
                {
                for (int i = 0; i < List.Count; i++) ja.Add(((String_NV)List[i]).getValueJSON());
                }
            return ja;
            }
        
        #endregion
        }

    #region Simple Results

    /// <summary>
    /// A named result whose unit is stored as the integer value of a UNITid.
    /// </summary>
    public class C_SimpleErg : object
        {
        public string sName;
        public int iUnit;
        public double Value = 0;

        /// <summary>
        /// Name, value and unit are handled in this order in both directions, so saving and loading
        /// stay aligned.
        /// </summary>
        public void LoadSave()
            {
            SC_LS.LoadSave_Object(ref sName);
            SC_LS.LoadSave_Object(ref Value);
            SC_LS.LoadSave_Object(ref iUnit);
            }
        }

    public class C_SimpleErgArrayList : ArrayList
        {
        /// <summary>
        /// coLoad only chooses the branch here; the stream calls themselves are the same
        /// SC_LS.LoadSave_Object calls that other classes steer with SC_LS.coLoad. Loading clears
        /// first, then reads the count and that many results.
        /// </summary>
        public void LoadSave(bool coLoad)
            {
            int n = 0;
            C_SimpleErg erg;

            if (coLoad)
                {
                Clear();
                SC_LS.LoadSave_Object(ref n);
                for (int i = 0; i < n; i++)
                    {
                    erg = new C_SimpleErg();
                    erg.LoadSave();
                    Add(erg);
                    }
                }
            else
                {
                n = Count;
                SC_LS.LoadSave_Object(ref n);
                for (int i = 0; i < n; i++)
                    {
                    erg = (C_SimpleErg)this[i];
                    erg.LoadSave();
                    }
                }
            }

        /// <summary>
        /// Casts the UNITid to int so that it is saved as a plain number.
        /// </summary>
        public void addResult(string name, UNITid iu, double value)
            {
            C_SimpleErg erg = new C_SimpleErg();
            erg.sName = name;
            erg.iUnit = (int)iu;
            erg.Value = value;

            Add(erg);
            }
        }

    #endregion

    /// <summary>
    /// A plain text value whose entry in the named data is found through the inherited
    /// Index_NamedData returned by SC_D.Check_evInsert_NamedData.
    /// </summary>
    public class String_N : C_BaseData_N
        {
        #region Variables

        public string s;

        #endregion

        #region Constructors

        public String_N(string value)
            {
            s = value;
            // Each construction registers an entry through SC_D.Check_evInsert_NamedData and keeps
            // the returned index; this overload passes an empty name and no list.
            Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0, 0, 0, false, 0, null);
            }

        public String_N(string value, string name, int MaxStringLength)
            {
            s = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, MaxStringLength, false, 0, null);
            }

        public String_N(string value, string name, int MaxStringLength, int IndexList, int[] ValidNumbers)
            {
            s = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, MaxStringLength, false, IndexList, ValidNumbers);
            }

        #endregion

        #region overrides

        public override string ToString() => s;

        public override void LoadSave() { SC_LS.LoadSave_Object(ref s); }

        /// <summary>
        /// Compares only the text and casts o without a type check.
        /// </summary>
        public override bool Identical(object o) => s == ((String_N)o).s;

        /// <summary>
        /// A raw string replaces only the text and keeps the current named-data index, while a
        /// String_N also brings its index; any other type is ignored.
        /// </summary>
        public override void Assign(object o)
            {
            if (o is string)
                s = (string)o;
            else if (o is String_N)
                {
                s = ((String_N)o).s;
                Index_NamedData = ((String_N)o).Index_NamedData;
                }
            }

        /// <summary>
        /// GetSet true hands the text out through o; false takes o back as the text and throws if o
        /// is not a string.
        /// </summary>
        public override void EditedObject(bool GetSet, ref object o)
            {
            if (GetSet)
                o = s;
            else
                s = (string)o;
            }

        public override void ReadFromDB(string FieldName) { s = JALLELIO.SC_ADO.getValue(FieldName).ToString(); }

        /// <summary>
        /// Builds an SQL string literal by doubling single quotes, so it's becomes 'it''s'; the
        /// StringNumValue flag is not used here.
        /// </summary>
        public override string StringWriteToDB(bool StringNumValue) { return "'" + s.Replace("'", "''") + "'"; }

        public override bool isOK() => true;

        public override object getValue() => s;

        #endregion
        }

    /// <summary>
    /// Holds an input text s_s, the number Val parsed from it and an OK flag from validation.
    /// Setting the property s re-validates. Writing s_s directly, as the constructors,
    /// setStringNoConversion and LoadSave do, leaves Val and OK as they are.
    /// </summary>
    public class String_NV : C_BaseData_N
        {
        #region Variables

        string s_s = "";
        public string s
            {
            get { return s_s; }
            set
                {
                s_s = value;
                // Every assignment through s reparses the text, so Val and OK follow the new text
                // at once.
                validate();
                }
            }
        /// <summary>
        /// Assigning Val directly does not update the text; setValue_SI keeps the two in step.
        /// </summary>
        public double Val = 0;
        public bool OK = false;
        #endregion

        #region Constructor

        public String_NV() { }

        /// <summary>
        /// Registers the named data, then validates the given text to set OK and Val. When it is
        /// valid and SC_D.IPunits() is true, the text is replaced by the converted value with up to
        /// five decimals, so 1.234567 becomes "1.23457".
        /// </summary>
        public String_NV(string name, string unit, string value_SI, int MaxStringLength = 10, double MinVal = -1e20, double MaxVal = 1e20)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, unit, MinVal, MaxVal, MaxStringLength, true, 0, null);
            s_s = value_SI;
            OK = SC_D.Validate_Object(value_SI, getNamedData(), out Val, false);
            if (OK)
                {
                if (SC_D.IPunits()) s_s = SC_D.ConvertToIPifNecessary(Val, Index_NamedData).ToString("#0.#####");
                }
            }

        /// <summary>
        /// Takes the value as valid without any validation, so OK is true even when value_SI lies
        /// outside MinVal to MaxVal. The text uses up to four decimals and is not converted, unlike
        /// the UNITid overload below.
        /// </summary>
        public String_NV(string name, string unit, double value_SI, int MaxStringLength, double MinVal, double MaxVal)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, unit, MinVal, MaxVal, MaxStringLength, true, 0, null);
            Val = value_SI;
            s_s = value_SI.ToString("#0.####");
            OK = true;
            }

        public String_NV(string name, UNITid NumUnit, string value_SI, int MaxStringLength = 10, double MinVal = -1e20, double MaxVal = 1e20)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, NumUnit, MinVal, MaxVal, MaxStringLength, true, 0, null);
            s_s = value_SI;
            OK = SC_D.Validate_Object(value_SI, getNamedData(), out Val, false);
            if (OK)
                { if (SC_D.IPunits()) s_s = SC_D.ConvertToIPifNecessary(Val, Index_NamedData).ToString("#0.#####"); }
            }

        /// <summary>
        /// The text is the converted value with up to four decimals, so 0.00001 shows as "0" while
        /// Val keeps the exact number.
        /// </summary>
        public String_NV(string Name, UNITid NumUnit, double valueSI, int MaxStringLength = 10, double MinVal = -1e20, double MaxVal = 1e20)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(Name, NumUnit, MinVal, MaxVal, MaxStringLength);
            Val = valueSI;
            s_s = SC_D.ConvertToIPifNecessary(valueSI, Index_NamedData).ToString("#0.####");
            OK = true;
            }

        public String_NV(string name, string unit, string value_SI, int MaxStringLength, double MinVal, double MaxVal, int IndexList, int[] ValidNumbers)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, unit, MinVal, MaxVal, MaxStringLength, true, IndexList, ValidNumbers);
            s_s = value_SI;
            OK = SC_D.Validate_Object(value_SI, getNamedData(), out Val, false);
            if (OK)
                { if (SC_D.IPunits()) s_s = SC_D.ConvertToIPifNecessary(Val, Index_NamedData).ToString("#0.#####"); }
            }

        public String_NV(string Name, UNITid NumUnit, string value_SI, int MaxStringLength, double MinVal, double MaxVal, int CodeNr, int NrData_DB)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(Name, NumUnit, MinVal, MaxVal, MaxStringLength,CodeNr,NrData_DB);
            s_s = value_SI;
            OK = SC_D.Validate_Object(value_SI, getNamedData(), out Val, false);
            if (OK)
                { if (SC_D.IPunits()) s_s = SC_D.ConvertToIPifNecessary(Val, Index_NamedData).ToString("#0.#####"); }
            }

        public String_NV(string Name, UNITid NumUnit, double valueSI, int MaxStringLength, double MinVal, double MaxVal, int CodeNr, int NrData_DB)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(Name, NumUnit, MinVal, MaxVal, MaxStringLength, CodeNr, NrData_DB);
            Val = valueSI;
            s_s = SC_D.ConvertToIPifNecessary(valueSI, Index_NamedData).ToString("#0.####");
            OK = true;
            }

        /// <summary>
        /// The unit comes from SC_D.PhysicalQuantity_UnitNr. Setting s to "" goes through the
        /// property, so OK and Val are set from validating empty text.
        /// </summary>
        public String_NV(PQid NumQuantity, int MaxStringLength, double MinVal, double MaxVal)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(NumQuantity, SC_D.PhysicalQuantity_UnitNr(NumQuantity), MinVal, MaxVal, MaxStringLength);
            s = "";
            }

        public String_NV(PQid NumQuantity, int MaxStringLength, double MinVal, double MaxVal, int CodeNr, int NrData_DB)
            {
            Index_NamedData = SC_D.Check_evInsert_NamedData(NumQuantity, SC_D.PhysicalQuantity_UnitNr(NumQuantity), MinVal, MaxVal, MaxStringLength, CodeNr, NrData_DB);
            s = "";
            }

        /// <summary>
        /// Val is copied but then overwritten, because assigning s validates the copied text; OK is
        /// recomputed instead of copied.
        /// </summary>
        public String_NV(String_NV snv)
            {
            Index_NamedData = snv.Index_NamedData;
            Val = snv.Val;
            s = snv.s;
            }
        #endregion

        #region Methods

        /// <summary>
        /// Replaces only the text; Val and OK keep their old values.
        /// </summary>
        public void setStringNoConversion(string s) { s_s = s; }

        /// <summary>
        /// Val stays in SI units, and the text shows the converted value. A magnitude between
        /// 1e-150 and 0.01 uses scientific format, so 0.0025 shows as "2.5E-3"; other values, exact
        /// zero among them, use up to five decimals. OK turns false only when the named data asks
        /// for control and the SI value lies outside MinVal to MaxVal.
        /// </summary>
        public void setValue_SI(double value)
            {
            Val = value;
            double l = SC_D.ConvertToIPifNecessary(value, Index_NamedData);

            if (System.Math.Abs(l) < 0.01 && System.Math.Abs(l) > 1e-150) s_s = l.ToString("0.###E0");
            else s_s = l.ToString("#0.#####");
            OK = true;
            NamedData nd = getNamedData();
            if (nd != null)
                {
                if (nd.ControlValue) OK = Val >= nd.MinVal && Val <= nd.MaxVal;
                }
            }

        /// <summary>
        /// Same as the overload above but with the caller's format and no switch to scientific
        /// format for small values.
        /// </summary>
        public void setValue_SI(double value, String sFormat)
            {
            Val = value;
            s_s = SC_D.ConvertToIPifNecessary(value, Index_NamedData).ToString(sFormat);
            OK = true;
            NamedData nd = getNamedData();
            if (nd != null)
                {
                if (nd.ControlValue) OK = Val >= nd.MinVal && Val <= nd.MaxVal;
                }
            }

        /// <summary>
        /// While SC_LS.coSavingXML is set, every comma becomes a dot, so "1,5" is written as "1.5".
        /// </summary>
        public override string ToString()
            {
            if (SC_LS.coSavingXML) return s.Replace(',', '.');
            else return s;
            }

        /// <summary>
        /// Gives an empty string when not OK. With a defined unit the converted value is formatted,
        /// otherwise the raw Val. For magnitudes between 1e-150 and 0.01, "E+0" is appended to the
        /// format, so "0.00" applied to 0.005 gives "5.00E-3".
        /// </summary>
        public string ToString_(string sFormat)
            {
            string ss = "";

            if (OK)
                {
                NamedData nd = SC_D.getNamedData(Index_NamedData);
                if (nd.NumUnit != UNITid.not_defined)
                    {
                    double dd = SC_D.ConvertToIPifNecessary(Val, nd);

                    if (System.Math.Abs(dd) < 0.01 && System.Math.Abs(dd) > 1e-150) sFormat += "E+0";

                    ss = dd.ToString(sFormat);
                    }
                else
                    {
                    if (System.Math.Abs(Val) < 0.01 && System.Math.Abs(Val) > 1e-150) sFormat += "E+0";

                    ss = Val.ToString(sFormat);
                    }
                }
            return ss;
            }

        /// <summary>
        /// Reads or writes text, value and flag in this order as raw fields, so loading does not
        /// re-validate.
        /// </summary>
        public override void LoadSave()
            {
            SC_LS.LoadSave_Object(ref s_s);
            SC_LS.LoadSave_Object(ref Val);
            SC_LS.LoadSave_Object(ref OK);
            }

        /// <summary>
        /// Compares only the text, so "1" and "1.0" are different even though Val is equal.
        /// </summary>
        public override bool Identical(object o) { return s_s == ((String_NV)o).s; }

        /// <summary>
        /// Another String_NV copies text, value, flag and named-data index. A double becomes text
        /// through the property and is re-validated. Any other type is ignored.
        /// </summary>
        public override void Assign(object o)
            {
            if (o is String_NV)
                {
                s_s = ((String_NV)o).s_s;
                Val = ((String_NV)o).Val;
                OK = ((String_NV)o).OK;
                Index_NamedData = ((String_NV)o).Index_NamedData;
                }
            else if (o is double)
                s = o.ToString(); ;
            }

        /// <summary>
        /// Like Assign but keeps this object's own named-data index; it also accepts a Double_N
        /// through its Val.
        /// </summary>
        public void AssignData(object o)
            {
            if (o is String_NV)
                {
                s_s = ((String_NV)o).s_s;
                Val = ((String_NV)o).Val;
                OK = ((String_NV)o).OK;
                }
            else if (o is double)
                s = o.ToString();
            else if (o is Double_N)
                s = ((Double_N)o).Val.ToString();
            }

        public override object getValue() => Val;

        /// <summary>
        /// Returns NaN when the text is blank so that JSON output marks an empty field. Math.Round
        /// requires nDigit between 0 and 15 and throws otherwise.
        /// </summary>
        public double getValueJSON() { if (is_Empty()) return double.NaN; else return Val; }
        public double getValueJSON(int nDigit)
            {
            if (is_Empty()) return double.NaN;
            else return System.Math.Round(Val,nDigit);
            }

        /// <summary>
        /// Reading returns the text. On writing, SC_D.Validate_EditedObject decides first: accepted
        /// text is stored and parsed into Val and OK; rejected text leaves the old text in place,
        /// sets OK false and Val to 1, and writes the old text back into o for the caller.
        /// </summary>
        public override void EditedObject(bool GetSet, ref object o)
            {
            if (GetSet)
                {
                o = s_s;
                }
            else
                {
                string ss = (string)o;
                NamedData nd = getNamedData();
                if (SC_D.Validate_EditedObject(ss, nd))
                    {
                    s_s = ss;
                    OK = SC_D.Validate_Object(s_s, nd, out Val, true);
                    }
                else
                    {
                    OK = false;
                    Val = 1;
                    o = s_s;
                    }
                }
            }

        /// <summary>
        /// The format comes from SC_D.ConvertFormat for the value read. Any exception during
        /// reading clears the text through the property, which re-validates the empty text.
        /// </summary>
        public override void ReadFromDB(string FieldName)
            {
            try
                {
                Double d = JALLELIO.SC_ADO.getDouble(FieldName);
                setValue_SI(d, SC_D.ConvertFormat(d));
                }
            catch
                {
                s = "";
                }
            }

        /// <summary>
        /// Gives an empty string when not OK. StringNumValue true writes the number through
        /// SC_D.Number_String_Dot; false writes the text as a quoted literal with single quotes
        /// doubled.
        /// </summary>
        public override string StringWriteToDB(bool StringNumValue)
            {
            string ss = "";
            if (OK)
                {
                if (StringNumValue) ss = SC_D.Number_String_Dot(Val);
                else ss = "'" + s_s.Replace("'", "''") + "'";
                }
            return ss;
            }

        public void validate() { OK = SC_D.Validate_Object(s_s, getNamedData(), out Val, true); }

        /// <summary>
        /// Only an empty text or one of up to three spaces counts as blank; four spaces or a tab do
        /// not.
        /// </summary>
        public bool is_Empty() => s_s == "" || s_s == " " || s_s == "  " || s_s == "   ";

        /// <summary>
        /// Updates Val through the out argument but leaves OK unchanged.
        /// </summary>
        public bool isOK_NotEmpty() => SC_D.isOK_NotEmpty(s_s, getNamedData(), out Val, true);

        public override bool isOK() => OK;

        /// <summary>
        /// Rebuilds the text from the SI value Val in the current display units, with Val itself
        /// unchanged; invalid entries keep their text.
        /// </summary>
        public void unitsChanged()
            {
            if (OK)
                {
                double d = SC_D.ConvertToIPifNecessary(Val, Index_NamedData);
                s_s = d.ToString(SC_D.ConvertFormat(d));
                }
            }

        public void unitsChanged(string sFormat)
            {
            if (OK)
                {
                s_s = SC_D.ConvertToIPifNecessary(Val, Index_NamedData).ToString(sFormat);
                }
            }

        /// <summary>
        /// Unlike unitsChanged, this converts Val itself, passing the system opposite to
        /// SC_D.UnitSystem, and then rewrites the text with up to four decimals. Calling it twice
        /// without switching the system converts the value twice.
        /// </summary>
        public void unitsChanged_Val(UNITid numUnit)
            {
            if (OK)
                {
                if (SC_D.UnitSystem == TUnitSystem.usSI) Val = SC_D.convert(numUnit, Val, TUnitSystem.usIP);
                else Val = SC_D.convert(numUnit, Val, TUnitSystem.usSI);
                s_s = Val.ToString("#0.####");
                }
            }

        public void unitsChanged_Val(UNITid numUnit, string sFormat)
            {
            if (OK)
                {
                if (SC_D.UnitSystem == TUnitSystem.usSI) Val = SC_D.convert(numUnit, Val, TUnitSystem.usIP);
                else Val = SC_D.convert(numUnit, Val, TUnitSystem.usSI);
                s_s = Val.ToString(sFormat);
                }
            }

        /// <summary>
        /// Returns not_defined when there is no named data.
        /// </summary>
        public UNITid get_Unitid()
            {
            UNITid ui = UNITid.not_defined;
            NamedData nd = getNamedData();
            if (nd != null) ui = nd.NumUnit;
            return ui;
            }

        /// <summary>
        /// When OK, joins Name_(), the text and Unit_(false) with single spaces; otherwise appends
        /// the translated "not defined" in parentheses after the name.
        /// </summary>
        public string Name_Value_Unit()
            {
            string ss = Name_();
            if (OK)
                {
                ss += " " + s_s;
                ss += " " + Unit_(false);
                }
            else ss += " (" + SC_D.tr("not defined") + ")";

            return ss;
            }
        #endregion
        }

    /// <summary>
    /// A table whose rows are VarListData with one object per column; kind gives each column's
    /// type. Only string, integer, double and float columns are handled in loading, comparing and
    /// copying.
    /// </summary>
    public class C_VarArrayList : C_BaseData_N
        {
        #region Variables

        public kindSimpleArrayList[] kind;
        public ArrayList List;

        #endregion

        #region Constructor

        public C_VarArrayList(params kindSimpleArrayList[] kind_)
            {
            // Copies the kinds into a new array, so later changes to the caller's array have no
            // effect here.
            kind = new kindSimpleArrayList[kind_.Length];
            for (int i = 0; i < kind_.Length; i++) kind[i] = kind_[i];
            List = new ArrayList();
            }

        #endregion

        #region overrides

        /// <summary>
        /// The stream holds the row count, then the column count, then each row. On load the stored
        /// column count drives VarListData.LoadSave, which indexes both kind and oo up to it, so a
        /// stored count larger than kind.Length throws IndexOutOfRangeException.
        /// </summary>
        public override void LoadSave()
            {
            VarListData vld;
            int n = 0;
            int nVar = 0;
            int j = kind.Length;

            if (SC_LS.coLoad)
                {
                List.Clear();
                SC_LS.LoadSave_Object(ref n);
                SC_LS.LoadSave_Object(ref nVar);
                for (int i = 0; i < n; i++)
                    {
                    vld = new VarListData(j);
                    vld.LoadSave(nVar, kind);
                    List.Add(vld);
                    }
                }
            else
                {
                n = List.Count;
                nVar = kind.Length;
                SC_LS.LoadSave_Object(ref n);
                SC_LS.LoadSave_Object(ref nVar);
                for (int i = 0; i < n; i++)
                    {
                    vld = (VarListData)List[i];
                    vld.LoadSave(nVar, kind);
                    }
                }
            }

        //--------------------------------------------------------------------

        public override bool Identical(Object o)
            {
            // Checks only the row count, not the column count; values are compared row by row and
            // column by column using this list's kinds, so order matters.
            C_VarArrayList o_val = (C_VarArrayList)o;

            bool b = List.Count == o_val.List.Count;

            if (b)
                {
                VarListData vld1, vld2;

                for (int i = 0; i < List.Count; i++)
                    {
                    vld1 = (VarListData)List[i];
                    vld2 = (VarListData)o_val.List[i];

                    for (int ii = 0; ii < kind.Length; ii++)
                        {
                        if (kind[ii] == kindSimpleArrayList.string_)
                            {
                            if (b) b = (string)vld1.oo[ii] == (string)vld2.oo[ii];
                            }
                        else if (kind[ii] == kindSimpleArrayList.integer_)
                            {
                            if (b) b = (int)vld1.oo[ii] == (int)vld2.oo[ii];
                            }
                        else if (kind[ii] == kindSimpleArrayList.double_)
                            {
                            if (b) b = (double)vld1.oo[ii] == (double)vld2.oo[ii];
                            }
                        else if (kind[ii] == kindSimpleArrayList.float_single)
                            {
                            if (b) b = (Single)vld1.oo[ii] == (Single)vld2.oo[ii];
                            }
                        }
                    }
                }
            return b;
            }

        //--------------------------------------------------------------------

        public override void Assign(Object o)
            {
            // Rebuilds every row and copies each column value cast by this list's kinds; columns
            // of other kinds stay null. Each source row needs at least kind.Length entries.
            C_VarArrayList vvlo = (C_VarArrayList)o;
            List.Clear();

            VarListData vld, vld0;

            for (int i = 0; i < vvlo.List.Count; i++)
                {
                vld = new VarListData(kind.Length);
                vld0 = (VarListData)vvlo.List[i];

                for (int ii = 0; ii < kind.Length; ii++)
                    {
                    if (kind[ii] == kindSimpleArrayList.string_)
                        {
                        vld.oo[ii] = (string)vld0.oo[ii];
                        }
                    else if (kind[ii] == kindSimpleArrayList.integer_)
                        {
                        vld.oo[ii] = (int)vld0.oo[ii];
                        }
                    else if (kind[ii] == kindSimpleArrayList.double_)
                        {
                        vld.oo[ii] = (double)vld0.oo[ii];
                        }
                    else if (kind[ii] == kindSimpleArrayList.float_single)
                        {
                        vld.oo[ii] = (Single)vld0.oo[ii];
                        }
                    }

                List.Add(vld);
                }
            }

        #endregion

        #region Methods

        /// <summary>
        /// Values are placed by position without checking them against kind. More values than
        /// columns throw IndexOutOfRangeException, and fewer leave the trailing columns null.
        /// </summary>
        public void Add(params Object[] o)
            {
            VarListData vld = new VarListData(kind.Length);
            for (int i = 0; i < o.Length; i++) vld.oo[i] = o[i];

            List.Add(vld);
            }

        /// <summary>
        /// Only creates a row sized to the columns; the caller must add it to List.
        /// </summary>
        public VarListData NewVarListData()
            {
            VarListData vld = new VarListData(kind.Length);
            return vld;
            }

        public int CountVal() => List.Count;

        #endregion
        }

    public class VarListData
        {
        /// <summary>
        /// One slot per column, in column order.
        /// </summary>
        public Object [] oo;

        public VarListData(int CountEl)
            {
            oo = new Object[CountEl];
            }

        /// <summary>
        /// The direction is checked per value. Loading reads into a local of the column's type and
        /// boxes it into oo, and columns of other kinds stay null. Saving passes the slot itself to
        /// the stream.
        /// </summary>
        public void LoadSave(int CountVals, kindSimpleArrayList[] kind)
            {
            for (int i0 = 0; i0 < CountVals; i0++)
                {
                if (SC_LS.coLoad)
                    {
                    if (kind[i0] == kindSimpleArrayList.string_)
                        {
                        string s = "";
                        SC_LS.LoadSave_Object(ref s);
                        oo[i0] = s;
                        }
                    else if (kind[i0] == kindSimpleArrayList.integer_)
                        {
                        int j = 0;
                        SC_LS.LoadSave_Object(ref j);
                        oo[i0] = j;
                        }
                    else if (kind[i0] == kindSimpleArrayList.double_)
                        {
                        double d = 0;
                        SC_LS.LoadSave_Object(ref d);
                        oo[i0] = d;
                        }
                    else if (kind[i0] == kindSimpleArrayList.float_single)
                        {
                        Single s = 0;
                        SC_LS.LoadSave_Object(ref s);
                        oo[i0] = s;
                        }
                    }
                else
                    {
                    SC_LS.LoadSave_Object(ref oo[i0]);
                    }
                }
            }

        /// <summary>
        /// Each getter returns a default (empty string or 0) when the slot is null or holds another
        /// type. For example, getDouble on a float slot returns 0, because a boxed Single is not a
        /// double.
        /// </summary>
        public string getString(int index)
            {
            if(oo[index] is string)
                return (string)oo[index];
            else return "";
            }
        public int getInt(int index)
            {
            if (oo[index] is int)
                return (int)oo[index];
            else return 0;
            }
        public double getDouble(int index)
            {
            if (oo[index] is double)
                return (double)oo[index];
            else return 0;
            }
        }
    }
