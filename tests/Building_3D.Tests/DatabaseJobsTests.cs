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
    /// <summary>
    /// A fresh file name per test instance, so no test writes into the shipped database or into
    /// another test's copy. "N" gives the Guid as 32 digits without dashes.
    /// </summary>
    readonly string mdb = Path.Combine(ProgramStart.TempFolder, "WPDB_" + Guid.NewGuid().ToString("N") + ".mdb");
    readonly Form_MainWindow main;

    public DatabaseJobsTests()
    {
      main = ProgramStart.MainWindow();
      File.Copy(Path.Combine(Dir, "WPDB.mdb"), mdb);
      // The .mda copy keeps the .mdb copy's base name, and both paths are given to ConnectDB.
      File.Copy(Path.Combine(Dir, "WPDB.mda"), Path.ChangeExtension(mdb, ".mda"));
      SC_ADO.ConnectDB(mdb, Path.ChangeExtension(mdb, ".mda"), "WUFI", "DB_PASSWORD_PLACEHOLDER");
      Assert.True(SC_ADO.Connected, SC_ADO.ErText);
    }

    public void Dispose()
    {
      // The local database is connected again first, so the copies are no longer the open database
      // when they are deleted.
      Assert.True(SC_ProgData.ConnectLokalDatabase_(false));
      File.Delete(mdb);
      File.Delete(Path.ChangeExtension(mdb, ".mda"));
    }

    /// <summary>
    /// A field renamed in the forms makes GetField return null, and the test fails here with a
    /// NullReferenceException.
    /// </summary>
    static object Get(object o, string field) =>
      o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// The field is used as dynamic so that a Button and a ToolStripItem can both be clicked, since
    /// each has PerformClick.
    /// </summary>
    static void Click(object o, string field) => ((dynamic)Get(o, field)).PerformClick();

    // Runs action (which shows forms) while each step waits for the next form of its type name to be the last one
    // opened since and acts on it; clicks are posted so that a step never blocks the timer. Returns message box texts.
    static List<string> Driving(Action action, params (string form, Func<Form, bool> step)[] steps)
    {
      var boxes = new List<string>();
      // Forms open before the action, such as the main window, are never taken as a step's form.
      var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
      int next = 0;
      // A Windows Forms timer ticks on the UI thread, also inside the message loop of a modal
      // dialog the action is blocked in.
      var timer = new Timer { Interval = 150 };
      var watch = System.Diagnostics.Stopwatch.StartNew();
      timer.Tick += (s, e) =>
      {
        // The rescue after 20 s: every modal form still open is recorded and closed, message boxes
        // with Yes and other dialogs with Cancel. The action can then return and the assert below
        // shows where it stopped.
        if (watch.ElapsedMilliseconds > 20000)
        {
          foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) { boxes.Add(x.GetType().Name + ": " + Text(x)); x.BeginInvoke((Action)(() => x.DialogResult = x.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel)); }
          return;
        }
        // Once every step has run, the ticks do nothing more until the timer is stopped.
        if (next >= steps.Length) return;
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.TopLevel && !before.Contains(x));
        // If the newest form is not of the step's type yet, the step waits for a later tick.
        if (f == null || f.GetType().Name != steps[next].form) return;
        if (f.GetType().Name == "MessageBoxForm") boxes.Add(Text(f));
        // A step returning false is tried again on the next tick, so it can wait for a form to
        // finish loading.
        if (steps[next].step(f)) next++;
      };
      timer.Start();
      try
      {
        action();
        // Steps still open after the action returned are pumped for up to 25 s, 5 s past the
        // rescue, so rescued dialogs can close first.
        while (next < steps.Length && watch.ElapsedMilliseconds < 25000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        Application.DoEvents(); // what the last step posted
      }
      finally { timer.Stop(); timer.Dispose(); }
      Assert.True(steps.Length == next, "stopped at step " + next + ": " + string.Join(" | ", boxes));
      return boxes;
    }

    /// <summary>
    /// Message box forms keep their text in the private field msgbox_text; other forms fall back to
    /// their title.
    /// </summary>
    static string Text(Form f) => (f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text).ToString();

    /// <summary>
    /// Returns true so that a posted action also ends its step.
    /// </summary>
    static bool Post(Form f, Action a) { f.BeginInvoke(a); return true; }

    static d_Material ReadMaterial(int id)
    {
      var m = new d_Material();
      m.IDNr_DB.Val = id;
      m.ReadFromDB();
      return m;
    }

    static bool OK(Form f) => Post(f, () => ((Button)Get(f, "button_OK")).PerformClick());

    static object Call(object o, string method, params object[] args) =>
      o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

    static int Rows(Form f) => ((DataGridView)Get(f, "dataGridView1")).Rows.Count;

    // The materials job: a user catalogue is made, a material added to it, edited, deleted, the catalogue deleted.
    [Fact]
    public void Materials_CatalogueAndMaterialAddedEditedDeleted()
    {
      int cat = 0, added = 0, listed = 0;
      string[] names = new string[2];
      double[] addedVals = null, editedVals = null;
      var boxes = Driving(() => Click(main, "materialsToolStripMenuItem"),
        ("Form_DB_Universal", f =>
        {
          // "starting" is true while the list window is still loading; the step is tried again
          // later.
          if ((bool)Get(f, "starting")) return false;
          ((ToolStripComboBox)Get(f, "toolStripComboBox_Scope")).SelectedIndex = 2;
          Click(f, "toolStripButton_CatNew");
          var tv = (TreeView)Get(f, "linkedTreeView1");
          // The label edit handler is called directly with the new text, as a user's edit of the
          // new node would end.
          Call(f, "linkedTreeView1_AfterLabelEdit", tv, new NodeLabelEditEventArgs(tv.SelectedNode, "Plasters"));
          cat = ((TCatalogue)((TallaNia.LinkedTreeNode)tv.SelectedNode).pData).CatalogueNr.Val;
          return Post(f, () => Click(f, "newToolStripButton"));
        }),
        ("Form_DB_Edit", f =>
        {
          var m = (d_Material)Get(f, "dMaterial");
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Clay plaster";
          m.Lambda.setValue_SI(0.7); m.Density.setValue_SI(1500); m.HeatCapacity.setValue_SI(1000);
          m.Porosity.setValue_SI(0.4); m.WaterVapourResistanceFactor.setValue_SI(8);
          var tv = (TreeView)Get(Get(f, "fdbCat"), "linkedTreeView1");
          // The new material is put into the new catalogue by ticking the node with that
          // catalogue's text.
          tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Plasters").Checked = true;
          return OK(f);
        }),
        ("Form_DB_Universal", f =>
        {
          added = (int)Get(f, "El_Nr");
          listed = Rows(f);
          var m = ReadMaterial(added);
          names[0] = m.Name.s;
          addedVals = new[] { m.Lambda.Val, m.Density.Val, m.HeatCapacity.Val };
          return Post(f, () => Click(f, "EdittoolStripButton"));
        }),
        ("Form_DB_Edit", f =>
        {
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Clay plaster, light";
          ((d_Material)Get(f, "dMaterial")).Density.setValue_SI(1200);
          return OK(f);
        }),
        ("Form_DB_Universal", f =>
        {
          var m = ReadMaterial(added);
          names[1] = m.Name.s;
          editedVals = new[] { m.Lambda.Val, m.Density.Val, m.HeatCapacity.Val };
          return Post(f, () => Click(f, "DeleteToolStripButton"));
        }),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.Yes)),
        ("Form_DB_Universal", f => Rows(f) == 0 && Post(f, () => { Click(f, "toolStripButton_CatDelete"); ((Button)Get(f, "button_Cancel")).PerformClick(); })));

      // On a fresh copy, both the first user catalogue and the first user material are numbered
      // -1.
      Assert.Equal(-1, cat);
      Assert.Equal(-1, added);
      Assert.Equal(1, listed);
      Assert.Equal(new[] { "Clay plaster", "Clay plaster, light" }, names);
      Assert.Equal(new[] { 0.7, 1500, 1000 }, addedVals);
      Assert.Equal(new[] { 0.7, 1200, 1000 }, editedVals);
      // The delete confirmation is the only message box of the whole job.
      Assert.Contains("delete", boxes.Single());
      // Deleting a material also removes its rows in these tables.
      foreach (string t in new[] { "Material_Language", "Material_Quantity", "Material_MaterialCatalogue" })
        Assert.False(SC_ADO.HasRows("SELECT * FROM " + t + " WHERE Material_Nr = -1"));
      Assert.False(SC_ADO.HasRows("SELECT * FROM MaterialCatalogue_Language WHERE Catalogue_Nr = -1"));
    }

    // A material in an assembly is not edited, a copy under a name in use is not written: the program says why.
    [Fact]
    public void Materials_EditOfUsedMaterialAndCopyUnderUsedName_Refused()
    {
      // Counted beforehand, so the assert at the end shows that the refused copy wrote no row.
      int count = SC_ADO.getInt(SC_ADO.ExecuteScalar("SELECT COUNT(*) FROM Material"));
      var boxes = Driving(() => Click(main, "materialsToolStripMenuItem"),
        ("Form_DB_Universal", f =>
        {
          if ((bool)Get(f, "starting")) return false;
          ((ToolStripTextBox)Get(f, "toolStripTextBox1")).Text = "Mineral";
          Click(f, "FindtoolStripButton");
          // The step waits until the search has left exactly one row.
          return Rows(f) == 1 && Post(f, () => Click(f, "EdittoolStripButton"));
        }),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.OK)),
        ("Form_DB_Universal", f => Post(f, () => Click(f, "copyToolStripButton"))),
        ("Form_DB_Edit", f => OK(f)),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.OK)),
        ("Form_DB_Edit", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.Yes)),
        ("Form_DB_Universal", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
      // Only the first two boxes are checked; the third is the question asked when the copy is
      // cancelled.
      Assert.Equal(new[] { "Material cannot be edited or changed, it is contained in at least one assembly.",
        "Material name: Mineral wool\nexists already in database." }, boxes.Take(2));
      Assert.Equal(count, SC_ADO.getInt(SC_ADO.ExecuteScalar("SELECT COUNT(*) FROM Material")));
    }

    // A database window closed at once after a search reads nothing more: the database can be closed after it.
    [Fact]
    public void Window_ClosedAtOnceAfterASearch_ReadsNoMoreFromTheDatabase()
    {
      Driving(() => Click(main, "materialsToolStripMenuItem"),
        ("Form_DB_Universal", f =>
        {
          if ((bool)Get(f, "starting")) return false;
          ((ToolStripTextBox)Get(f, "toolStripTextBox1")).Text = "Mineral";
          Click(f, "FindtoolStripButton");
          return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
        }));
      SC_ProgData.CloseDatabase_();
      // Pumps for 500 ms, so whatever the closed window's 200 ms timer queued runs against the
      // closed database. The test passes by not throwing.
      for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } // the window's 200 ms
    }

    // Each database of the Database menu: its list, an entry copied under a new name (its page shown whole in its
    // dialog, a value of the source kept), renamed, deleted.
    [Theory]
    [InlineData("materialsToolStripMenuItem", 0, "Color")]
    [InlineData("constructionsToolStripMenuItem", 1, "RT_Value")]
    [InlineData("windowsToolStripMenuItem", 2, "U")]
    [InlineData("toolStripMenuItem8", 3, "Latitude")]
    [InlineData("toolStripMenuItemEmissionSources", 4, "Moisture")]
    [InlineData("HVACDeviceToolStripMenuItem", 5, "Type")]
    [InlineData("toolStripMenuItem5", 6, "Reference_Unit")]
    public void Kinds_CopyEditDelete(string menu, int art, string kept)
    {
      // art indexes the parallel arrays of SC_DBActParams, so each InlineData's number must match
      // its menu.
      string table = SC_DBActParams.sTableData[art], idf = SC_DBActParams.sIDNr[art];
      int rows = 0, rowsAfter = 0, copied = 0, source = 0;
      var shown = new List<bool>();
      string renamed = null;
      string[] values = null;
      // Read straight from the table. It is null when no row matches, and it goes through ToString
      // otherwise, so values of any type compare.
      Func<int, string> value = id => SC_ADO.ExecuteScalar("SELECT " + kept + " FROM " + table + " WHERE " + idf + " = " + id)?.ToString();
      Driving(() => Click(main, menu),
        ("Form_DB_Universal", f => { if ((bool)Get(f, "starting")) return false; rows = Rows(f); source = (int)Get(f, "El_Nr"); return Post(f, () => Click(f, "copyToolStripButton")); }),
        ("Form_DB_Edit", f =>
        {
          var page = (TabPage)Get(f, "tabPage1");
          // The page's first control fits inside the page, and the OK button lies inside the
          // dialog's client area.
          shown.Add(page.Controls[0].Width <= page.Width && page.Controls[0].Height <= page.Height);
          shown.Add(f.ClientRectangle.Contains(f.RectangleToClient(((Button)Get(f, "button_OK")).RectangleToScreen(((Button)Get(f, "button_OK")).ClientRectangle))));
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Test copy";
          return OK(f);
        }),
        ("Form_DB_Universal", f =>
        {
          copied = (int)Get(f, "El_Nr");
          rowsAfter = Rows(f);
          // The source and the copy are read at the same moment; the copy must keep the source's
          // value in the column named by "kept".
          values = new[] { value(source), value(copied) };
          return Post(f, () => Click(f, "EdittoolStripButton"));
        }),
        ("Form_DB_Edit", f => { ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Test copy, renamed"; return OK(f); }),
        ("Form_DB_Universal", f =>
        {
          // The name is read in language 1 only.
          renamed = SC_ADO.ExecuteScalar("SELECT Name FROM " + SC_DBActParams.sTableLanguage[art] + " WHERE " + idf + " = " + copied + " AND " + SC_DBActParams.Language_Nr(art) + " = 1")?.ToString();
          return Post(f, () => Click(f, "DeleteToolStripButton"));
        }),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.Yes)),
        ("Form_DB_Universal", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
      Assert.Equal(-1, copied);
      Assert.Equal(rows + 1, rowsAfter);
      Assert.Equal(new[] { true, true }, shown);
      Assert.Equal(values[0], values[1]);
      Assert.Equal("Test copy, renamed", renamed);
      // After the delete, no user entry of that kind is left in the table.
      Assert.False(SC_ADO.HasRows("SELECT * FROM " + table + " WHERE " + idf + " < 0"));
    }

    // The materials list's "Hide materials for exclusive thermal calculation", ticked, filters the materials only:
    // the assemblies list opened next lists what it listed before. The box is given back.
    [Fact]
    public void Materials_HideThermalOnlyTicked_TheAssembliesListStaysWhole()
    {
      // The option is static and outlives the test, so it is saved here and given back in finally.
      bool hide = Form_DB_Universal.coHidematThermal.Val;
      Func<int> assemblies = () =>
      {
        int rows = -1;
        Driving(() => Click(main, "constructionsToolStripMenuItem"),
          ("Form_DB_Universal", f => !(bool)Get(f, "starting") && (rows = Rows(f)) >= 0 && Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
        return rows;
      };
      try
      {
        Form_DB_Universal.coHidematThermal.Val = false;
        int before = assemblies();
        Driving(() => Click(main, "materialsToolStripMenuItem"),
          ("Form_DB_Universal", f =>
          {
            if ((bool)Get(f, "starting")) return false;
            ((CheckBox)Get(f, "linkedCheckBox1")).Checked = true;
            return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
          }));
        // Ticking the box in the window sets the static option itself.
        Assert.True(Form_DB_Universal.coHidematThermal.Val);
        Assert.True(before > 0);
        Assert.Equal(before, assemblies());
      }
      finally { Form_DB_Universal.coHidematThermal.Val = hide; }
    }

    // A heat pump made with New (the values and test data typed into its page) is written with its type and test
    // data and opens again with them.
    [Fact]
    public void HeatPump_NewWithTestData_WrittenAndOpensAgainWithThem()
    {
      string[] values = { "2.1", "50", "0", "0.8", "0.45" };
      // Test cell (r, c) holds r*4+c+1, so the 11 x 4 cells hold 1 to 44; (10, 3) gives 44, which
      // is checked below.
      Func<int, int, string> test = (r, c) => (r * 4 + c + 1).ToString();
      int added = 0;
      List<string> typed = null, parameters = null, testData = null;
      Func<Form, Form_HVACsysDevice_Generall> page = f => ModelThroughTreeTests.All(f).OfType<Form_HVACsysDevice_Generall>().Single();
      Func<Form, string, List<string>> shown = (f, table) => ModelThroughTreeTests.Shown((MelmeLio.EditTable)Get(page(f), table));
      var boxes = Driving(() => Click(main, "HVACDeviceToolStripMenuItem"),
        ("Form_DB_Universal", f => !(bool)Get(f, "starting") && Post(f, () => Click(f, "newToolStripButton"))),
        ("Form_DB_Edit", f =>
        {
          var kind = (ComboBox)Get(page(f), "linkedComboBox1");
          // The type is found by its list Nr, not by its position, and is checked below in the
          // Type column.
          kind.SelectedIndex = kind.Items.Cast<BranoRia.ListData>().ToList().FindIndex(l => l.Nr == 5);
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Brine heat pump";
          var et = (MelmeLio.EditTable)Get(page(f), "editTable_Parameters");
          // The five values go to rows 2 to 6 of column 2, and 0.3 goes to row 9.
          for (int i = 0; i < values.Length; i++) ModelThroughTreeTests.Edit(et, i + 2, 2, values[i]);
          ModelThroughTreeTests.Edit(et, 9, 2, "0.3");
          et = (MelmeLio.EditTable)Get(page(f), "editTable_TestHP");
          for (int r = 0; r < 11; r++)
            for (int c = 0; c < 4; c++) ModelThroughTreeTests.Edit(et, r + (r > 7 ? 4 : r > 2 ? 3 : 2), c + 2, test(r, c));
          typed = shown(f, "editTable_TestHP");
          return OK(f);
        }),
        ("Form_DB_Universal", f => (added = (int)Get(f, "El_Nr")) != 0 && Post(f, () => Click(f, "EdittoolStripButton"))),
        ("Form_DB_Edit", f =>
        {
          parameters = shown(f, "editTable_Parameters");
          testData = shown(f, "editTable_TestHP");
          return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
        }),
        ("Form_DB_Universal", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
      Assert.Empty(boxes);
      Assert.Equal(-1, added);
      Assert.Equal(5, SC_ADO.getInt(SC_ADO.ExecuteScalar("SELECT Type FROM WP_HVAC_Device WHERE Device_Nr = -1")));
      Assert.Equal(2.0, Convert.ToDouble(SC_ADO.ExecuteScalar("SELECT Value_ FROM WP_HVAC_Device_Data WHERE Device_Nr = -1 AND Data_Nr = 41")));
      // Only the shown cells that start with a digit are compared, which leaves the typed values
      // in order.
      Assert.Equal(values.Concat(new[] { "0.3" }), parameters.Where(t => t != "" && char.IsDigit(t[0])));
      Assert.Contains("44", testData);
      Assert.Equal(typed, testData);
    }

    // The job in passive-house scope (where an assembly is edited as a frame); the scope before is given back.
    static void InPassiveHouseScope(Action job)
    {
      int scope = SC_ProgData.Options.CalculationScope.Val;
      try { SC_ProgData.Options.CalculationScope.Val = 4; job(); }
      finally { SC_ProgData.Options.CalculationScope.Val = scope; }
    }

    // In passive-house scope an assembly is edited as a frame: a copy shows its four layers, takes a new material and
    // keeps its R.
    [Fact]
    public void AssemblyInPassiveHouseScope_CopyShowsItsLayersTakesANewMaterialKeepsItsR()
    {
      int source = 0, copied = 0;
      var shown = new List<string>();
      int[] materials = new int[2];
      InPassiveHouseScope(() =>
        Driving(() => Click(main, "constructionsToolStripMenuItem"),
          ("Form_DB_Universal", f => !(bool)Get(f, "starting") && (source = (int)Get(f, "El_Nr")) != 0 && Post(f, () => Click(f, "copyToolStripButton"))),
          ("Form_DB_Edit", f =>
          {
            var fo = ModelThroughTreeTests.All(f).OfType<Form_3Dobject>().Single();
            shown.AddRange(ModelThroughTreeTests.Shown((MelmeLio.EditTable)Get(fo, "editTable_X")));
            shown.Add(((Label)Get(fo, "label_State")).Text);
            var assign = (ComboBox)Get(fo, "comboBox_Assign");
            materials[0] = assign.Items.Count;
            // A throwing New button is recorded by its exception type name, so the assert on shown
            // fails on it.
            try { ModelThroughTreeTests.Press((MelmeLio.EditTable)Get(fo, "editTable_Materials"), "bNew"); }
            catch (Exception e) { shown.Add(e.GetType().Name); }
            materials[1] = assign.Items.Count;
            ((TextBox)Get(f, "linkedTextBox_Name")).Text = "PH copy";
            return OK(f);
          }),
          ("Form_DB_Universal", f => { copied = (int)Get(f, "El_Nr"); return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick()); })));
      Assert.Equal(new[] { "1", "0.01", "2", "0.14", "3", "0.24", "4", "0.015", "Data OK" }, shown);
      // The New button adds exactly one entry to the assign list, taking it from 3 to 4.
      Assert.Equal(new[] { 3, 4 }, materials);
      Func<int, object> r = id => SC_ADO.ExecuteScalar("SELECT RT_Value FROM Construction WHERE Construction_Nr = " + id);
      // Compared as tuples, so the copy's number and the equality of both R values are checked in
      // one assert.
      Assert.Equal((-1, r(source)), (copied, r(copied)));
    }

    // In passive-house scope a new assembly is made in the assembly editor: an X division, a material added by the New
    // button of the Materials table (on screen, right of its columns), the cuboid given that material; it is written
    // and listed with its R.
    [Fact]
    public void AssemblyInPassiveHouseScope_NewWithAMaterialAddedInItsTable_WrittenAndListedWithItsR()
    {
      int added = 0;
      var shown = new List<string>();
      object listed = null;
      InPassiveHouseScope(() =>
        Driving(() => Click(main, "constructionsToolStripMenuItem"),
          ("Form_DB_Universal", f => !(bool)Get(f, "starting") && Post(f, () => Click(f, "newToolStripButton"))),
          ("Form_DB_Edit", f =>
          {
            var fo = ModelThroughTreeTests.All(f).OfType<Form_3Dobject>().Single();
            var x = ModelThroughTreeTests.OnTop((MelmeLio.EditTable)Get(fo, "editTable_X"));
            ModelThroughTreeTests.Press(x, "bNew");
            ModelThroughTreeTests.Edit(x, 1, 2, "0.2");
            var m = ModelThroughTreeTests.OnTop((MelmeLio.EditTable)Get(fo, "editTable_Materials"));
            ModelThroughTreeTests.Shown(m);
            var b = m.Controls.OfType<ToolStrip>().Single().Items["bNew"];
            // The table's New button must lie inside the table's client area on screen.
            shown.Add(m.ClientRectangle.Contains(m.RectangleToClient(b.Owner.RectangleToScreen(b.Bounds))).ToString());
            ModelThroughTreeTests.Press(m, "bNew");
            ModelThroughTreeTests.Edit(m, 1, 2, "Wood fibre");
            ModelThroughTreeTests.Edit(m, 1, 5, "0.04");
            var assign = ModelThroughTreeTests.OnTop((ComboBox)Get(fo, "comboBox_Assign"));
            // The last entry is the material just added.
            assign.SelectedIndex = assign.Items.Count - 1;
            Click(fo, "button_SelectAll");
            Click(fo, "button_Assign");
            shown.Add(((Label)Get(fo, "label_State")).Text);
            ((TextBox)Get(f, "linkedTextBox_Name")).Text = "PH new";
            return OK(f);
          }),
          ("Form_DB_Universal", f =>
          {
            // El_Nr is read only after the timer has stopped.
            if (((Timer)Get(f, "timer1")).Enabled) return false; // its list's selection settled
            added = (int)Get(f, "El_Nr");
            // The row is found by its number in column 0, and its R is taken from column 2.
            listed = ((DataGridView)Get(f, "dataGridView1")).Rows.Cast<DataGridViewRow>().Where(r => SC_ADO.getInt(r.Cells[0].Value) == added).Select(r => r.Cells[2].Value).SingleOrDefault();
            return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
          })));
      Assert.Equal(new[] { "True", "Data OK" }, shown);
      Assert.Equal(-1, added);
      Assert.Equal(SC_ADO.ExecuteScalar("SELECT RT_Value FROM Construction WHERE Construction_Nr = -1"), listed);
      // 0.2 m of a material at 0.04 gives 0.2 / 0.04 = 5.0, checked to 3 decimals.
      Assert.Equal(5.0, Convert.ToDouble(listed), 3);
    }

    // In passive-house scope a new assembly's material is taken from the Materials database (the Materials
    // page's "Material database" button); the assembly is written with it on its layer, Edit shows it in the table and
    // on the cuboid, and Cancel of that Edit asks nothing.
    [Fact]
    public void AssemblyInPassiveHouseScope_NewWithAMaterialFromTheDatabase_WrittenWithItShownOnEdit()
    {
      int chosen = 0;
      var shown = new List<string>();
      List<string> boxes = null;
      Func<Form, Form_3Dobject> editor = f => ModelThroughTreeTests.All(f).OfType<Form_3Dobject>().Single();
      InPassiveHouseScope(() =>
      {
        try
        {
          boxes = Driving(() => Click(main, "constructionsToolStripMenuItem"),
            ("Form_DB_Universal", f => !(bool)Get(f, "starting") && Post(f, () => Click(f, "newToolStripButton"))),
            ("Form_DB_Edit", f =>
            {
              var x = ModelThroughTreeTests.OnTop((MelmeLio.EditTable)Get(editor(f), "editTable_X"));
              ModelThroughTreeTests.Press(x, "bNew");
              ModelThroughTreeTests.Edit(x, 1, 2, "0.2");
              return Post(f, () => ModelThroughTreeTests.OnTop((Button)Get(editor(f), "button_DBMat")).PerformClick());
            }),
            ("Form_DB_Universal", f =>
            {
              if ((bool)Get(f, "starting")) return false;
              ((ToolStripTextBox)Get(f, "toolStripTextBox1")).Text = "Mineral";
              Click(f, "FindtoolStripButton");
              // Apply takes the found material into the open assembly editor.
              return Rows(f) == 1 && (chosen = (int)Get(f, "El_Nr")) != 0 && Post(f, () => ((Button)Get(f, "button_Apply")).PerformClick());
            }),
            ("Form_DB_Edit", f =>
            {
              var assign = ModelThroughTreeTests.OnTop((ComboBox)Get(editor(f), "comboBox_Assign"));
              assign.SelectedIndex = assign.Items.Count - 1;
              Click(editor(f), "button_SelectAll");
              Click(editor(f), "button_Assign");
              ((TextBox)Get(f, "linkedTextBox_Name")).Text = "PH new";
              return OK(f);
            }),
            ("Form_DB_Universal", f => !((Timer)Get(f, "timer1")).Enabled && Post(f, () => Click(f, "EdittoolStripButton"))),
            ("Form_DB_Edit", f =>
            {
              shown.AddRange(ModelThroughTreeTests.Shown(ModelThroughTreeTests.OnTop((MelmeLio.EditTable)Get(editor(f), "editTable_Materials"))).Take(2));
              var pb = ModelThroughTreeTests.OnTop((PictureBox)Get(editor(f), "pictureBox1"));
              // A click at the picture's centre selects the cuboid, whose material label is read
              // next.
              Call(editor(f), "pictureBox1_MouseClick", pb, new MouseEventArgs(MouseButtons.Left, 1, pb.Width / 2, pb.Height / 2, 0));
              shown.Add(((Label)Get(editor(f), "label_Cuboid")).Text);
              return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
            }),
            ("Form_DB_Universal", f => !((Timer)Get(f, "timer1")).Enabled && Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
        }
        finally { SC_ProgData.listFormDBU.ElementAtOrDefault(0)?.Close(); }
      });
      Assert.Empty(boxes);
      Assert.Equal(chosen, SC_ADO.getInt(SC_ADO.ExecuteScalar("SELECT Material_Nr FROM Construction_Material WHERE Construction_Nr = -1")));
      // The first two cells of the Materials table are the layer number and the material name.
      Assert.Equal(new[] { "1", "Mineral wool", "Mineral wool" }, shown);
    }

    // In passive-house scope an assembly's X division made invalid in its editor is refused at OK with the program's
    // message; the assembly is not written.
    [Fact]
    public void AssemblyInPassiveHouseScope_InvalidDivisionRefusedAtOK()
    {
      string state = null;
      List<string> boxes = null;
      InPassiveHouseScope(() =>
        boxes = Driving(() => Click(main, "constructionsToolStripMenuItem"),
          ("Form_DB_Universal", f => !(bool)Get(f, "starting") && Post(f, () => Click(f, "copyToolStripButton"))),
          ("Form_DB_Edit", f =>
          {
            var fo = ModelThroughTreeTests.All(f).OfType<Form_3Dobject>().Single();
            // A negative thickness in row 2 makes the division invalid.
            ModelThroughTreeTests.Edit(ModelThroughTreeTests.OnTop((MelmeLio.EditTable)Get(fo, "editTable_X")), 2, 2, "-0.1");
            state = ((Label)Get(fo, "label_State")).Text;
            ((TextBox)Get(f, "linkedTextBox_Name")).Text = "PH copy";
            return OK(f);
          }),
          ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.OK)),
          ("Form_DB_Edit", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())),
          ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.Yes)),
          ("Form_DB_Universal", f => !((Timer)Get(f, "timer1")).Enabled && Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick()))));
      Assert.Equal("X-division, division 2, Not valid data: Thickness", state);
      Assert.Equal("Layer 2: Not valid data: Thickness", boxes[0]);
      // No user assembly has been written, neither by the refused OK nor by the Cancel.
      Assert.False(SC_ADO.HasRows("SELECT * FROM Construction WHERE Construction_Nr < 0"));
    }

    // The PH climate of a case chosen from the climate database: location and monthly data come into the case.
    [Fact]
    public void ClimateChosenFromDatabase_IntoTheCase()
    {
      int scope = SC_ProgData.Options.CalculationScope.Val;
      try
      {
        SC_ProgData.Options.CalculationScope.Val = 4;
        // A new case in scope 4. The finally builds a new case in the earlier scope again, so
        // later tests do not start from this one.
        SC_ProgData.New_Data(4);
        d_Climate c = SC_ProgData.VariantAct.Climate;
        c.setForm();
        var fc = ModelThroughTreeTests.OnTop(ModelThroughTreeTests.All(SC_ProgData.ActForm).OfType<Form_ClimateGenerall_PH>().First());
        var sel = (ComboBox)Get(fc, "linkedComboBox_StReg");
        // The region is chosen by its list Nr, not by its position.
        sel.SelectedIndex = sel.Items.Cast<BranoRia.ListData>().ToList().FindIndex(l => l.Nr == 2);
        Assert.Equal(2, c.PH_Climate.Selection.Val);
        Driving(() => Click(fc, "button_Browse"),
          ("Form_DB_Universal", f => !(bool)Get(f, "starting") && Post(f, () => ((Button)Get(f, "button_Apply")).PerformClick())));
        Assert.StartsWith("Holzkirchen", c.WUFI_DB.Name.s);
        Assert.Equal(new[] { 47.88, 11.73 }, new[] { c.PH_Climate.Latitude.Val, c.PH_Climate.Longitude.Val });
        Assert.Equal(-1.9, c.PH_Climate.TRM[0, 0].Val);
        Assert.Equal(-0.9, c.PH_Climate.TRM[0, 11].Val);
      }
      finally
      {
        SC_ProgData.listFormDBU.ElementAtOrDefault(3)?.Close();
        SC_ProgData.Options.CalculationScope.Val = scope;
        SC_ProgData.New_Data(scope);
      }
    }

    [Fact]
    public void Connection_ToMissingDatabase_FailsWithTheProgramsMessage()
    {
      string file = SC_ProgData.CFG.FileMDB.s;
      bool connected = true;
      try
      {
        SC_ProgData.CFG.FileMDB.s = Path.Combine(ProgramStart.TempFolder, "NoSuch.mdb");
        // Every message box shown during the connect is answered OK, and their texts are returned.
        var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => connected = SC_ProgData.ConnectLokalDatabase_(true));
        Assert.Contains(boxes, b => b.Contains("Database cannot be connected."));
      }
      finally { SC_ProgData.CFG.FileMDB.s = file; }
      Assert.False(connected);
      Assert.False(SC_ADO.Connected);
    }

    // A copied climate's location is checked at OK: latitude 95 is refused with the program's message (the
    // entry is not written and the list stays whole), 50.5 is written.
    [Fact]
    public void Climates_CopyWithLatitudeOutOfRange_RefusedAtOK_WithinRange_Written()
    {
      int rows = 0, rowsAfter = 0, copied = 0;
      MelmeLio.EditTable location = null;
      var boxes = Driving(() => Click(main, "toolStripMenuItem8"),
        ("Form_DB_Universal", f => !(bool)Get(f, "starting") && (rows = Rows(f)) > 0 && Post(f, () => Click(f, "copyToolStripButton"))),
        ("Form_DB_Edit", f =>
        {
          ((TextBox)Get(f, "linkedTextBox_Name")).Text = "Holzkirchen north";
          location = (MelmeLio.EditTable)Get(ModelThroughTreeTests.All(f).OfType<Form_ClimateEditGeneralDB>().Single(), "editTable_Localization");
          // The latitude is in row 1, column 2 of the location table.
          ModelThroughTreeTests.Edit(location, 1, 2, "95");
          return OK(f);
        }),
        ("MessageBoxForm", f => Post(f, () => f.DialogResult = DialogResult.OK)),
        ("Form_DB_Edit", f => { ModelThroughTreeTests.Edit(location, 1, 2, "50.5"); return OK(f); }),
        ("Form_DB_Universal", f =>
        {
          copied = (int)Get(f, "El_Nr");
          rowsAfter = Rows(f);
          return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
        }));
      Assert.Equal("Not valid data: Latitude", boxes.Single());
      // The refused OK wrote nothing: after the accepted one, the list has exactly one more row.
      Assert.Equal((-1, rows + 1), (copied, rowsAfter));
      Assert.Equal(50.5, Convert.ToDouble(SC_ADO.ExecuteScalar("SELECT Latitude FROM ClimateLocation WHERE Loc_Nr = " + copied)));
    }

    // The emission sources' page shows each value under the unit it is in, in SI and in IP: a person seated
    // at office work gives off 1.39E-5 kg/s (50 g/h) of moisture and 8.9E-6 kg/s (32 g/h) of CO2 and is active at
    // 70 W/m² (1.2 met); the list and the copy's page show them alike. The unit system is given back.
    [Fact]
    public void EmissionSources_ValuesShownUnderTheirUnits_InSIAndIP()
    {
      int system = SC_ProgData.Options.UnitSystem.Val;
      Func<TUnitSystem, List<string>> shown = us =>
      {
        var texts = new List<string>();
        SC_ProgData.Options.UnitSystem.Val = (int)us;
        SC_ProgData.CheckLanUnitsChanged();
        Driving(() => Click(main, "toolStripMenuItemEmissionSources"),
          ("Form_DB_Universal", f =>
          {
            if ((bool)Get(f, "starting")) return false;
            var g = (DataGridView)Get(f, "dataGridView1");
            texts.Add(g.Rows[0].Cells[1].Value.ToString());
            // Columns 3, 6 and 7 are checked, with their two-line headers joined into one line.
            foreach (int c in new[] { 3, 6, 7 }) texts.Add(g.Columns[c].HeaderText.Replace("\n", " ") + " " + g.Rows[0].Cells[c].FormattedValue);
            return Post(f, () => Click(f, "copyToolStripButton"));
          }),
          ("Form_DB_Edit", f =>
          {
            texts.AddRange(ModelThroughTreeTests.Shown(ModelThroughTreeTests.All(f).OfType<MelmeLio.EditTable>().Single()));
            return Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick());
          }),
          ("Form_DB_Universal", f => Post(f, () => ((Button)Get(f, "button_Cancel")).PerformClick())));
        return texts;
      };
      try
      {
        Assert.Equal(new[] { "Person, seated (office work)", "Moisture [kg/s Person] 1.39E-05", "CO2 kg/s Person 8.9E-06", "Human activity [W/m²] 70",
          "Moisture  [kg/s Person]", "1.39E-5", "Heat convective  [W/Person]", "45", "Heat radiant  [W/Person]", "30",
          "CO2  [kg/s Person]", "8.9E-6", "Human activity  [W/m²]", "70" }, shown(TUnitSystem.usSI));
        // The IP values follow from the SI ones: 1.39E-5 kg/s × 3.6E6 = 50.04 g/h, 8.9E-6 kg/s ×
        // 3.6E6 = 32.04 g/h, 45 W × 3.41214 = 153.5463 Btu/h and 30 W = 102.3642 Btu/h.
        Assert.Equal(new[] { "Person, seated (office work)", "Moisture [g/hr Person] 50.04", "CO2 g/hr Person 32.04", "Human activity [W/m²] 70",
          "Moisture  [g/hr Person]", "50.04", "Heat convective  [Btu/hr Person]", "153.5463", "Heat radiant  [Btu/hr Person]", "102.3642",
          "CO2  [g/hr Person]", "32.04", "Human activity  [W/m²]", "70" }, shown(TUnitSystem.usIP));
      }
      finally
      {
        SC_ProgData.Options.UnitSystem.Val = system;
        // The unit change is applied again, so later tests see the program's earlier units.
        SC_ProgData.CheckLanUnitsChanged();
      }
    }
  }
}
