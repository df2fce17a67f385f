// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameterCollection and OleDbType (the Jet provider
// doesn't exist here). Only the members this program calls; the statement is handed on to SQLite as the
// program wrote it. Two things Jet reads and SQLite doesn't are handled here: Jet binds parameters by
// position, so a parameter whose name the statement doesn't carry binds to the next "?"; and the Yes/No
// literals of Jet SQL become 1/0 (outside quoted text and [names]).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public enum OleDbType
  {
    Integer = 3,
    Date = 7,
  }

  public sealed class OleDbParameterCollection
  {
    internal readonly List<SqliteParameter> Items = new List<SqliteParameter>();

    public SqliteParameter Add(string parameterName, OleDbType oleDbType)
    {
      SqliteParameter p = new SqliteParameter(parameterName, oleDbType == OleDbType.Date ? DbType.DateTime : DbType.Int32);
      Items.Add(p);
      return p;
    }

    public SqliteParameter AddWithValue(string parameterName, object value)
    {
      SqliteParameter p = new SqliteParameter(parameterName, value);
      Items.Add(p);
      return p;
    }
  }

  public sealed class OleDbCommand : IDisposable
  {
    static readonly Regex JetYesNo = new Regex(@"('(?:[^']|'')*'|\[[^\]]*\])|\b(Yes|No)\b", RegexOptions.IgnoreCase);

    readonly SqliteCommand cmd;
    public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

    public OleDbCommand(string cmdText, OleDbConnection connection)
    {
      string sql = JetYesNo.Replace(cmdText, m => m.Groups[1].Success ? m.Value : (m.Value.ToLowerInvariant() == "yes" ? "1" : "0"));
      cmd = new SqliteCommand(sql, connection?.Sqlite);
    }

    SqliteCommand Prepared()
    {
      cmd.Parameters.Clear();
      foreach (SqliteParameter p in Parameters.Items)
      {
        if (p.ParameterName != null && cmd.CommandText.IndexOf(p.ParameterName, StringComparison.OrdinalIgnoreCase) < 0)
          p.ParameterName = null;
        cmd.Parameters.Add(p);
      }
      return cmd;
    }

    public OleDbDataReader ExecuteReader()
    {
      try { return new OleDbDataReader(Prepared().ExecuteReader()); }
      catch (SqliteException e) { throw new OleDbException(e.Message, e); }
    }

    public int ExecuteNonQuery()
    {
      try { return Prepared().ExecuteNonQuery(); }
      catch (SqliteException e) { throw new OleDbException(e.Message, e); }
    }

    public object ExecuteScalar()
    {
      try { return Prepared().ExecuteScalar(); }
      catch (SqliteException e) { throw new OleDbException(e.Message, e); }
    }

    public void Dispose() => cmd.Dispose();
  }
}
