/*
 * Provides the base for data objects that expose their members through one shared list, objects_,
 * which subclasses fill by overriding getObjects(Num_GetObjects) and calling getObjects(params
 * object[]) for the purpose named by the enum value. Binary and XML load/save, unit-change
 * propagation, grouping and database reads and writes all follow the same pattern: clear objects_,
 * ask the subclass for its members, walk the list, then clear it again. Loading and saving are
 * driven by the static state in SC_LS (direction, purpose, counts), and database access goes
 * through the current command reader in SC_ADO. The other overridable hooks return empty defaults,
 * so a subclass takes part only in the features it overrides.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JALLELIO;

namespace BranoRia
{
    public class C_Basic
    {
        /// <summary>
        /// Scratch list shared by the methods here; each fills it through getObjects and clears it
        /// when done, so its content is only meaningful during one call.
        /// </summary>
        public ArrayList objects_;
        public int HintNrFirstFree = -1;

        public C_Basic()
        {
            objects_ = new ArrayList();
        }

        // Destructor
        ~C_Basic()
        {
            objects_.Clear();
        }

        /// <summary>
        /// The default reports no database category: categoryId -1, an empty name and null data.
        /// </summary>
        public virtual void getNewDBParams(out int categoryId, out string sname, out object[] ood)
        {
            categoryId = -1;
            sname = "";
            ood = null;
        }

        // Before Reading or Writing to a binary stream (stream-associated-with SC_LS)
        // the numbers and names of the lading or saving objects must be loaded with getObjects()
        public virtual void LoadSave_Binary()
        {
            // The before and after hooks are skipped when only results are being streamed.
            if (SC_LS.NumGetObjects != Num_GetObjects.LoadSaveBinaryResults)
                BeforeAfter_LoadSave(true, SC_LS.coLoad);
            objects_.Clear();

            int i = 0;
            // Loading reads the stored count first and fetches the members afterwards, while
            // saving fetches first and writes the actual count, so in both directions the count
            // precedes the objects in the stream.
            if (SC_LS.coLoad)
            {
                // Loading
                SC_LS.LoadSave_Object(ref i);
                getObjects(SC_LS.NumGetObjects);
                // A stream holding more objects than the class now reports is clamped; for
                // example, a stored 7 with 5 members reads only 5 objects.
                if (i > objects_.Count)
                {
                    i = objects_.Count;
                }
                SC_LS.CountObjectsReadingWriting = i;
            }
            else
            {
                // Saving
                getObjects(SC_LS.NumGetObjects);
                i = objects_.Count;
                SC_LS.CountObjectsReadingWriting = i;
                SC_LS.LoadSave_Object(ref i); // Writing
            }

            object o;
            // Members are streamed in getObjects order, so a subclass must return them in the same
            // order on load and on save.
            for (int n = 0; n < i; n++)
            {
                o = objects_[n];
                SC_LS.LoadSave_Object(ref o);
            }

            objects_.Clear();
            if (SC_LS.NumGetObjects != Num_GetObjects.LoadSaveBinaryResults)
                BeforeAfter_LoadSave(false, SC_LS.coLoad);
        }

        /// <summary>
        /// Dispatches a unit change to any known value or container type and recurses into one- and
        /// two-dimensional arrays element by element; null, other types and arrays of higher rank
        /// are ignored.
        /// </summary>
        public void unitsChanged_(object o)
        {
            if (o is C_Basic)
                (o as C_Basic).unitsChanged();
            else if (o is String_NV)
                (o as String_NV).unitsChanged();
            else if (o is VariantData_NV)
                (o as VariantData_NV).unitsChanged();
            else if (o is C_BasicArrayList)
                (o as C_BasicArrayList).unitsChanged();
            else if (o is C_MainResult)
                (o as C_MainResult).unitsChanged();
            else if (o is C_Erg)
                (o as C_Erg).unitsChanged();
            else if (o is Array)
            {
                object o2;
                if ((o as Array).Rank == 1)
                {
                    for (int i = (o as Array).GetLength(0), n = 0; n < i; n++)
                    {
                        o2 = (o as Array).GetValue(n);
                        unitsChanged_(o2);
                    }
                }
                else if ((o as Array).Rank == 2)
                {
                    for (int i1 = (o as Array).GetLength(0), i2 = (o as Array).GetLength(1), n1 = 0; n1 < i1; n1++)
                    {
                        for (int n2 = 0; n2 < i2; n2++)
                        {
                            o2 = (o as Array).GetValue(n1, n2);
                            unitsChanged_(o2);
                        }
                    }
                }
            }
            else if (o is C_SimpleArrayList)
            {
                (o as C_SimpleArrayList).unitsChanged();
            }
        }

        /// <summary>
        /// Forwards the change to every member the subclass returns for
        /// Num_GetObjects.unitsChanged.
        /// </summary>
        public virtual void unitsChanged()
        {
            objects_.Clear();
            getObjects(Num_GetObjects.unitsChanged);
            for (int i = objects_.Count, n = 0; n < i; n++)
            {
                unitsChanged_(objects_[n]);
            }
            objects_.Clear();
        }

        /// <summary>
        /// Builds the JSON description of one named value: n is the name, u the unit number, md the
        /// maximum text length, min and max the limits, sel the selection rows and t the data type
        /// as an integer.
        /// </summary>
        public JObject createJOnd(NamedData nd, DataTypeJSON dtj)
        {
            JObject jo = new JObject();

            // With a physical quantity, the name and unit come from that quantity in SI, with
            // trailing underscores and ampersands trimmed; otherwise the stored name is used and,
            // for numbers only, the stored unit.
            if (nd.NumQuantity != PQid.not_defined_)
            {
                jo["n"] = SC_D.PhysicalQuantity(nd.NumQuantity, TUnitSystem.usSI).TrimEnd('_', '&');
                jo["u"] = (int)SC_D.PhysicalQuantity_UnitNr(nd.NumQuantity);
            }
            else
            {
                if (nd.Name != "")
                    jo["n"] = nd.Name;
                if (nd.NumUnit != UNITid.not_defined && dtj == DataTypeJSON.number)
                    jo["u"] = (int)nd.NumUnit;
            }
            if (nd.MaxStringLength > 0 && dtj == DataTypeJSON.text)
                jo["md"] = nd.MaxStringLength;

            if (nd.ControlValue && dtj == DataTypeJSON.number) // Number values
            {
                // Zero limits count as unset and are omitted.
                if (nd.MinVal != 0)
                    jo["min"] = nd.MinVal;
                if (nd.MaxVal != 0)
                    jo["max"] = nd.MaxVal;
            }

            // selection
            if (nd.IndexList > 0)
            {
                ListListData ldl = SC_D.getListData(nd.IndexList);
                if (ldl != null)
                {
                    // A list that resolves overrides the caller's type, so t is written as
                    // selection.
                    dtj = DataTypeJSON.selection;
                    JArray ja_sel = new JArray();
                    ListData ld;
                    bool coValidNrFilter = nd.ValidNumbers != null;
                    bool coValidNr = true;
                    // list-data-element 'nd.idList'
                    for (int i = 0; i < ldl.Count; i++)
                    {
                        // 'i' is the value of the selection, i.e., the value that is in the selection-list included
                        ld = (ListData)ldl[i];
                        // When ValidNumbers is set, only rows whose first entry is in it are
                        // listed; without a filter, coValidNr stays true for every row.
                        if (coValidNrFilter)
                        {
                            coValidNr = SC_D.isInIntList((int)(ld.o[0]), nd.ValidNumbers);
                        }
                        if (coValidNr)
                        {
                            JArray ja_sel1 = new JArray();
                            // Each row becomes an inner array of its int, string and double
                            // entries in order, and entries of other types are dropped; for
                            // example, row {2, "A", 1.5} gives [2, "A", 1.5].
                            for (int j = 0; j < ld.o.Length; j++)
                            {
                                if (ld.o[j] is int)
                                    ja_sel1.Add((int)ld.o[j]);
                                else if (ld.o[j] is string)
                                    ja_sel1.Add((string)ld.o[j]);
                                else if (ld.o[j] is double)
                                    ja_sel1.Add((double)ld.o[j]);
                            }
                            ja_sel.Add(ja_sel1);
                        }
                    }
                    jo["sel"] = ja_sel;
                }
            }
            jo["t"] = (int)dtj;
            return jo;
        }

        /// <summary>
        /// Adds the description of o under skey to def only once. If the key is already present it
        /// is kept, and when its name differs from the new one the mismatch is appended to
        /// SC_D.listJSONmk as key | new name | stored name. A null def and objects that are not
        /// C_BaseData_N are ignored.
        /// </summary>
        public void setDefinedDataJSON(string skey, object o, ref JObject def, DataTypeJSON dtj)
        {
            if (def != null)
            {
                if (o is C_BaseData_N)
                {
                    C_BaseData_N cbd = (C_BaseData_N)o;
                    NamedData ndcv = cbd.getNamedData();
                    if (ndcv != null)
                    {
                        JObject jo = createJOnd(ndcv, dtj);
                        JToken jt;
                        // Variant values also describe their CI part under psel when that
                        // description is not empty.
                        if (o is VariantData_NV)
                        {
                            VariantData_NV v = (VariantData_NV)o;
                            ndcv = v.CI.getNamedData();
                            if (ndcv != null)
                            {
                                JObject jo1 = createJOnd(ndcv, dtj);
                                if (jo1.Count > 0)
                                    jo["psel"] = jo1;
                            }
                        }
                        if (def.TryGetValue(skey, out jt))
                        {
                            if (jt is JObject)
                            {
                                JObject jo2 = (JObject)jt;
                                if (jo.TryGetValue("n", out jt))
                                {
                                    if ((string)jo["n"] != (string)jo2["n"])
                                        SC_D.listJSONmk.Add(skey + "  |  " + (string)jo["n"] + "  |  " + (string)jo2["n"]);
                                }
                            }
                        }
                        else
                        {
                            // Only descriptions that carry a name are stored.
                            if (jo.Count > 0 && jo.TryGetValue("n", out jt))
                                def[skey] = jo;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Streams members to or from XML under root. The getObjects list holds each object
        /// followed by its element name; collections (C_BasicArrayList, arrays, C_SimpleArrayList)
        /// are followed by a third string, which is passed on as the item name.
        /// </summary>
        public virtual void LoadSave_XML(XmlElement root, int index_)
        {
            if (SC_LS.NumGetObjects != Num_GetObjects.LoadSaveBinaryResults)
            {
                BeforeAfter_LoadSave(true, SC_LS.coLoad);
            }
            objects_.Clear();
            int count = 0;
            getObjects(SC_LS.NumGetObjects);
            count = objects_.Count;
            SC_LS.CountObjectsReadingWriting = count;
            int n = 0;
            int inc = 2;
            string s = "";
            string p = "";

            if (!(SC_LS.coLoad)) // Saving
            {
                // When saving an indexed instance, each element name gets a suffix; for example,
                // Width with index 3 becomes Width|index|3.
                if (index_ > -1) p = "|index|" + index_.ToString();
            }

            while (n < count)
            {
                inc = 2;
                s = "";
                object ao = objects_[n];
                // The step of 3 skips the extra item-name string that follows a collection, so the
                // list layout must match this exactly.
                if (ao is C_BasicArrayList || ao is Array || ao is C_SimpleArrayList)
                {
                    s = (string)objects_[n + 2];
                    inc = 3;
                }
                // Loading an indexed instance passes empty element and item names to SC_LS.
                if (SC_LS.coLoad && index_ > -1)
                    SC_LS.LoadSave_Object_XML("", "", ao, root); // Loading
                else
                    SC_LS.LoadSave_Object_XML((string)objects_[n + 1] + p, s, ao, root);
                n += inc;
            }
            objects_.Clear();
            if (SC_LS.NumGetObjects != Num_GetObjects.LoadSaveBinaryResults)
            {
                BeforeAfter_LoadSave(false, SC_LS.coLoad);
            }
        }

        public virtual void BeforeAfter_LoadSave(bool before, bool coLoad)
        {

        }

        public virtual void getObjects(Num_GetObjects NumGetObjects)
        {

        }

        /// <summary>
        /// Merges the member lists of several purposes into objects_, keeping first-occurrence
        /// order and dropping objects already collected, as judged by Contains (Equals).
        /// </summary>
        public void getObjectsGroup(params Num_GetObjects[] NumGetObjects)
        {
            ArrayList objectsGroup = new ArrayList();
            int i = NumGetObjects.Length;
            for (int n = 0; n < i; n++)
            {
                objects_.Clear();
                getObjects(NumGetObjects[n]);
                foreach (object o in objects_)
                {
                    if (!objectsGroup.Contains(o))
                        objectsGroup.Add(o);
                }
            }
            objects_.Clear();
            foreach (object o in objectsGroup)
                objects_.Add(o);
        }

        /// <summary>
        /// Returns a snapshot array and leaves objects_ filled.
        /// </summary>
        public object[] getObjectsArray(Num_GetObjects NumGetObjects)
        {
            objects_.Clear();
            getObjects(NumGetObjects);
            return objects_.ToArray();
        }

        public virtual void doDefault(Num_doDefault dodef)
        {

        }

        public void getObjects(params object[] oo)
        {
            foreach (object o in oo)
                objects_.Add(o);
        }

        /// <summary>
        /// Works like getObjects(params) but also sets the read-only flag on each C_BaseData_N
        /// among the objects.
        /// </summary>
        public void getObjectsSetReadOnly(bool coReadOnly, params object[] oo)
        {
            foreach (object o in oo)
            {
                objects_.Add(o);
                if (o is C_BaseData_N)
                    (o as C_BaseData_N).coReadOnly = coReadOnly;
            }
        }

        public virtual bool ValidateData(Num_Validation NumValidation, out string ertext)
        {
            ertext = "";
            return true;
        }

        public virtual string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
        {
            NextAvailable = false;
            return "";
        }

        public virtual void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            oo = null;
            FieldNames = null;
        }

        /// <summary>
        /// Maps the current reader row onto the subclass's members: name i in FieldNames belongs to
        /// object i, only the length of the shorter array is walked, and fields whose value is null
        /// are skipped. C_BaseData_N members read their own field.
        /// </summary>
        public virtual void ReadFromDB(int Nr)
        {
            object[] oo;
            string[] FieldNames;
            object ov = null;
            getObjectsDB_Read(Nr, out oo, out FieldNames);
            for (int i = 0; i < oo.Length && i < FieldNames.Length; i++)
            {
                ov = SC_ADO.getValue(FieldNames[i]);
                if (ov != null)
                {
                    object o = oo[i];
                    if (o is C_BaseData_N)
                        (o as C_BaseData_N).ReadFromDB(FieldNames[i]);
                    else if (o is string)
                        o = ov.ToString();
                    else if (o is int)
                    {
                        if (ov is long)
                            o = (int)((long)ov);
                        else
                            o = (int)ov;
                    }
                    else if (o is double)
                        o = (double)ov;
                    else
                        o = ov;
                }
            }
        }

        /// <summary>
        /// Reads only the first row of the query result; an empty command does nothing.
        /// </summary>
        public virtual void ReadFromDB(int Nr, string sSQL)
        {
            if (sSQL != "")
            {
                SC_ADO.CreateCommandReader(sSQL);
                if (SC_ADO.Read())
                    ReadFromDB(Nr);
                SC_ADO.DisposeCommandReader();
            }
        }

        /// <summary>
        /// Requests commands numbered 1, 2 and so on and runs each one; the command returned
        /// together with NextAvailable false is still run before the loop ends.
        /// </summary>
        public virtual void ReadFromDB()
        {
            bool NextAvailable = true;
            int Nr = 1;
            string sSQL;
            while (NextAvailable)
            {
                sSQL = getSQLcommand_ReadDataFromDB(Nr, out NextAvailable);
                ReadFromDB(Nr, sSQL);
                Nr++;
            }
        }

        public virtual void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            sTable = "";
            oo = null;
            FieldNames = null;
            NextAvailable = false;
        }

        /// <summary>
        /// Builds one INSERT for each table number from getObjectsDB_InsertInTable, counting from 1
        /// until NextAvailable is false, and skips numbers that deliver null arrays.
        /// </summary>
        public void InsertDataToDB_Tables()
        {
            bool NextAvailable = true;
            bool coData;
            bool ok;
            int Nr = 1;
            while (NextAvailable)
            {
                object[] oo;
                string[] FieldNames;
                string TableName;
                getObjectsDB_InsertInTable(Nr, out TableName, out oo, out FieldNames, out NextAvailable);
                if (oo != null && FieldNames != null)
                {
                    string sSQL = "INSERT INTO " + TableName;
                    string sValues = "";
                    string sValues1 = "";
                    string n = "";
                    string dd;
                    for (int i = 0; i < oo.Length && i < FieldNames.Length; i++)
                    {
                        object o = oo[i];
                        ok = true;
                        // Values whose isOK is false are left out of both the column list and the
                        // value list.
                        if (o is C_BaseData_N)
                            ok = (o as C_BaseData_N).isOK();
                        if (ok)
                        {
                            dd = FieldNames[i];
                            // A field name starting with "d " has the prefix stripped and makes
                            // StringWriteToDB receive true; for example, "d Name" writes column
                            // Name.
                            if (dd.StartsWith("d "))
                            {
                                coData = true;
                                dd = dd.Substring(2);
                            }
                            else
                                coData = false;
                            sValues = sValues + n + dd;
                            // Doubles are written through SC_D.Number_String_Dot, other plain
                            // values with ToString.
                            if (o is C_BaseData_N)
                                sValues1 = sValues1 + n + (o as C_BaseData_N).StringWriteToDB(coData);
                            else if (o is double)
                                sValues1 = sValues1 + n + SC_D.Number_String_Dot((double)o);
                            else
                                sValues1 = sValues1 + n + o.ToString();
                            // The separator is empty only before the first column, giving, for
                            // example, INSERT INTO T ( a, b ) VALUES ( 1, 2.5 );
                            n = ", ";
                        }
                    }
                    // No statement runs when every value was skipped.
                    if (sValues != "")
                    {
                        sSQL = sSQL + " ( " + sValues + " ) VALUES ( " + sValues1 + " );";
                        SC_ADO.ExecuteCommand(sSQL);
                    }
                }
                Nr++;
            }
        }

        /// <summary>
        /// Replaces the rows of sTable for IDNr with one row per SaveDB member that has a positive
        /// NrData_DB, laid out as (IDNr, NrData_DB, value). String_NV values are written only when
        /// isOK is true; other types are always written.
        /// </summary>
        public void WriteListObjectsToDB(string sTable, string sIDNr, int IDNr)
        {
            SC_ADO.deleteFromTables(sIDNr, IDNr, new string[] { sTable });
            objects_.Clear();
            getObjects(Num_GetObjects.SaveDB);
            string s = "INSERT INTO " + sTable + " VALUES (" + IDNr.ToString() + ", ";
            string s1;
            bool ok;
            NamedData nd;
            foreach (object o in objects_)
            {
                ok = true;
                if (o is C_BaseData_N)
                {
                    nd = (o as C_BaseData_N).getNamedData();
                    if (nd != null)
                    {
                        if (nd.NrData_DB > 0)
                        {
                            if (o is String_NV)
                            {
                                ok = (o as String_NV).isOK();
                            }
                            else
                                ok = true;
                            if (ok)
                            {
                                s1 = s + nd.NrData_DB.ToString() + ", " + (o as C_BaseData_N).StringWriteToDB(true) + ")";
                                SC_ADO.ExecuteCommand(s1);
                            }
                        }
                    }
                }
            }
            objects_.Clear();
        }

        /// <summary>
        /// Reads rows of (ID, data number, value) for IDNr and gives each value to the LoadDB
        /// member with the same NrData_DB.
        /// </summary>
        public void ReadListObjectsFromDB(string sTable, string sIDNr, int IDNr)
        {
            string sCommand = "SELECT * FROM " + sTable + " WHERE " + sIDNr + " = " + IDNr.ToString();
            SC_ADO.CreateCommandReader(sCommand);
            objects_.Clear();
            getObjects(Num_GetObjects.LoadDB);
            NamedData nd;
            int i;
            int NrData;
            double value;
            bool go1;
            object o;
            // Text and bool members are reset first, so data numbers absent from the table leave
            // them empty or false.
            foreach (object oo in objects_)
            {
                if (oo is String_NV)
                    (oo as String_NV).s = "";
                else if (oo is String_N)
                    (oo as String_N).s = "";
                else if (oo is Bool_N)
                    (oo as Bool_N).Val = false;
            }
            i = 0;
            while (SC_ADO.Read())
            {
                NrData = SC_ADO.getInt(1);
                if (NrData > 0)
                {
                    // Column 2 must hold a double, which is converted for the target: ints are
                    // truncated and bools become true above 0.5.
                    value = (Double)SC_ADO.getValue(2);
                    i = 0;
                    go1 = true;
                    while (i < objects_.Count & go1)
                    {
                        o = objects_[i];
                        if (o is C_BaseData_N)
                        {
                            nd = (o as C_BaseData_N).getNamedData();
                            if (nd != null)
                            {
                                // Members without a database number, and objects that are not
                                // C_BaseData_N, are removed when reached; i is stepped back so the
                                // next element is not skipped.
                                if (nd.NrData_DB == 0)
                                {
                                    objects_.Remove(o);
                                    i--;
                                }
                                else if (nd.NrData_DB == NrData)
                                {
                                    if (o is String_NV)
                                        (o as String_NV).setValue_SI(value, "#0.#########");
                                    else if (o is Int_NV)
                                        (o as Int_NV).Val = (int)value;
                                    else if (o is Int_N)
                                        (o as Int_N).Val = (int)value;
                                    else if (o is Bool_N)
                                        (o as Bool_N).Val = (value > 0.5);
                                    // A matched member is removed so a later row cannot assign it
                                    // again, and the search for this row stops.
                                    objects_.Remove(o);
                                    go1 = false;
                                }
                            }
                        }
                        else
                        {
                            objects_.Remove(o);
                            i--;
                        }
                        i++;
                    }
                }
            }
            SC_ADO.DisposeCommandReader();
            objects_.Clear();
        }

        public virtual void WriteToDB()
        {
            InsertDataToDB_Tables();
        }

        // Assigns the object oe to this object
        // oe: Object
        public void Assign(object oe)
        {
            // Copying and comparison are delegated to SC_D; the overloads with an enum value limit
            // them to the members of that purpose.
            SC_D.AssignObjects(this, oe);
        }

        public virtual void Assign(object oe, Num_GetObjects Assign_)
        {
            SC_D.AssignObjects(this, oe, Assign_);
        }

        // oe: Object
        public bool IdenticalAs(object oe)
        {
            return SC_D.IdenticalObjects(this, oe);
        }

        public virtual bool IdenticalAs(object oe, Num_GetObjects Compare_)
        {
            return SC_D.IdenticalObjects(this, oe, Compare_);
        }

        /// <summary>
        /// Takes pairs of an object and an int hint number. Variant values set the number on
        /// themselves and on their CI part, other C_BaseData_N members set it on themselves, and
        /// any other objects are skipped.
        /// </summary>
        public void setHintNr(params object[] oo)
        {
            int i = 0;
            int n = oo.Length;
            object o;
            while (i < n)
            {
                o = oo[i];
                if (o is VariantData_NV)
                {
                    (o as VariantData_NV).HintNr = (int)oo[i + 1];
                    (o as VariantData_NV).CI.HintNr = (int)oo[i + 1];
                }
                else if (o is C_BaseData_N)
                    (o as C_BaseData_N).HintNr = (int)oo[i + 1];
                i = i + 2;
            }
        }

        /// <summary>
        /// Returns the values of the members for nu as doubles, or null when there are none; each
        /// member must be a C_BaseData_N whose getValue yields a boxed double.
        /// </summary>
        public double[] getDoubleArray(Num_GetObjects nu)
        {
            double[] r = null;
            objects_.Clear();
            getObjects(nu);
            if (objects_.Count > 0)
            {
                r = new double[objects_.Count];
                for (int i = 0; i < objects_.Count; i++)
                    r[i] = (double)((objects_[i] as C_BaseData_N).getValue());
            }
            objects_.Clear();
            return r;
        }
    }
}
