using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using JALLELIO;
using TallaNia;
using Xunit;

namespace Building_3D.Tests
{
    // Options, the database exchange by XML, help and the About box, behind the licence.
    public class OptionsExchangeHelpTests
    {
        // Runs open, which shows modal dialogs; each step acts once its dialog is up (its finder gives it).
        static void Modal(Action open, params (Func<Form> up, Action<Form> act)[] steps)
        {
            int i = 0;
            Exception fault = null;
            DateTime due = DateTime.Now.AddSeconds(30);
            Action<Exception> fail = ex =>
            {
                fault = fault ?? ex;
                i = steps.Length;
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToList()) m.Dispose();
                foreach (Form o in Application.OpenForms) o.Enabled = true; // a disposed dialog leaves its owners disabled
            };
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = i < steps.Length ? steps[i].up() : null;
                if (f == null)
                {
                    if (i < steps.Length && DateTime.Now > due) fail(new TimeoutException("step " + i + " did not come up"));
                    return;
                }
                due = DateTime.Now.AddSeconds(30);
                // Acts outside the tick: an act that opens a nested dialog must not hold the timer (Mono skips a busy timer).
                Action<Form> act = steps[i++].act;
                f.BeginInvoke((Action)(() =>
                {
                    try { act(f); }
                    catch (Exception ex) { fail(ex); }
                }));
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (fault != null) throw new Exception("in dialog", fault);
            Assert.Equal(steps.Length, i);
        }

        static Func<Form> Up<T>(Func<T, bool> ready = null) where T : Form =>
            () => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));

        static object Field(object o, string name, Type t = null) =>
            (t ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Mono's file dialog of owner's field: up while its form shows; the step types the path and presses Open/Save.
        static (Func<Form>, Action<Form>) FileChosen(Func<object> owner, string dialog, string path) =>
            (() => owner() is object o && Field(o, dialog) is FileDialog fd && Field(fd, "form", typeof(FileDialog)) is Form f && f.Visible ? f : null,
             f => ProgramStart.AnswerFileDialog(f, path));

        static T Find<T>(Control c, string name) where T : Control =>
            (T)c.Controls.Find(name, true).Single();

        static void Menu(Form_MainWindow w, string item) => ((ToolStripMenuItem)Field(w, item)).PerformClick();

        // IP chosen on the General page applies at OK (the windows database shows its Uw in IP units), the options
        // file written at exit holds it and the next start reads it back.
        [Fact]
        public void Options_UnitSystemIP_ShowsIPUnits_AndIsSavedAndReadBack()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            d_Options options = SC_ProgData.Options;
            string cfgDir = SC_ProgData.CFG.DirProgDataCFG.s, dir = ProgramStart.TempDir();
            try
            {
                string header = null;
                double[] uValues = null;
                var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                {
                    Modal(() => Menu(w, "generalToolStripMenuItem"), (Up<Form_Edit_NameAndData>(), f =>
                    {
                        Find<LinkedComboBox>(f, "linkedComboBox_Units").setItemWithNr((int)TUnitSystem.usIP);
                        Find<Button>(f, "button_OK").PerformClick();
                    }));
                    Modal(() => Menu(w, "windowsToolStripMenuItem"), (Up<Form_DB_Universal>(f => Find<DataGridView>(f, "dataGridView1").RowCount > 0), f =>
                    {
                        var grid = Find<DataGridView>(f, "dataGridView1");
                        DataGridViewColumn uw = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText.StartsWith("Uw"));
                        header = uw.HeaderText;
                        uValues = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[uw.Index].Value)).ToArray();
                        f.Close();
                    }));
                });
                Assert.Empty(boxes);
                Assert.Equal(TUnitSystem.usIP, SC_D.UnitSystem);
                Assert.Contains("Btu/hr ft² °F", header);
                Assert.Equal(new[] { 0.475, 0.141 }, uValues); // 2.7 and 0.8 W/m²K

                SC_ProgData.CFG.DirProgDataCFG.s = dir;
                SC_ProgData.SaveOptions_();
                SC_ProgData.Options = new d_Options();
                SC_D.UnitSystem = TUnitSystem.usSI;
                int lan = 0;
                SC_ProgData.LoadOptions_H(ref lan);
                SC_ProgData.LoadOptions_();
                Assert.Equal((int)TUnitSystem.usIP, SC_ProgData.Options.UnitSystem.Val);
                Assert.Equal(TUnitSystem.usIP, SC_D.UnitSystem);
                Assert.Equal(options.Language_ID.Val - 1, lan);
            }
            finally
            {
                SC_ProgData.CFG.DirProgDataCFG.s = cfgDir;
                SC_ProgData.Options = options;
                options.UnitSystem.Val = (int)TUnitSystem.usSI;
                SC_ProgData.CheckLanUnitsChanged();
                Directory.Delete(dir, true);
            }
        }

        // The General page's recovery boxes show the time interval and the count of files, and a number
        // typed into the interval's box is the option at OK.
        [Fact]
        public void Options_RecoveryBoxesShowTheirValues_ANumberTypedIsTaken()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            string[] shown = null;
            try
            {
                var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                    Modal(() => Menu(w, "generalToolStripMenuItem"), (Up<Form_Edit_NameAndData>(), f =>
                    {
                        Control[] recovery = Find<GroupBox>(f, "groupBox_Recovery").Controls.Cast<Control>().Where(c => !(c is Label || c is CheckBox)).ToArray();
                        shown = recovery.Select(c => c.Text).ToArray();
                        recovery[0].Select();
                        recovery[0].Text = "10";
                        Find<Button>(f, "button_OK").PerformClick();
                    })));
                Assert.Empty(boxes);
                Assert.Equal(new[] { "5", "4" }, shown);
                Assert.Equal(10, SC_ProgData.Options.TimeIntervalRecoveryMinutes.Val);
            }
            finally { SC_ProgData.Options.TimeIntervalRecoveryMinutes.Val = 5; }
        }

        // A unit system chosen on the General page reaches the open project's values at once, as a start does: the
        // zone's page shows its humidity capacity of 700 kg in lb, and in kg again once SI is chosen back; so do the
        // project's own lists (an overhang type's depth of 1 m).
        [Fact]
        public void Options_UnitSystemChanged_ThePageShowsTheValuesInIt()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            int scope = SC_ProgData.Options.CalculationScope.Val;
            Func<TUnitSystem, string> chosen = us =>
            {
                Modal(() => Menu(w, "generalToolStripMenuItem"), (Up<Form_Edit_NameAndData>(), f =>
                {
                    Find<LinkedComboBox>(f, "linkedComboBox_Units").setItemWithNr((int)us);
                    Find<Button>(f, "button_OK").PerformClick();
                }));
                var page = ModelThroughTreeTests.Page<FormPH_Zone>();
                return string.Join("|", ModelThroughTreeTests.Shown((MelmeLio.EditTable)Field(page, "editTableAddData")));
            };
            try
            {
                SC_ProgData.Options.CalculationScope.Val = 4;
                SC_ProgData.New_Data(4);
                var overhang = (d_WindowOverhang)SC_ProgData.d.ListWindowOverhang[SC_ProgData.d.ListWindowOverhang.Add()];
                ModelThroughTreeTests.Select(((d_Zone)SC_ProgData.VariantAct.Building.ListZones[0]).TN);
                Assert.Contains("Humidity capacity  [lb]|1543.2358", chosen(TUnitSystem.usIP));
                Assert.Equal("3.2808", overhang.Depth.s);
                Assert.Contains("Humidity capacity  [kg]|700", chosen(TUnitSystem.usSI));
                Assert.Equal("1", overhang.Depth.s);
            }
            finally
            {
                SC_ProgData.Options.UnitSystem.Val = (int)TUnitSystem.usSI;
                SC_ProgData.CheckLanUnitsChanged();
                SC_ProgData.Options.CalculationScope.Val = scope;
                SC_ProgData.New_Data(scope);
            }
        }

        // A language is taken with its files L<n>.lan/.lah beside the program; where they are missing the program
        // says which one and keeps its language and texts.
        [Fact]
        public void Options_LanguageWithoutItsFiles_IsRefusedWithTheProgramsMessage()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            List<string> boxes;
            try
            {
                boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                    Modal(() => Menu(w, "generalToolStripMenuItem"), (Up<Form_Edit_NameAndData>(), f =>
                    {
                        Find<LinkedComboBox>(f, "linkedComboBox_Language").setItemWithNr(1); // German, Language_Nr 0
                        Find<Button>(f, "button_OK").PerformClick();
                    })));
            }
            finally // the refused file leaves the texts untranslated: read English again as the start does
            {
                Assert.True(SC_D.setTranslation(1, true, false, Path.Combine(ProgramStart.Dir, "L1.lan"), "xx", out string msg), msg);
            }
            Assert.Equal(new[] { "OK File:\n" + Application.StartupPath + "\\L0.lan\nnot found." }, boxes);
            Assert.Equal(2, SC_ProgData.Options.Language_ID.Val);
            Assert.Equal(1, SC_ADO.LangaugeNr);
            Assert.Equal("Options", ((ToolStripMenuItem)Field(w, "optionsToolStripMenuItem")).Text);
        }

        // Each entry of the Options menu opens the options on its own page, the 3D view's Options button on the
        // view's two pages; OK closes them.
        [Fact]
        public void Options_EachEntryOpensItsPage()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            var pages = new List<string>();
            Action<Form> page = f =>
            {
                TabControl tabs = AllControls(f).OfType<TabControl>().Single();
                pages.Add(tabs.SelectedTab.Text + "/" + tabs.TabCount);
                Find<Button>(f, "button_OK").PerformClick();
            };
            var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
            {
                foreach (string item in new[] { "generalToolStripMenuItem", "colorsToolStripMenuItem", "dViewToolStripMenuItem", "toolStripMenuItem4", "toolStripMenuItem12", "toolStripMenuItemPassive" })
                    Modal(() => Menu(w, item), (Up<Form_Edit_NameAndData>(), page));
                Modal(() => ((ToolStripButton)Field(SC_ProgData.formOGL, "toolStripButton_Options")).PerformClick(), (Up<Form_Edit_NameAndData>(), page));
            });
            Assert.Empty(boxes);
            Assert.Equal(new[] { "General/6", "Colors/6", "View/6", "Usibility/6", "Export/6", "Passive/6", "Colors/2" }, pages);
        }

        static IEnumerable<Control> AllControls(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(AllControls));

        // Runs body on a copy of the database, connected as the program's database, with a folder for files; the
        // database of the options is connected again afterwards.
        static void OnACopyOfTheDatabase(Action<string> body)
        {
            ProgramStart.MainWindow();
            string dir = ProgramStart.TempDir();
            string mdb = SC_ProgData.CFG.FileMDB.s, mda = SC_ProgData.CFG.FileMDA.s;
            File.Copy(mdb, Path.Combine(dir, "WPDB.mdb"));
            File.Copy(mda, Path.Combine(dir, "WPDB.mda"));
            SC_ProgData.CFG.FileMDB.s = Path.Combine(dir, "WPDB.mdb");
            SC_ProgData.CFG.FileMDA.s = Path.Combine(dir, "WPDB.mda");
            try
            {
                Assert.True(SC_ProgData.ConnectLokalDatabase_(true));
                body(dir);
            }
            finally
            {
                SC_ProgData.CFG.FileMDB.s = mdb;
                SC_ProgData.CFG.FileMDA.s = mda;
                SC_ProgData.ConnectLokalDatabase_(true);
                Directory.Delete(dir, true);
            }
        }

        // Database > Export into XML-file of the entries ticked (by the kinds' nodes), then Database > Import from
        // XML-file of every entry of the file; listed gets the import dialog's tree. Returns the message boxes.
        static List<string> ExportedAndImported(string xml, Func<TreeView, IEnumerable<TreeNode>> ticked, Action<TreeView> listed = null)
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                Modal(() => Menu(w, "toolStripMenuItem9"), (Up<Form_DBImportExportXML>(), f =>
                {
                    foreach (TreeNode n in ticked(Find<TreeView>(f, "treeView1"))) n.Checked = true;
                    Find<Button>(f, "button_OK").PerformClick();
                }), FileChosen(Up<Form_DBImportExportXML>(), "saveFileDialog1", xml)));
            boxes.AddRange(ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                Modal(() => Menu(w, "toolStripMenuItem10"), FileChosen(() => w, "openFileDialogImportDBXML", xml), (Up<Form_DBImportExportXML>(), f =>
                {
                    listed?.Invoke(Find<TreeView>(f, "treeView1"));
                    foreach (TreeNode n in Find<TreeView>(f, "treeView1").Nodes.Cast<TreeNode>().SelectMany(k => k.Nodes.Cast<TreeNode>())) n.Checked = true;
                    Find<Button>(f, "button_OK").PerformClick();
                }))));
            return boxes.Select(b => b.Replace("OK", "").Trim()).ToList();
        }

        static List<string> Rows(string sql) =>
            SC_ADO.getDataTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToList();

        // Entries ticked in the export dialog are written to XML; the import lists them by name and writes each
        // once, as a user entry (new number, its data source, a name not in use) with its values. On a copy of the database.
        [Fact]
        public void DatabaseTable_ExportedToXml_ImportedOnceAsUserEntries()
        {
            OnACopyOfTheDatabase(dir =>
            {
                Func<string, List<string>> rows = sign => Rows("SELECT b.Name, c.Thermal_Conductivity_Dry, c.Bulk_Density, c.Specific_Heat_Capacity_Dry" +
                    " FROM Material a, Material_Language b, Material_Quantity c, Material_Datasource d WHERE a.Material_Nr = b.Material_Nr" +
                    " AND a.Material_Nr = c.Material_Nr AND a.Material_Nr = d.Material_Nr AND b.Language_Nr = 1 AND a.Material_Nr " + sign + " 0 ORDER BY b.Name");
                var before = rows(">");
                List<string> listed = null;
                var boxes = ExportedAndImported(Path.Combine(dir, "materials.xml"), tv => tv.Nodes[0].Nodes.Cast<TreeNode>(),
                    tv => listed = tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToList());
                Assert.Equal(new[] { "7 entries have been imported." }, boxes);
                Assert.Equal(before.Select(r => r.Split('|')[0]), listed);
                Assert.Equal(before, rows(">"));
                Assert.Equal(before.Select(r => r.Insert(r.IndexOf('|'), " (2)")), rows("<"));
            });
        }

        // The HVAC devices (ventilation unit, boiler, heat pump) come back from the exchange with their type and
        // data, the assemblies with their R, the materials with their typical thicknesses, the window types with their
        // SHGC. On a copy of the database.
        [Fact]
        public void DatabaseExchange_HVACDevicesAndAssemblies_KeepTypeAndValues()
        {
            OnACopyOfTheDatabase(dir =>
            {
                Func<string, bool, List<string>> rows = (sql, imported) => Rows(sql + " AND b.Language_Nr = 1 AND b.Name " +
                    (imported ? "" : "NOT ") + "LIKE '% (2)' ORDER BY 1, 2").Select(r => r.Replace(" (2)", "")).ToList();
                string devices = "SELECT b.Name, a.Type, c.Data_Nr, c.Value_ FROM WP_HVAC_Device a, WP_HVAC_Device_Language b," +
                    " WP_HVAC_Device_Data c WHERE a.Device_Nr = b.Device_Nr AND a.Device_Nr = c.Device_Nr";
                string[] others = { "SELECT b.Name, a.RT_Value FROM Construction a, Construction_Language b WHERE a.Construction_Nr = b.Construction_Nr",
                    "SELECT b.Name, a.Thickness FROM Material_Thickness a, Material_Language b WHERE a.Material_Nr = b.Material_Nr",
                    "SELECT b.Name, a.SHGC_Simple, a.SHGC_detailled FROM WP_Window a, WP_Window_Language b WHERE a.Window_Nr = b.Window_Nr" };
                var boxes = ExportedAndImported(Path.Combine(dir, "entries.xml"), tv => new[] { 0, 1, 2, 4 }.SelectMany(k => tv.Nodes[k].Nodes.Cast<TreeNode>()));
                Assert.Equal(new[] { "15 entries have been imported." }, boxes);
                Assert.Subset(new HashSet<string>(rows(devices, true)), new HashSet<string>(rows(devices, false)));
                foreach (string sql in others) Assert.Equal(rows(sql, false), rows(sql, true));
            });
        }

        // About is the splash form without its start-up procedure: the program's texts, the licence data, and OK.
        [Fact]
        public void About_OpensWithTheProgramsTexts()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            string[] texts = null;
            Modal(() => Menu(w, "aboutToolStripMenuItem"), (Up<Logo_W.Form_Logo_W>(), f =>
            {
                texts = new[] { f.Text, Find<Label>(f, "label_VersionLine").Text, Find<Label>(f, "label_Title").Text, Find<Label>(f, "label_Licence").Text };
                Assert.True(Find<Button>(f, "button_OK").Visible);
                Find<Button>(f, "button_OK").PerformClick();
            }));
            Assert.Equal(new[] { "About", "Ver. " + Application.ProductVersion, "Passive house verification\nand hygrothermal building simulation",
                "License: " + SC_ProgData.CFG.getUserCompany() }, texts);
        }

        // F1 and the manuals hand the help file and topic to the help viewer (Mono's takes no topic ids and shows
        // nothing); F1 is taken, other keys are left to the window.
        [Fact]
        public void Help_F1AndManualsGoToTheHelpFile()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            var f1 = new KeyEventArgs(Keys.F1);
            var f2 = new KeyEventArgs(Keys.F2);
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
            {
                keyDown.Invoke(w, new object[] { f1 });
                keyDown.Invoke(w, new object[] { f2 });
                Menu(w, "toolStripMenuItemManualWp");
                Menu(w, "toolStripMenuItemManualPH");
            });
            Assert.Empty(boxes);
            Assert.True(f1.Handled);
            Assert.False(f2.Handled);
        }

        // Wiki and Forum start a browser on their pages; where none can start, the program shows why.
        [Fact]
        public void WikiAndForum_WithoutABrowser_ShowTheProgramsMessage()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", "");
            List<string> boxes;
            try
            {
                boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                {
                    Menu(w, "wUFIWikiToolStripMenuItem");
                    Menu(w, "wUFToolStripMenuItem");
                });
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            Assert.Equal(2, boxes.Count);
            Assert.All(boxes, b => Assert.Contains("Cannot find the specified file", b));
        }

        // Start-up (Program.DuringStart) reads L<n>.lan and L<n>.lah with these readers and stops with their message.
        [Fact]
        public void LanguageFile_MissingOrBad_GivesTheReadersMessage()
        {
            string dir = ProgramStart.TempDir(), lan = Path.Combine(dir, "L3.lan"), msg;
            try
            {
                Assert.False(SC_D.setTranslation(3, true, false, lan, "xx", out msg));
                Assert.Equal("File:\n" + lan + "\nnot found.", msg);
                Assert.False(SC_ToolTip.ReadFileOK(3, Path.ChangeExtension(lan, ".lah"), out msg));
                Assert.Equal("File:\n" + Path.ChangeExtension(lan, ".lah") + "\nnot found.", msg);
                foreach (var (marker, language, error) in new[] { ("7bfbcf6e317b48a3b8b534077d6a2780", 2, "is not consistent."), ("other", 3, "has uknown format.") })
                {
                    using (var bw = new BinaryWriter(File.Create(lan))) { bw.Write(0); bw.Write(marker); bw.Write(language); }
                    Assert.False(SC_D.setTranslation(3, true, false, lan, "xx", out msg));
                    Assert.Equal("File:\n" + lan + "\n" + error, msg);
                }
            }
            finally
            {
                Assert.True(SC_D.setTranslation(1, true, false, Path.Combine(ProgramStart.Dir, "L1.lan"), "xx", out msg), msg);
                Directory.Delete(dir, true);
            }
        }
    }
}
