// Stand-in for System.Data.OleDb.OleDbDataReader (the Jet provider doesn't exist here): hands on to the
// Mono.Data.Sqlite reader. It is a DbDataReader because the program loads it into a DataTable. One Jet
// habit is kept: in "SELECT *" over several tables Jet names a column that stands in more than one of
// them "alias.Column"; SQLite names it "Column", so a name with an alias is looked up without it (the
// duplicates are the join columns, which hold the same value). A missing name throws, as with Jet.
using System.Collections;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  public sealed class OleDbDataReader : Common.DbDataReader
  {
    readonly SqliteDataReader r;

    internal OleDbDataReader(SqliteDataReader reader) { r = reader; }

    public override int GetOrdinal(string name)
    {
      int i = r.GetOrdinal(name);
      if (i < 0 && name.Contains("."))
        i = r.GetOrdinal(name.Substring(name.LastIndexOf('.') + 1));
      if (i < 0)
        throw new IndexOutOfRangeException(name);
      return i;
    }

    public override object this[string name] => r.GetValue(GetOrdinal(name));
    public override object this[int ordinal] => r.GetValue(ordinal);
    public override bool Read() => r.Read();
    public override bool HasRows => r.HasRows;
    public override int FieldCount => r.FieldCount;
    public override bool IsDBNull(int ordinal) => r.IsDBNull(ordinal);
    public override object GetValue(int ordinal) => r.GetValue(ordinal);
    public override int GetValues(object[] values) => r.GetValues(values);
    public override DateTime GetDateTime(int ordinal) => r.GetDateTime(ordinal);
    public override string GetString(int ordinal) => r.GetString(ordinal);
    public override int GetInt32(int ordinal) => r.GetInt32(ordinal);
    public override long GetInt64(int ordinal) => r.GetInt64(ordinal);
    public override short GetInt16(int ordinal) => r.GetInt16(ordinal);
    public override double GetDouble(int ordinal) => r.GetDouble(ordinal);
    public override float GetFloat(int ordinal) => r.GetFloat(ordinal);
    public override decimal GetDecimal(int ordinal) => r.GetDecimal(ordinal);
    public override bool GetBoolean(int ordinal) => r.GetBoolean(ordinal);
    public override byte GetByte(int ordinal) => r.GetByte(ordinal);
    public override char GetChar(int ordinal) => r.GetChar(ordinal);
    public override Guid GetGuid(int ordinal) => r.GetGuid(ordinal);
    public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
    public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
    public override string GetName(int ordinal) => r.GetName(ordinal);
    public override string GetDataTypeName(int ordinal) => r.GetDataTypeName(ordinal);
    public override Type GetFieldType(int ordinal) => r.GetFieldType(ordinal);
    public override DataTable GetSchemaTable() => r.GetSchemaTable();
    public override bool NextResult() => r.NextResult();
    public override int Depth => r.Depth;
    public override bool IsClosed => r.IsClosed;
    public override int RecordsAffected => r.RecordsAffected;
    public override IEnumerator GetEnumerator() => ((IEnumerable)r).GetEnumerator();
    public override void Close() => r.Close();
  }
}
