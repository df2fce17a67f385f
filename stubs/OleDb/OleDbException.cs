// Stand-in for System.Data.OleDb.OleDbException (the Jet provider doesn't exist here): the error the
// OleDb stand-in raises when SQLite refuses a file or a statement.
using System.Data.Common;

namespace System.Data.OleDb
{
  public sealed class OleDbException : DbException
  {
    internal OleDbException(string message, Exception inner) : base(message, inner) { }
  }
}
