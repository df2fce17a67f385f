/*
 * Tests SC_ADO against DB/WPDB.mdb beside the test assembly, each test connecting first through
 * Connect. The reads check the .NET types of the values and the Jet-style column names. The write
 * test works on its own copy, so the file in DB stays as it is. Dispose closes whatever a test
 * opened and reconnects any program connection that was open before it. The class is in the
 * "SC_ADO" collection, so xUnit does not run it alongside other classes of that collection, as
 * SC_ADO's connection state is static.
 */
using System;
using System.IO;
using JALLELIO;
using Xunit;

namespace Building_3D.Tests
{
  // The shipped database (DB/WPDB.mdb, made by the build) read and written through SC_ADO with the SQL
  // the program sends.
  [Collection("SC_ADO")]
  public class DatabaseTests : IDisposable
  {
    static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB");

    /// <summary>
    /// Sets SC_ADO's static switches again before each connect, since they outlast a test. The
    /// workgroup path comes from swapping the extension: ...\WPDB.mdb gives ...\WPDB.mda.
    /// </summary>
    static void Connect(string mdb)
    {
      SC_ADO.DBversion24 = false;
      SC_ADO.LangaugeNr = 1;
      SC_ADO.ConnectDB(mdb, Path.ChangeExtension(mdb, ".mda"), "WUFI", "DB_PASSWORD_PLACEHOLDER");
    }

    // the program's own connection (behind the licence, other tests read through it) comes back afterwards
    readonly string programConnection = SC_ADO.Connected ? SC_ADO.ConString_ : null;

    /// <summary>
    /// xUnit disposes the instance after each test, pass or fail, so a failed assertion does not
    /// leave the test database connected for later tests.
    /// </summary>
    public void Dispose()
    {
      SC_ADO.CloseConnection_();
      if (programConnection != null) SC_ADO.ConnectDB(programConnection);
    }

    [Fact]
    public void StartUp_ConnectsChecksVersionAndReadsAA_Info()
    {
      Connect(Path.Combine(Dir, "WPDB.mdb"));
      Assert.True(SC_ADO.Connected, SC_ADO.ErText);
      // Nothing has been queried yet, so Version_Nr must already be filled by ConnectDB.
      Assert.True(SC_ADO.Version_Nr > 24);

      SC_ADO.CreateCommandReader("select * from AA_Info");
      Assert.True(SC_ADO.Read());
      // Both values are joined into one string, so a single assertion shows both.
      Assert.Equal("25 / 1", SC_ADO.getValue("Version_Nr").ToString() + " / " + SC_ADO.getValue("Stock_Nr").ToString());
      SC_ADO.DisposeCommandReader();
    }

    // LoadListsWUFIFromDB's statements: column 0 must come as an int (ListData.Nr), values as doubles.
    [Theory]
    [InlineData("SELECT a.AE_Nr, b.Name, a.A, a.E FROM Absorption_Emission a, Absorption_Emission_Language b WHERE a.AE_Nr = b.AE_Nr AND b.Language_Nr = 1 ORDER BY b.Name", 4, "Bitumen roofing, black")]
    [InlineData("SELECT a.R_Nr, b.Name, a.R FROM Reflection a, Reflection_Language b WHERE a.R_Nr = b.R_Nr AND b.Language_Nr = 1 ORDER BY a.R_Nr", 3, "Standard (grass, soil)")]
    [InlineData("SELECT a.Surface_Nr, b.Name, a.Sd_0 FROM Surface_Sd a, Surface_Sd_Language b WHERE a.Surface_Nr = b.Surface_Nr AND b.Language_Nr = 1 AND for_inner", 3, "Emulsion paint")]
    [InlineData("SELECT a.Surface_Nr, b.Name, a.Sd_0 FROM Surface_Sd a, Surface_Sd_Language b WHERE a.Surface_Nr = b.Surface_Nr AND b.Language_Nr = 1 AND for_outer", 3, "Emulsion paint")]
    [InlineData("SELECT a.Language_Nr, b.Name FROM Language_ a, Language_Language b WHERE a.Language_Nr = b.Language_Nr AND b.Language_Nr1 = 1", 2, "German")]
    public void StartUp_ListsReadAsWritten(string sql, int rows, string firstName)
    {
      Connect(Path.Combine(Dir, "WPDB.mdb"));
      SC_ADO.CreateCommandReader(sql);
      int n = 0;
      string first = null;
      while (SC_ADO.Read())
      {
        // Column 0 must come back boxed as int, and every column from 2 on as double. Column 1 is
        // the name.
        Assert.IsType<int>(SC_ADO.getValue(0));
        for (int i = 2; i < SC_ADO.CountFields(); i++) Assert.IsType<double>(SC_ADO.getValue(i));
        // The ?? keeps the name of the first row only.
        first = first ?? SC_ADO.getString(1);
        n++;
      }
      SC_ADO.DisposeCommandReader();
      Assert.Equal(rows, n);
      Assert.Equal(firstName, first);
      // This query is the same for every InlineData row; it reads Language_, not the statement
      // under test.
      Assert.Equal(1, SC_ADO.getMinMax_IDNr(false, "Language_", "Language_Nr"));
    }

    // The materials form's list of a catalogue, then d_Material's read: SELECT * over three tables,
    // fields named as Jet names them.
    [Fact]
    public void Material_ListAndRecordRead()
    {
      Connect(Path.Combine(Dir, "WPDB.mdb"));
      var dt = SC_ADO.getDataTable("SELECT  a.Material_Nr, b.Name, c.Thermal_Conductivity_Dry, c.Bulk_Density, c.Specific_Heat_Capacity_Dry" +
        " FROM Material a, Material_Language b, Material_Quantity c WHERE a.Material_Nr = b.Material_Nr and a.Material_Nr = c.Material_Nr and b.Language_Nr = 1" +
        " AND a.Wufi_Mat AND a.Material_Nr > 0 AND EXISTS (SELECT * FROM Material_MaterialCatalogue WHERE a.Material_Nr = Material_Nr AND Catalogue_Nr = 2)");
      // Assert.Equal compares the ItemArray element by element with its type, so 40.0 and 1030.0
      // fail if they come back as integers.
      Assert.Equal(new object[] { 2, "Mineral wool", 0.035, 40.0, 1030.0 }, dt.Rows[0].ItemArray);
      Assert.Equal(2, dt.Rows.Count);

      SC_ADO.CreateCommandReader("SELECT * FROM Material a, Material_Language b, Material_Quantity c WHERE a.Material_Nr = b.Material_Nr AND a.Material_Nr = c.Material_Nr AND c.Material_Nr = 3 AND b.Language_Nr = 1");
      Assert.True(SC_ADO.Read());
      // "a.Material_Nr" is found through the reader's fallback on the part after the last dot.
      // That column holds 3, since the join makes all three Material_Nr columns equal.
      Assert.Equal(3, SC_ADO.getInt("a.Material_Nr"));
      Assert.Equal("Solid brick", SC_ADO.getValue("Name"));
      Assert.Equal(0.6, SC_ADO.getDouble("Thermal_Conductivity_Dry"));
      // Gener_F1 must come back as the bool false; a boxed 0 would not be equal.
      Assert.Equal(false, SC_ADO.getValue("Gener_F1"));
      // An unknown name, with no dot to strip, makes GetOrdinal throw IndexOutOfRangeException.
      Assert.Throws<IndexOutOfRangeException>(() => SC_ADO.getValue("No_Such_Field"));
      SC_ADO.DisposeCommandReader();
    }

    // The writes the database jobs rest on: generated INSERT with Jet's Yes literal, @-parameters,
    // language rows for every language, deletion.
    [Fact]
    public void Writes_InsertSupplementAndDelete()
    {
      // Writes go to a copy with a fresh GUID in its name, so repeated runs don't share a file.
      string mdb = Path.Combine(ProgramStart.TempFolder, "WPDB_" + Guid.NewGuid().ToString("N") + ".mdb");
      File.Copy(Path.Combine(Dir, "WPDB.mdb"), mdb);
      // The workgroup file is copied under the matching .mda name, which Connect derives from the
      // .mdb.
      File.Copy(Path.Combine(Dir, "WPDB.mda"), Path.ChangeExtension(mdb, ".mda"));
      try
      {
        Connect(mdb);
        // Set before SuplementLanguageRecords, which writes the language rows. The COUNT below
        // expects two for the new material.
        SC_ADO.MaxIndexLanguages = SC_ADO.getMinMax_IDNr(false, "Language_", "Language_Nr");
        // With no negative numbers in use yet, the next number is -1, as asserted below.
        int id = SC_ADO.getMinMaxNext_IDNr_(true, "Material", "Material_Nr");
        // No and Yes go through the command's rewrite to 0 and 1. HasRows then reads them back as
        // Ver_2 true and Gener_F1 false.
        SC_ADO.ExecuteCommand("INSERT INTO Material ( Material_Nr, Color, Kind, Gener_F1, Ver_2 ) VALUES ( " + id + ", 255, 1, No, Yes );");
        SC_ADO.SuplementLanguageRecords("Material_Language", "Material_Nr", "Language_Nr", "Name", "Info_Text", id, "Clay plaster", "", null, null);

        Assert.Equal(-1, id);
        Assert.True(SC_ADO.HasRows("SELECT * FROM Material WHERE Material_Nr = -1 AND Ver_2 AND NOT Gener_F1"));
        // The upper-case "CLAY PLASTER" must match "Clay plaster", so this name check ignores
        // case.
        Assert.True(SC_ADO.NameExistinDB("Material_Language", "CLAY PLASTER", "Name", 999, "Material_Nr", "Language_Nr"));
        Assert.True(SC_ADO.ObjectExistinDB("Material_Language", "Name", "Clay plaster"));
        Assert.Equal(2, SC_ADO.getInt(SC_ADO.ExecuteScalar("SELECT COUNT(*) FROM Material_Language WHERE Material_Nr = -1")));

        // Deletes the rows with a negative Material_Nr from both tables. The check reads the
        // language table, where the two new rows were.
        SC_ADO.DeleteAllRecordsWithNegativeID(new[] { "Material", "Material_Language" }, new[] { "Material_Nr" });
        Assert.False(SC_ADO.HasRows("SELECT * FROM Material_Language WHERE Material_Nr < 0"));
      }
      finally
      {
        // Closed in finally, so the copy and its .mda are deleted even when an assertion above
        // failed.
        SC_ADO.CloseConnection_();
        File.Delete(mdb);
        File.Delete(Path.ChangeExtension(mdb, ".mda"));
      }
    }

    [Fact]
    public void MissingFile_NotConnected()
    {
      // A missing file must leave SC_ADO unconnected instead of throwing. ErText carries the
      // connection's "Could not find file" message with the path, so it contains NoSuch.mdb.
      Connect(Path.Combine(Dir, "NoSuch.mdb"));
      Assert.False(SC_ADO.Connected);
      Assert.Contains("NoSuch.mdb", SC_ADO.ErText);
    }
  }
}
