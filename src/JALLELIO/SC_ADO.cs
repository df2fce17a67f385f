/*
 * Wraps one shared OLE DB connection to an Access/Jet database in static helpers for connecting,
 * reading, building SQL text and writing rows. ConnectDB opens the connection and accepts it only
 * if the AA_Info version check passes. Every query method stores its command, and its reader where
 * it uses one, in the same two static fields. A caller reads with CreateCommandReader, then Read
 * and the get helpers, then DisposeCommandReader, and only one query can be open at a time.
 * Language-dependent data is selected by joining a data table to a language table filtered on
 * LangaugeNr, and SuplementLanguageRecords adds any per-language rows that are missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace JALLELIO
{
  public static class SC_ADO
  {
    public static int DataSource_Nr = 0;  // static indicates that this variable is in common
    /// <summary>
    /// Current language number, used as a literal filter value by getSQLcommand and NameExistinDB.
    /// </summary>
    public static int LangaugeNr = 1;

    /// <summary>
    /// Highest language index, inclusive; SuplementLanguageRecords walks languages 0 through this
    /// value, so 1 means two languages.
    /// </summary>
    public static int MaxIndexLanguages = 1;

    public static bool DBversion24 = false; //for version 24 a) false; b) true if version = 24 - do not inform user if version is not appropiate
    /// <summary>
    /// Set from column 0 of AA_Info by GetDataBase_VersionNr_LasUpdate.
    /// </summary>
    public static int Version_Nr;
    public static DateTime LastUpdate;

    /// <summary>
    /// True only while an opened connection passed the version check; CloseConnection_ resets it.
    /// </summary>
    public static bool Connected = false;

    public static bool ColorStructureDelphi = false;

    public static OleDbConnection OleDbConnection_ = null;    // Connection to Access
    public static string ConString_;                           // and its connection string

    public static string ErText;                               // Error message string  

    /// <summary>
    /// Shared by all query methods: each call replaces the previous command and reader, so a reader
    /// must be fully used and disposed before another query runs.
    /// </summary>
    public static OleDbCommand cmdOleDb;                       // Declare a Command object
    public static OleDbDataReader aReaderOleDb;                // and DataReader object

    #region public methods

    public static void setDB(int indexDB)
    {
    }

    public static void ConnectDB(string ConString)
    {
      // Any earlier connection is closed first, so a failed reconnect leaves the class
      // disconnected rather than still pointing at the old database.
      CloseConnection_();       //close connection if any is opened
      ConString_ = ConString;   //connection string
      try       //opening connection
      {
        OleDbConnection_ = new OleDbConnection(ConString_);
        OleDbConnection_.Open();

        Connected = OleDbConnection_.State == ConnectionState.Open;

        if (!Connected)
        {
          ErText = "Database could not be opened.";
        }
        else
        {
          // A database that opens but fails the version check is closed again; unlike an open
          // failure, ErText is not set in this case.
          if (!GetDataBase_VersionNr_LasUpdate())
          {
            CloseConnection_();
            MessageBox.Show("Not apropriate Database version.", "Info", MessageBoxButtons.OK);
            return;
          }
        }
      }
      catch (OleDbException Ex)
      {
        // Only OleDbException is handled here; the message is kept in ErText for the caller and
        // the connection is dropped.
        ErText = Ex.Message;
        CloseConnection_(); //close any connection 
      }
    }

    public static void ConnectDB(string FileName, string SystemFileName, string User, string PassWord)
    {
      // Builds a Jet 4.0 connection string from the database file, its workgroup (system) file and
      // the login, then uses the string overload.
      string ConString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + FileName +
                         "; Jet OLEDB:System Database=" + SystemFileName +
                         "; User ID=" + User + "; Password=" + PassWord + ";";
      ConnectDB(ConString);
    }

    public static void CreateCommandReader(string sSQL)
    {
      // Opens a reader on the shared connection and leaves it in aReaderOleDb; the caller must end
      // with DisposeCommandReader.
      cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);
      aReaderOleDb = cmdOleDb.ExecuteReader();
    }

    public static int CountFields()
    {
      return aReaderOleDb.FieldCount;
    }

    public static bool Read()
    {
      return aReaderOleDb.Read();
    }


    /// <summary>
    /// Reads column iOrdinal of the current row and maps a database NULL to C# null, which the
    /// string and int helpers turn into "" and 0.
    /// </summary>
    public static object getValue(int iOrdinal)
    {
      object Value = null;
      if (!aReaderOleDb.IsDBNull(iOrdinal))
        Value = aReaderOleDb.GetValue(iOrdinal);

      return Value;
    }


    /// <summary>
    /// Unlike the ordinal overload, this does not check IsDBNull, so a NULL column comes back as
    /// DBNull.Value rather than null.
    /// </summary>
    public static object getValue(string sColumn)
    {
      object Value = null;
      int iOrdinal = 0;
      iOrdinal = aReaderOleDb.GetOrdinal(sColumn);
      Value = aReaderOleDb.GetValue(iOrdinal);
      return Value;
    }

    public static string getString(int iOrdinal)
    {
      string Value = "";
      // The column must hold a string; NULL gives an empty string.
      object o = getValue(iOrdinal);
      if (o != null)
        Value = (string)o;
      return Value;
    }

    public static double getDouble(string sColumn)
    {
      // Returns 0 when the value is NULL (DBNull.Value from the name overload) or is not stored as
      // a double.
      double Value = 0;
      object o = getValue(sColumn);

      if (o != null)
      {
        if (o is double)
          Value = (double)o;
      }
      return Value;
    }


    public static int getInt(string sColumn)
    {
      return getInt(getValue(sColumn));
    }

    public static int getInt(int iOrdinal)
    {
      return getInt(getValue(iOrdinal));
    }

    /// <summary>
    /// Accepts long or int: a long is cast down to int, and any other type, DBNull or null yields
    /// 0. For example a COUNT(*) result or a MIN of an Access Long column ends up here.
    /// </summary>
    public static int getInt(object o)
    {
      int Value = 0;

      if (o != null)
      {
        if (o is long)
          Value = (int)(long)o;
        else
          if (o is int)
          Value = (int)o;
      }
      return Value;
    }


    /// <summary>
    /// Runs a SELECT and copies all rows into a new DataTable named "a"; Load consumes the reader
    /// before it is disposed.
    /// </summary>
    public static DataTable getDataTable(string sSQL)
    {
      CreateCommandReader(sSQL);

      DataTable dataTable = new DataTable("a");
      dataTable.Load(aReaderOleDb);

      DisposeCommandReader();

      return dataTable;

    }

    /// <summary>
    /// Closes and disposes whatever command and reader the last CreateCommandReader or similar call
    /// stored.
    /// </summary>
    public static void DisposeCommandReader()
    {
      aReaderOleDb.Close();
      cmdOleDb.Dispose();
      aReaderOleDb.Dispose();
    }


    public static void CloseConnection_()
    {
      if (OleDbConnection_ != null)
        OleDbConnection_.Close();
      // Nulled even if it was already null, so Connected and the field always agree after this
      // call.
      OleDbConnection_ = null;
      Connected = false;
    }

    //get SQL command for data caller (select data based on language)
    public static string getSQLcommand(string sTableData, string sTableLanguage,
                                     string sIDNr, string sLanguageNr)
    {  //without condition / ID Nr or ConbooleanCondition
      // Joins the data table (alias a) with its language table (alias b) on the ID column and
      // keeps only rows of the current language. Example with LangaugeNr 1: ("T","TL","ID","Lan")
      // gives "SELECT * FROM T a, TL b WHERE a.ID = b.ID AND b.Lan = 1".
      string sSQL = "SELECT * FROM " + sTableData + " a, " + sTableLanguage +
                             " b WHERE a." + sIDNr + " = b." + sIDNr +
                             " AND b." + sLanguageNr + " = " + LangaugeNr.ToString();
      return sSQL;
    }

    public static string getSQLcommand(string sTableData, string sTableLanguage,
                                       string sIDNr, string sLanguageNr, int IDNr)
    { // used when language dependant table exists
      // Narrows the join to one record; for IDNr 5 it appends " AND a.ID = 5".
      string sSQL = getSQLcommand(sTableData, sTableLanguage, sIDNr, sLanguageNr) +
                   " AND a." + sIDNr + " = " + IDNr.ToString();
      return sSQL;
    }

    public static string getSQLcommand(string sTableData, string sTableLanguage,
                                  string sIDNr, string sLanguageNr,
                                  string sConditionBoolean)
    { // used when language dependant table exists
      string sSQL = getSQLcommand(sTableData, sTableLanguage, sIDNr, sLanguageNr);

      // The condition is appended as raw SQL and may use the a. and b. aliases.
      sSQL = sSQL + " AND " + sConditionBoolean;
      return sSQL;
    }

    public static string getSQLcommand(string sTableData, string sTableLanguage,
                                  string sIDNr, string sLanguageNr,
                                  string sConditionBoolean, string sOrderBy)
    { // used when language dependant table exists
      string sSQL = "";

      // An empty condition skips the extra AND, so only the join and the ORDER BY are produced.
      if (sConditionBoolean == "")
        sSQL = getSQLcommand(sTableData, sTableLanguage, sIDNr, sLanguageNr);
      else
        sSQL = getSQLcommand(sTableData, sTableLanguage, sIDNr, sLanguageNr, sConditionBoolean);

      sSQL = sSQL + " ORDER BY " + sOrderBy;

      return sSQL;
    }


    public static void ExecuteCommand(string sSQL)
    {
      // Errors are not passed on: the user sees the failing SQL text and the caller gets no
      // indication.
      try
      {
        cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);
        cmdOleDb.ExecuteNonQuery();
        cmdOleDb.Dispose();
      }
      catch
      {
        MessageBox.Show("An error happened during database operation:\n\n" + sSQL +
        "\n\nPlease report it to developer.");
      }
    }

    // eg. InsertUpdateParams(sTable, false,
    //           "FirstName", mFirstName, "LastName", mLastName, "BirthDate", mBirthdate,
    //     However, there cannot be two params with "@field name"
    //     But it is posible to insert two values with same contents eg.DateTime.Now 
    //                                                        because they are object type
    // the paramateres are difined in the same order as InsertUpdate data

    //                                              ID field always in first pair
    //                                              field names always without []
    public static void InsertUpdateParams(bool InsertUpdate, string sTable,
                                          params object[] oo)
    {
      // ADODB1 - Note that the Provider property in the Connection string is 'MS.JET.OLEDB.4.0' , that means in order 
      // to differentiate between a parameter marker and a literal '@' character, say for an email address literal, the literal must be escaped, e.g. '@@'

      int L = oo.Length;
      int i = 0;
      string sSQL;
      string sFi = "";
      string sVa = "";

      if (InsertUpdate)   //insert
        sSQL = "INSERT INTO " + sTable + " ( ";
      else                //update
        sSQL = "UPDATE " + sTable + " SET ";

      // Each pass consumes one field/value pair: oo[i] is the field name and oo[i+1] its value, so
      // oo must have an even length. Example: ("FirstName","Ann","Age",30) gives "INSERT INTO T (
      // [FirstName], [Age]) VALUES (@FirstName, @Age)".
      for (; i < L; )
      {
        if (InsertUpdate)
        {
          sFi = sFi + "[" + (string)oo[i] + "]"; //next field
          sVa = sVa + "@" + (string)oo[i];       //fetch value to field in next index
        }
        else  //update
        {
        }

        i += 2; //increment to next pair
        // The separator is added only when another pair follows, so no trailing comma is left.
        if (i < L)
        {
          sFi += ", ";
          sVa += ", ";
        }

      }

      sSQL = sSQL + sFi + @") VALUES (" + sVa + ")";


      cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);

      i = 0;

      // Parameters are added in the same pair order as the placeholders because OleDbCommand binds
      // parameters by position, not by name.
      for (; i < L; )
      {
        object oN = oo[i + 1];
        // A null value is sent as DBNull.Value, which stores a database NULL.
        if (oN == null)
          oN = DBNull.Value;

        sFi = "@" + (string)oo[i];
        cmdOleDb.Parameters.AddWithValue(sFi, oN);//name of field to be filled
        i += 2;
      }

      try
      {
        cmdOleDb.ExecuteNonQuery();
      }
      catch
      {
        // A failed insert is shown to the user and then ignored, so execution still reaches the
        // Dispose below.
        MessageBox.Show("An error happened during database operation:\n\n" + sSQL +
        "\n\nPlease report it to developer.");
      }

      cmdOleDb.Dispose();

    }


    public static void Update_CreatedUpdated(string sTable, string sIdColumn, int id,
                                             DateTime created, DateTime updated)
    {
      string sSQL = "UPDATE " + sTable +
                     " SET [Created] = @created, [Updated] = @updated WHERE " + sIdColumn + " =  @id";

      cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);

      // Added in the same order as @created, @updated, @id appear in the SQL, since OLE DB
      // parameters are matched by position.
      cmdOleDb.Parameters.Add("@created", OleDbType.Date).Value = created;
      cmdOleDb.Parameters.Add("@updated", OleDbType.Date).Value = updated;
      cmdOleDb.Parameters.Add("@id", OleDbType.Integer).Value = id;

      cmdOleDb.ExecuteNonQuery();
      cmdOleDb.Dispose();
    }

    /// <summary>
    /// Returns true with the stored Created and Updated dates; otherwise both outputs are the
    /// current time and the result is false.
    /// </summary>
    public static bool Get_CreatedUpdated(string sTable, string sIdColumn, int id,
                                 out DateTime created, out DateTime updated)
    {

      bool isDate = true; //both are actual dates

      string sSQL = "SELECT [Created], [Updated] FROM " + sTable + " WHERE " + sIdColumn + " =  " + id.ToString();

      cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);
      aReaderOleDb = cmdOleDb.ExecuteReader();

      // When no row has the id, the outputs fall back as for a NULL date.
      bool hasRow = aReaderOleDb.Read();

      // Only Created is checked for NULL; Updated is read as a date whenever Created has a value.
      if (hasRow && !aReaderOleDb.IsDBNull(0))
      {
        created = aReaderOleDb.GetDateTime(0);
        updated = aReaderOleDb.GetDateTime(1);
      }
      else
      {
        created = DateTime.Now;
        updated = DateTime.Now;
        isDate = false;
      }

      aReaderOleDb.Close();
      cmdOleDb.Dispose();
      aReaderOleDb.Dispose();

      return isDate;
    }

    public static void UpdateDataBase_LasUpdate()
    {
      //record in the main table - additional inform the user about last update if required
      DateTime NowTime = DateTime.Now;
      // No WHERE clause, so every row of AA_Info gets the same timestamp.
      string sSQL = "UPDATE AA_Info SET [LastUpdate] = @LastUpdate";

      cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);
      cmdOleDb.Parameters.Add("@LastUpdate", OleDbType.Date).Value = NowTime;
      cmdOleDb.ExecuteNonQuery();
      cmdOleDb.Dispose();

      // The static copy is updated too, so callers see the new time without rereading AA_Info.
      LastUpdate = NowTime;

    }

    public static bool GetDataBase_VersionNr_LasUpdate()
    {
      // With DBversion24 set, the version check is skipped and AA_Info is not read, so Version_Nr
      // and LastUpdate keep their previous values.
      if (DBversion24)
        return true;

      bool isGood = false;
      try
      {
        if (CheckifTableExists("AA_Info"))
        {
          string sSQL = "SELECT * from AA_Info";

          cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);
          aReaderOleDb = cmdOleDb.ExecuteReader();

          // Only the first row of AA_Info is used: column 0 is the version number, and column 2 is
          // the last update.
          aReaderOleDb.Read();

          if (!aReaderOleDb.IsDBNull(0))
          {
            Version_Nr = (int)aReaderOleDb.GetValue(0);

            // Versions up to and including 24 are rejected; for example 25 passes and 24 fails.
            if (Version_Nr > 24)
            {
              LastUpdate = aReaderOleDb.GetDateTime(2);
              isGood = true;
            }
          }

          aReaderOleDb.Close();
          cmdOleDb.Dispose();
          aReaderOleDb.Dispose();
        }
      }
      catch
      {
        isGood = false;
      }

      return isGood;
    }


    public static object ExecuteScalar(string sSQL)
    {
      // Returns the first column of the first row, or null when the command fails (after a message
      // to the user).
      object o = null; 

      try
      {
        cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);       
        o = cmdOleDb.ExecuteScalar();

        cmdOleDb.Dispose();
      }
      catch
      {
        MessageBox.Show("An error happened during database operation:\n\n" + sSQL + 
        "\n\nPlease report it to developer.");
        o = null;
      }

      return o;
    }


    public static void deleteFromTables(string sIDNr, int IDNr, params string[] sTables)
    {
      // One DELETE per table, each run through ExecuteCommand, so a failure in one table does not
      // stop the rest.
      for (int i = 0; i < sTables.Length; i++)
      {
        string sSQL = "DELETE FROM " + sTables[i] + " WHERE " + sIDNr + " = " + IDNr.ToString();
        ExecuteCommand(sSQL);
      }
    }


    public static void deleteFromTables(string sCondition, params string[] sTables)
    {
      for (int i = 0; i < sTables.Length; i++)
      {
        // The condition is inserted as raw SQL into every table's DELETE.
        string sSQL = "DELETE FROM " + sTables[i] + " WHERE " + sCondition;
        ExecuteCommand(sSQL);
      }
    }

    //bundle IDNr values  -1, -2, -3 or 1, 2, 3 ensures that a record (MIN, MAX) exists (if it doesnot -1 or 1 returned)

    public static int getMinMax_IDNr(bool coMin, string sTableData, string sIDNr)
    {
      int IDNr = 0;

      // An empty table returns 0 without running MIN or MAX.
      int Rec_counts = getInt(ExecuteScalar(@"SELECT COUNT(*) FROM " + sTableData));
      if (Rec_counts > 0)
      {
        //there are records - take get functions
        string sSQL;
        if (coMin)
          sSQL = "SELECT MIN (" + sIDNr + ") FROM " + sTableData;
        else
          sSQL = "SELECT MAX (" + sIDNr + ") FROM " + sTableData;

        // getInt turns the aggregate into an int; a NULL result or a non-integer column type
        // yields 0.
        IDNr = getInt(ExecuteScalar(sSQL));
      }

      return IDNr;  //all records - from 1 to x - return 0 -> 1
    }

    public static bool HasRows(string sSQL)
    {
      bool CansRead = false;

      CreateCommandReader(sSQL);
      // HasRows reports whether the result has any row without moving the reader.
      CansRead = aReaderOleDb.HasRows;
      DisposeCommandReader();

      return CansRead;
    }

    /// <summary>
    /// Gives the next free ID below the minimum or above the maximum, keeping negative IDs at -1 or
    /// lower and positive ones at 1 or higher. Examples: min -3 gives -4, min 5 gives -1, empty
    /// gives -1; max 7 gives 8, max -2 gives 1, empty gives 1.
    /// </summary>
    public static int getMinMaxNext_IDNr_(bool coMin, string sTableData, string sIDNr)
    {
      int IDNr = getMinMax_IDNr(coMin, sTableData, sIDNr);

      if (coMin)
      {
        IDNr--;
        if (IDNr > -1)   // records are empty min record is IDNr -1
          IDNr = -1;
      }
      else
      {
        IDNr++;
        if (IDNr < 1)   // records are empty max record is IDNr 1
          IDNr = 1;
      }

      return IDNr;
    }

    //Word or Excel Export FieldNames and Fill up by objects

    public static void EnlargeArray_ObjectsTables(ref string[] FieldNames, string[] FieldNamesAdditional,
                                                  ref object[] oo, object[] ooAdditional)
    {
      int L_add = FieldNamesAdditional.Length;
      // Slot 0 of both arrays holds the ID, so L is the index of the last existing entry and new
      // entries start at L+1.
      int L = FieldNames.Length - 1; //−1 because:  FieldNames[0] = sIDNr;  oo[0] = ooIDNr;

      // Both arrays are resized to the length of FieldNames plus the additions, so oo is expected
      // to have the same length as FieldNames. Example: three names and two extras resize both
      // arrays to 5 and fill indexes 3 and 4.
      Array.Resize(ref FieldNames, L + L_add + 1);
      Array.Resize(ref oo, L + L_add + 1);

      for (int i = 1; i <= L_add; i++)
      {
        int ic = L + i;
        FieldNames[ic] = FieldNamesAdditional[i - 1];
        oo[ic] = ooAdditional[i - 1];
      }

    }

    public static void DeleteAllRecordsWithNegativeID(string[] sTables, string[] sIDNr)
    {
      string sIDNrX = "";
      for (int i = 0; i < sTables.Length; i++)
      {
        // When sIDNr is shorter than sTables, the last ID column given is reused for the remaining
        // tables.
        if (i < sIDNr.Length)
          sIDNrX = sIDNr[i];

        string sSQL = "DELETE FROM " + sTables[i] + " WHERE " + sIDNrX + " < 0";
        ExecuteCommand(sSQL);
      }

    }


    public static bool NameExistinDB(string sTable, string sName, string sNameField,
                                      int IDnr_Excluded, string sIDNrField, string sLanField)
    {
      // Single quotes in the name are doubled so the literal stays valid SQL. The row with
      // IDnr_Excluded is skipped, which lets a record keep its own name, and only the current
      // language is checked.
      string sSQL = "SELECT * FROM " + sTable + " WHERE " + sNameField + " = '" + sName.Replace("'", "''") +
              "' AND " + sIDNrField + " <> " + IDnr_Excluded.ToString() +
              " AND " + sLanField + " = " + LangaugeNr.ToString();

      return HasRows(sSQL);

    }


    public static bool ObjectExistinDB(string sTable, string sNameField, string sValue)
    {
      // The value is passed as a parameter, so no quoting is needed.
      string sSQL = "SELECT * FROM " + sTable + " WHERE " + sNameField + " = @value";

      cmdOleDb = new OleDbCommand(sSQL, OleDbConnection_);
      cmdOleDb.Parameters.AddWithValue("@value", sValue);
      aReaderOleDb = cmdOleDb.ExecuteReader();

      bool Exists = aReaderOleDb.HasRows;
      DisposeCommandReader();
      return Exists;

    }

    public static void SuplementLanguageRecords(string sTable, string sIDNr_Field, string sLanguageNr_Field, string sName_Field,
                                                int IDNr, string sName)
    {
      //MaxIndexLanguages - current active languages  
      string sSQL_ = "SELECT * FROM " + sTable + " WHERE " + sIDNr_Field + " = ";
      string sSQL_Insert = " INSERT INTO " + sTable + " ( " +
                                              sIDNr_Field + ", " + sLanguageNr_Field + ", " + sName_Field + " ) VALUES ( ";

      string sSQL;
      bool isnojet;

      // Inserts a row for each language index 0..MaxIndexLanguages that has no row yet for IDNr,
      // all using the same name.
      for (int i = 0; i <= MaxIndexLanguages; i++) //add those missing languages
      {
        sSQL = sSQL_ + IDNr.ToString() + " AND " + sLanguageNr_Field + " = " + i.ToString();
        isnojet = !HasRows(sSQL);

        if (isnojet)
        {
          // Each inserted language row gets the same name, with its single quotes doubled.
          sSQL = sSQL_Insert + IDNr.ToString() + ", " + i.ToString() + ", " + "'" + sName.Replace("'", "''") + "')";
          ExecuteCommand(sSQL);
        }
      }
    }

    ///overloaded  when a list of names
    public static void SuplementLanguageRecords(string sTable, string sIDNr_Field, string sLanguageNr_Field, string sName_Field,
                                                int IDNr, string sName, List<string> lName)
    {

      bool lNameNN = lName != null;
      string sNameX = sName;
      //MaxIndexLanguages - current active languages  

      string sSQL_ = "SELECT * FROM " + sTable + " WHERE " + sIDNr_Field + " = ";
      string sSQL;
      bool isnojet;

      for (int i = 0; i <= MaxIndexLanguages; i++) //add those missing languages
      {
        sSQL = sSQL_ + IDNr.ToString() + " AND " + sLanguageNr_Field + " = " + i.ToString();
        isnojet = !HasRows(sSQL);

        // lName[i] overrides the default name when it is present and not empty; past the end of
        // lName, sNameX keeps the value from the previous index. Example: lName ["A"] with
        // MaxIndexLanguages 1 inserts "A" for both languages.
        if (lNameNN)
        {
          if (i < lName.Count)
          {
            if (lName[i] == null || lName[i] == "")
              sNameX = sName;
            else
              sNameX = lName[i];
          }
        }
        else
          sNameX = sName;

        if (isnojet)
        {
          // The ID, language and name go through InsertUpdateParams as parameters, so the name
          // needs no quote escaping here.
          InsertUpdateParams(true, sTable,
                            sIDNr_Field, IDNr, sLanguageNr_Field, i, sName_Field, sNameX);
        }
      }
    }



    ///overloaded  when a list of names and descriptions
    public static void SuplementLanguageRecords(string sTable, string sIDNr_Field, string sLanguageNr_Field,
                                                string sName_Field, string sDecsrField, int IDNr,
                                                string sName, string descr, List<string> lName, List<string> lDescr)
    {
      string sSQL_ = "SELECT * FROM " + sTable + " WHERE " + sIDNr_Field + " = ";

      string sSQL;

      string sNameX = sName;
      string descrX = descr;
      bool isnojet;

      bool lNameNN = lName != null;
      bool lDescrNN = lDescr != null;

      //MaxIndexLanguages - current active languages  
      for (int i = 0; i <= MaxIndexLanguages; i++) //add those missing languages
      {
        sSQL = sSQL_ + IDNr.ToString() + " AND " + sLanguageNr_Field + " = " + i.ToString();
        isnojet = !HasRows(sSQL);

        // Names and descriptions are chosen only for missing languages, so a value carried past
        // the end of a list comes from the last missing language handled, not simply the previous
        // index.
        if (isnojet)
        {
          if (lNameNN)
          {
            if (i < lName.Count)
            {
              if (lName[i] == null || lName[i] == "")
                sNameX = sName;
              else
                sNameX = lName[i];
            }
          }
          else
            sNameX = sName;

          if (lDescrNN)
          {
            if (i < lDescr.Count)
            {
              if (lDescr[i] == null || lDescr[i] == "")
                descrX = descr;
              else
                descrX = lDescr[i];
            }
          }
          else
            descrX = descr;

          InsertUpdateParams(true, sTable,
                              sIDNr_Field, IDNr, sLanguageNr_Field, i, sName_Field, sNameX,
                              sDecsrField, descrX);

        }
      }

    }


    //ensure DB controls if all tables exist
    public static bool CheckifTableExists(string TableName)
    {
      bool DataExist = false;
      // The schema "Tables" collection has TABLE_NAME in column 2; the comparison is exact and
      // case-sensitive, and every row is scanned.
      DataTable dataTable = OleDbConnection_.GetSchema("Tables");
      foreach (DataRow row in dataTable.Rows)
      {
        if (row.ItemArray[2].ToString() == TableName)
          DataExist = true;
      }

      return DataExist;
    }

    #endregion
  }

}
