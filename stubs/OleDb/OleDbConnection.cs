// Stand-in for System.Data.OleDb.OleDbConnection with the Jet 4.0 provider, which doesn't exist here.
// Only the members this program calls; it hands on to SQLite through Mono.Data.Sqlite. The connection
// string's "Data Source" names the SQLite file (the program's .mdb); "Jet OLEDB:System Database" names
// the workgroup file, which has to exist as Jet requires; user and password have no meaning for SQLite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public sealed class OleDbConnection : IDisposable
  {
    internal SqliteConnection Sqlite;
    string dataSource, systemDatabase;

    public OleDbConnection(string connectionString)
    {
      DbConnectionStringBuilder csb = new DbConnectionStringBuilder { ConnectionString = connectionString };
      dataSource = HostPath(csb, "Data Source");
      systemDatabase = HostPath(csb, "Jet OLEDB:System Database");
      Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dataSource, FailIfMissing = true }.ConnectionString);
    }

    // Jet takes Windows paths; the file system here wants '/'.
    static string HostPath(DbConnectionStringBuilder csb, string key)
    {
      object o;
      return csb.TryGetValue(key, out o) ? o.ToString().Replace('\\', Path.DirectorySeparatorChar) : "";
    }

    public ConnectionState State => Sqlite.State;

    public void Open()
    {
      if (!File.Exists(dataSource))
        throw new OleDbException("Could not find file '" + dataSource + "'.", null);
      if (systemDatabase != "" && !File.Exists(systemDatabase))
        throw new OleDbException("The workgroup information file is missing: '" + systemDatabase + "'.", null);
      try { Sqlite.Open(); }
      catch (SqliteException e) { throw new OleDbException(e.Message, e); }
    }

    public void Close() => Sqlite.Close();

    public void Dispose() => Sqlite.Dispose();

    // "Tables": one row per table, TABLE_NAME in column 2 as with Jet.
    public DataTable GetSchema(string collectionName) => Sqlite.GetSchema(collectionName);
  }
}
