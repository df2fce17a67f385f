/*
 * Keeps one shared OLE DB connection in static state and builds SQL text for data tables joined to
 * per-language tables. ConnectDB_ has to run first, because every query, delete and insert method
 * uses whatever connection is stored in OleDbConnection_. The query builders splice table names,
 * field names and LangaugeNr straight into the SQL text, while the name, value and description
 * checks and inserts pass their values as positional ? parameters. LangaugeNr selects the language
 * row in joins and name checks, and MaxIndexLanguages sets how many language rows
 * SuplementLanguageRecords fills in.
 */
using System;
using Microsoft.Win32;
using System.Data.OleDb;

namespace BranoRia
{
    public static class SC_ADO
    {
        /// <summary>
        /// Current language number; getSQLcommand and NameExistinDB compare the language field
        /// against it.
        /// </summary>
        public static int LangaugeNr = 1;
        /// <summary>
        /// Highest language index, inclusive: SuplementLanguageRecords loops from 0 to this value,
        /// so the default of 1 covers languages 0 and 1.
        /// </summary>
        public static int MaxIndexLanguages = 1;
        /// <summary>
        /// Set only by ConnectDB_ after checking the connection state, and reset to false by
        /// CloseConnection_.
        /// </summary>
        public static bool Connected = false;
        public static bool ColorStructureDelphi = false;
        /// <summary>
        /// Last connect error message; a later successful connect does not clear it.
        /// </summary>
        public static string ErText;
        public static string ConString_;
        /// <summary>
        /// Null until ConnectDB_ creates a connection, and null again after CloseConnection_.
        /// </summary>
        public static OleDbConnection OleDbConnection_ = null;
        /// <summary>
        /// Any previous connection is closed first, so only one connection is held. An
        /// OleDbException is caught, its message is stored in ErText and the connection is dropped;
        /// other exception types pass to the caller.
        /// </summary>
        public static void ConnectDB_(string ConString)
            {
            CloseConnection_();
            ConString_ = ConString;
            try
                {
                OleDbConnection_ = new OleDbConnection(ConString_);
                OleDbConnection_.Open();
                Connected = OleDbConnection_.State == System.Data.ConnectionState.Open;
                if( !Connected ) ErText = "Database could not be opened.";
                }
            catch( OleDbException e )
                {
                ErText = e.Message;
                CloseConnection_();
                }
            }
        /// <summary>
        /// Assembles a connection string for the provider named below from the database file,
        /// system database file, user and password, then hands it to the one-argument overload.
        /// </summary>
        public static void ConnectDB_( string FileName, string SystemFileName, string User, string PassWord )
            {
            string sConnect;
            sConnect = "Provider=Microsoft.Jet.OLEDB.4.0; "
                            + "Data Source=" + FileName
                            + "; Jet OLEDB:System Database=" + SystemFileName
                            + "; User ID=" + User
                            + "; Password=" + PassWord;
            ConnectDB_( sConnect );
            }
        /// <summary>
        /// Works when no connection is stored: it skips Close but still nulls the field and clears
        /// Connected.
        /// </summary>
        public static void CloseConnection_()
            {
            if( OleDbConnection_ != null ) OleDbConnection_.Close();
            OleDbConnection_ = null;
            Connected = false;
            }
        /// <summary>
        /// Aliases the data table as a and the language table as b. For example, ("Items",
        /// "Items_L", "ID", "Lang") with LangaugeNr 1 gives "SELECT * FROM Items a, Items_L b WHERE
        /// a.ID = b.ID AND b.Lang = 1". The other overloads append to this text.
        /// </summary>
        public static string getSQLcommand( string sTableData, string sTableLanguage, string sIDNr, string sLanguageNr )
            {
            string sSql;
            sSql = "SELECT * FROM " + sTableData + " a, " + sTableLanguage
                    + " b WHERE a." + sIDNr + " = b." + sIDNr + " AND b." + sLanguageNr + " = " + SC_ADO.LangaugeNr.ToString();
            return sSql;
            }
        /// <summary>
        /// Narrows the join to one id by appending a filter on the data table alias a.
        /// </summary>
        public static string getSQLcommand( string sTableData, string sTableLanguage, string sIDNr, string sLanguageNr, int IDNr )
            {
            string sSql;
            sSql = getSQLcommand( sTableData, sTableLanguage, sIDNr, sLanguageNr ) + " AND a." + sIDNr + " = " + IDNr.ToString();
            return sSql;
            }
        /// <summary>
        /// The condition is appended as raw SQL after AND, so it may refer to the aliases a and b.
        /// </summary>
        public static string getSQLcommand( string sTableData, string sTableLanguage, string sIDNr, string sLanguageNr, string sConditionBoolean )
            {
            string sSql = getSQLcommand( sTableData, sTableLanguage, sIDNr, sLanguageNr );
            sSql = sSql + " AND " + sConditionBoolean;
            return sSql;
            }
        public static string getSQLcommand( string sTableData, string sTableLanguage, string sIDNr, string sLanguageNr, string sConditionBoolean, string sOrderBy )
            {
            string sSql;
            // An empty condition takes the plain join so the text never ends in a bare AND. A null
            // condition is not equal to "" and goes to the other branch.
            if( sConditionBoolean == "" )
                sSql = getSQLcommand( sTableData, sTableLanguage, sIDNr, sLanguageNr );
            else
                sSql = getSQLcommand( sTableData, sTableLanguage, sIDNr, sLanguageNr, sConditionBoolean );
            sSql = sSql + " ORDER BY " + sOrderBy;
            return sSql;
            }
        /// <summary>
        /// Runs a statement that returns no rows on the shared connection; the affected-row count
        /// is discarded.
        /// </summary>
        public static void ExecuteCommand( string sSQL )
            {
            OleDbCommand cmd = new OleDbCommand( sSQL, OleDbConnection_ );
            int nTemp = cmd.ExecuteNonQuery();
            }
        /// <summary>
        /// Sends one DELETE per table, each matching the same id field and value. The statements
        /// run one at a time, so a failure on a later table leaves the deletes already done on
        /// earlier tables in place.
        /// </summary>
        public static void deleteFromTables( string sIDNr, int IDNr, params string[] sTables )
            {
            string sTable, sSQL;
            foreach( string temptable in sTables )
                {
                sTable = temptable;
                sSQL = "DELETE FROM " + sTable + " WHERE "
                        + sIDNr + " = " + IDNr.ToString();
                SC_ADO.ExecuteCommand( sSQL );
                }
            }
        /// <summary>
        /// Uses the same raw WHERE condition text for every listed table.
        /// </summary>
        public static void deleteFromTables( string sCondition, params string[] sTables )
            {
            string sTable, sSQL;
            foreach( string temptable in sTables )
                {
                sTable = temptable;
                sSQL = "DELETE FROM " + sTable + " WHERE " + sCondition;
                SC_ADO.ExecuteCommand( sSQL );
                }
            }
        /// <summary>
        /// Counts rows first, so an empty table returns 0 without running MIN or MAX. If the table
        /// has ids 3 and 7, coMin true returns 3 and false returns 7.
        /// </summary>
        public static int getMinMax_IDNr( bool coMin, string sTableData, string sIDNr )
            {
            string sSql;
            sSql = "SELECT COUNT(*) FROM " + sTableData;
            OleDbCommand commandRecord2 = new OleDbCommand( sSql, OleDbConnection_ );
            int nrOfRecords;
            nrOfRecords = (int)commandRecord2.ExecuteScalar();
            if( nrOfRecords > 0 )
                {
                if( coMin == true ) sSql = "SELECT MIN (" + sIDNr + ") FROM " + sTableData;
                else sSql = "SELECT MAX (" + sIDNr + ") FROM " + sTableData;
                commandRecord2 = new OleDbCommand( sSql, OleDbConnection_ );
                object value;
                value = commandRecord2.ExecuteScalar();
                if( value != null )
                    return (int)value;
                else
                    return 0;
                }
            else return 0;
            }
        /// <summary>
        /// New items are written starting at the old Length. For example, FieldNames of length 3
        /// with 2 additional items gives nOrgElements 2; both arrays grow to 5, and ii 1 and 2
        /// write to indexes 3 and 4. ooAdditional must be at least as long as FieldNamesAdditional.
        /// </summary>
        public static void EnlargeArray_ObjectsTables( ref string[] FieldNames, string[] FieldNamesAdditional,
                                  ref object[] oo, object[] ooAdditional )
            {
            //  Add FieldNamesAdditional ands values ooAdditional to the arrays FieldNames and oo
            int nAdditioinalElements = FieldNamesAdditional.Length;
            int nOrgElements = FieldNames.Length - 1;
            Array.Resize<string>( ref FieldNames, nOrgElements + nAdditioinalElements + 1 );
            Array.Resize<object>( ref oo, nOrgElements + nAdditioinalElements + 1 );
            int n;
            for( int ii = 1; ii <= nAdditioinalElements; ii++ )
                {
                n = nOrgElements + ii;
                FieldNames[n] = FieldNamesAdditional[ii - 1];
                oo[n] = ooAdditional[ii - 1];
                }
            }
        /// <summary>
        /// Pairs table ii with id field ii. When sIDNr is shorter than sTables, strIDNr keeps the
        /// last field given, so that field is reused for the remaining tables.
        /// </summary>
        public static void DeleteAllRecordsWithNegativeID( string[] sTables, string[] sIDNr )
            {
            string strIDNr = "";
            for( int ii = 0; ii < sTables.Length; ii++ )
                {
                if( ii < sIDNr.Length ) strIDNr = sIDNr[ii];
                string sSQL = "DELETE FROM " + sTables[ii] + " WHERE " + strIDNr + " < 0";
                ExecuteCommand( sSQL );
                }
            }
        /// <summary>
        /// Returns true when a row other than IDnr_Excluded has the same name in the current
        /// language. The language field name is fixed as Language_Nr here, unlike the getSQLcommand
        /// overloads. A null name is matched as an empty string.
        /// </summary>
        public static bool NameExistinDB( string sTable, string sName, string sNameField, int IDnr_Excluded, string sIDNrField )
            {
            string sSql;
            sSql = "SELECT * FROM " + sTable + " WHERE " + sNameField + " = ? AND "
                  + sIDNrField + " <> " + IDnr_Excluded.ToString() + " AND Language_Nr = " + LangaugeNr.ToString();
            OleDbCommand commandRecord2 = new OleDbCommand( sSql, OleDbConnection_ );
            commandRecord2.Parameters.AddWithValue( "?", sName ?? "" );
            OleDbDataReader readerRecord2 = commandRecord2.ExecuteReader();
            //  has the record HasRows it already exists
            bool value;
            value = readerRecord2.HasRows;
            // The reader is closed before returning, so the shared connection is not left busy
            // serving it when the next command runs.
            readerRecord2.Close();
            return value;
            }
        /// <summary>
        /// Same existence test without the language or excluded-id filters; a null value is matched
        /// as an empty string.
        /// </summary>
        public static bool ObjectExistinDB( string sTable, string sNameField, string sValue )
            {
            string sSql;
            sSql = "SELECT * FROM " + sTable + " WHERE " + sNameField + " = ?";
            OleDbCommand commandRecord2 = new OleDbCommand( sSql, OleDbConnection_ );
            commandRecord2.Parameters.AddWithValue( "?", sValue ?? "" );
            OleDbDataReader readerRecord2 = commandRecord2.ExecuteReader();
            //  has the record HasRows it already exists
            bool value;
            value = readerRecord2.HasRows;
            readerRecord2.Close();
            return value;
            }
        /// <summary>
        /// For each language from 0 to MaxIndexLanguages, this looks up the row for IDNr and
        /// inserts one with sName only if that row is missing. Existing rows are never changed.
        /// With MaxIndexLanguages 1 and only language 0 present, it inserts exactly one row, for
        /// language 1.
        /// </summary>
        public static void SuplementLanguageRecords( string sTable, string sIDNr_Field, string sLanguageNr_Field, string sName_Field, int IDNr, string sName )
            {
            //  Check for each languge if the record exists. If not, insert a record
            string sSql, sSqlIns, sSqlRec;
            sSql = "SELECT * FROM " + sTable + " WHERE " + sIDNr_Field + " = ";
            sSqlIns = " INSERT INTO " + sTable + " ( " + sIDNr_Field + ", " + sLanguageNr_Field + ", "
                      + sName_Field
                      + " ) VALUES ( ";
            bool Record_exists;
            for( int ii = 0; ii <= MaxIndexLanguages; ii++ )
                {
                //  Check if the record exists in that language
                sSqlRec = sSql + IDNr.ToString() + " AND " + sLanguageNr_Field + " = " + ii.ToString();
                OleDbCommand commandRecord2 = new OleDbCommand( sSqlRec, OleDbConnection_ );
                OleDbDataReader readerRecord2 = commandRecord2.ExecuteReader();
                Record_exists = readerRecord2.HasRows;
                readerRecord2.Close();
                readerRecord2.Dispose();
                commandRecord2.Dispose();
                if( !Record_exists )
                    {
                    // The id and language number are written into the text, and only the name goes
                    // in as a parameter.
                    sSqlRec = sSqlIns + IDNr.ToString() + ", " + ii.ToString() + ", ?)";
                    OleDbCommand commandInsert = new OleDbCommand( sSqlRec, OleDbConnection_ );
                    commandInsert.Parameters.AddWithValue( "?", sName ?? "" );
                    commandInsert.ExecuteNonQuery();
                    commandInsert.Dispose();
                    }
                }
            }
        /// <summary>
        /// Works like the overload above but also fills a description field in each inserted row.
        /// </summary>
        public static void SuplementLanguageRecords( string sTable, string sIDNr_Field, string sLanguageNr_Field, string sName_Field, string sDecsrField, int IDNr, string sName, string descr )
            {
            //  Check for each languge if the record exists. If not, insert a record
            string sSql, sSqlIns, sSqlRec;
            sSql = "SELECT * FROM " + sTable + " WHERE " + sIDNr_Field + " = ";
            sSqlIns = " INSERT INTO " + sTable + " ( " + sIDNr_Field + ", " + sLanguageNr_Field + ", "
                      + sName_Field + ", " + sDecsrField
                      + " ) VALUES ( ";
            bool Record_exists;
            for( int ii = 0; ii <= MaxIndexLanguages; ii++ )
                {
                //  Check if the record exists in that language
                sSqlRec = sSql + IDNr.ToString() + " AND " + sLanguageNr_Field + " = " + ii.ToString();
                OleDbCommand commandRecord2 = new OleDbCommand( sSqlRec, OleDbConnection_ );
                OleDbDataReader readerRecord2 = commandRecord2.ExecuteReader();
                Record_exists = readerRecord2.HasRows;
                readerRecord2.Close();
                readerRecord2.Dispose();
                commandRecord2.Dispose();
                if( !Record_exists )
                    {
                    sSqlRec = sSqlIns + IDNr.ToString() + ", " + ii.ToString() + ", ?, ? )";
                    OleDbCommand commandInsert = new OleDbCommand( sSqlRec, OleDbConnection_ );
                    // OLE DB parameters are positional, so these two calls must stay in the same
                    // order as the two ? marks: name first, then description.
                    commandInsert.Parameters.AddWithValue( "?", sName ?? "" );
                    commandInsert.Parameters.AddWithValue( "?", descr ?? "" );
                    commandInsert.ExecuteNonQuery();
                    commandInsert.Dispose();
                    }
                }
            }
        }
}
