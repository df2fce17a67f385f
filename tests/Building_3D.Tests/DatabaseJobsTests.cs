using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALLELIO;
using Xunit;

namespace Building_3D.Tests
{
  // The Database menu's jobs through the main window, Form_DB_Universal and Form_DB_Edit, on a copy of the
  // shipped database (the shipped one is connected again afterwards).
  [Collection("SC_ADO")]
  public class DatabaseJobsTests : IDisposable
  {
    static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB");
    readonly string mdb = Path.Combine(Path.GetTempPath(), "WPDB_" + Guid.NewGuid().ToString("N") + ".mdb");
    readonly Form_MainWindow main;

    public DatabaseJobsTests()
    {
      main = ProgramStart.MainWindow();
      File.Copy(Path.Combine(Dir, "WPDB.mdb"), mdb);
      File.Copy(Path.Combine(Dir, "WPDB.mda"), Path.ChangeExtension(mdb, ".mda"));
      SC_ADO.ConnectDB(mdb, Path.ChangeExtension(mdb, ".mda"), "WUFI", "DB_PASSWORD_PLACEHOLDER");
      Assert.True(SC_ADO.Connected, SC_ADO.ErText);
    }

    public void Dispose()
    {
      Assert.True(SC_ProgData.ConnectLokalDatabase_(false));
      File.Delete(mdb);
      File.Delete(Path.ChangeExtension(mdb, ".mda"));
    }

    static object Get(object o, string field) =>
      o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    static void Click(object o, string field) => ((dynamic)Get(o, field)).PerformClick();

    // Runs action (which shows modal forms) while each step waits for the next open form of its type name
    // and acts on it; clicks are posted so that a step never blocks the timer. Returns message box texts.
    static List<string> Driving(Action action, params (string form, Func<Form, bool> step)[] steps)
    {
      var boxes = new List<string>();
      int next = 0;
      var timer = new Timer { Interval = 150 };
      var watch = System.Diagnostics.Stopwatch.StartNew();
      timer.Tick += (s, e) =>
      {
        if (watch.ElapsedMilliseconds > 20000)
        {
          foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) { boxes.Add(x.GetType().Name + ": " + Text(x)); x.BeginInvoke((Action)(() => x.DialogResult = x.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel)); }
          return;
        }
        if (next >= steps.Length) return;
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.TopLevel);
        if (f == null || f.GetType().Name != steps[next].form) return;
        if (f.GetType().Name == "MessageBoxForm") boxes.Add(Text(f));
        if (steps[next].step(f)) next++;
      };
      timer.Start();
      try { action(); }
      finally { timer.Stop(); timer.Dispose(); }
      Assert.True(steps.Length == next, "stopped at step " + next + ": " + string.Join(" | ", boxes));
      return boxes;
    }

    static string Text(Form f) => (f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text).ToString();

    static bool Post(Form f, Action a) { f.BeginInvoke(a); return true; }

    static d_Material ReadMaterial(int id)
    {
      var m = new d_Material();
      m.IDNr_DB.Val = id;
      m.ReadFromDB();
      return m;
    }

    static bool OK(Form f) => Post(f, () => ((Button)Get(f, "button_OK")).PerformClick());

    [Fact]
    public void Materials_AddEditDelete()
    {
      int added = 0;
      double[] addedVals = null, editedVals = null;
      var boxes = Driving(() => Click(main, "materialsToolStripMenuItem"),
        ("Form_DB_Universal", f => !(bool)Get(f, "starting") && Post(f, () => Click(f, "newToolStripButton"))),
        ("Form_DB_Edit", f =>
        {
          var m = (d_Material)Get(f, "dMaterial");
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Clay plaster";
          m.Lambda.setValue_SI(0.7); m.Density.setValue_SI(1500); m.HeatCapacity.setValue_SI(1000);
          m.Porosity.setValue_SI(0.4); m.WaterVapourResistanceFactor.setValue_SI(8);
          return OK(f);
        }),
        ("Form_DB_Universal", f =>
        {
          added = (int)Get(f, "El_Nr");
          var m = ReadMaterial(added);
          addedVals = new[] { m.Lambda.Val, m.Density.Val, m.HeatCapacity.Val };
          return Post(f, () => Click(f, "EdittoolStripButton"));
        }),
        ("Form_DB_Edit", f =>
        {
          var m = (d_Material)Get(f, "dMaterial");
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Clay plaster, light";
          m.Density.setValue_SI(1200);
          return OK(f);
        }),
        ("Form_DB_Universal", f =>
        {
          var m = ReadMaterial(added);
          editedVals = new[] { m.Lambda.Val, m.Density.Val, m.HeatCapacity.Val };
          return Post(f, () => Click(f, "DeleteToolStripButton"));
        }),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.Yes)),
        ("Form_DB_Universal", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));

      Assert.Equal(-1, added);
      Assert.Equal(new[] { 0.7, 1500, 1000 }, addedVals);
      Assert.Equal(new[] { 0.7, 1200, 1000 }, editedVals);
      Assert.Contains("delete", boxes.Single());
      Assert.False(SC_ADO.HasRows("SELECT * FROM Material_Language WHERE Material_Nr = -1"));
      Assert.False(SC_ADO.HasRows("SELECT * FROM Material_Quantity WHERE Material_Nr = -1"));
    }

    [Theory]
    [InlineData("materialsToolStripMenuItem", 0)]
    [InlineData("constructionsToolStripMenuItem", 1)]
    [InlineData("windowsToolStripMenuItem", 2)]
    [InlineData("toolStripMenuItem8", 3)]
    [InlineData("toolStripMenuItemEmissionSources", 4)]
    [InlineData("HVACDeviceToolStripMenuItem", 5)]
    [InlineData("toolStripMenuItem5", 6)]
    public void Kinds_CopyEditDelete(string menu, int art)
    {
      string table = SC_DBActParams.sTableData[art], idf = SC_DBActParams.sIDNr[art];
      int rows = 0, rowsAfter = 0, copied = 0;
      var boxes = Driving(() => Click(main, menu),
        ("Form_DB_Universal", f => { if ((bool)Get(f, "starting")) return false; rows = ((DataGridView)Get(f, "dataGridView1")).Rows.Count; return Post(f, () => Click(f, "copyToolStripButton")); }),
        ("Form_DB_Edit", f => { ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Test copy"; return OK(f); }),
        ("Form_DB_Universal", f => { copied = (int)Get(f, "El_Nr"); rowsAfter = ((DataGridView)Get(f, "dataGridView1")).Rows.Count; return Post(f, () => Click(f, "EdittoolStripButton")); }),
        ("Form_DB_Edit", f => OK(f)),
        ("Form_DB_Universal", f => Post(f, () => Click(f, "DeleteToolStripButton"))),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.Yes)),
        ("Form_DB_Universal", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
      Assert.Equal(-1, copied);
      Assert.Equal(rows + 1, rowsAfter);
      Assert.False(SC_ADO.HasRows("SELECT * FROM " + table + " WHERE " + idf + " < 0"));
    }
  }
}
