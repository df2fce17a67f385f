/*
 * Tests the File menu's jobs on one shared main window, with all project data held in static
 * SC_ProgData state. A typical test builds a project with MakeProject and saves it, either through
 * SaveData or the Save item, using a name set in SC_ProgData.fileName. It then starts a new
 * project, opens the file back from the command line, the recent list or the recovery list, and
 * checks the result with CheckProject. Message boxes that come up on the way are answered by
 * ProgramStart.AnsweringMessageBoxes, which returns their texts so the tests can check them. Each
 * file is written to a fresh folder under the run's temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using Newtonsoft.Json.Linq;
using RS_Calculator;
using Xunit;

namespace Building_3D.Tests
{
    /// <summary>
    /// The File menu's jobs through the main window and SC_ProgData, below the file dialogs: a name comes as the
    /// dialogs hand it on (SC_ProgData.fileName), from the recent list, the command line or the recovery list.
    /// </summary>
    public class ProjectFileJobsTests
    {
        /// <summary>
        /// Each access goes through ProgramStart.MainWindow, so the first use starts the program
        /// and later uses get the same window, unless it has been disposed.
        /// </summary>
        static Form_MainWindow Main => ProgramStart.MainWindow();

        /// <summary>
        /// Each call makes a new empty folder, so a name such as "p.mwp" never meets a file from an
        /// earlier test, and a listing of the folder shows only what the save wrote.
        /// </summary>
        static string TempFile(string name) => Path.Combine(ProgramStart.TempDir(), name);

        /// <summary>
        /// Takes the first MenuStrip found anywhere in the window's control tree. With no item name
        /// it returns the File menu itself; otherwise it returns the File drop-down item of that
        /// name.
        /// </summary>
        static ToolStripMenuItem FileMenu(string item = null)
        {
            MenuStrip ms = All(Main).OfType<MenuStrip>().First();
            var file = (ToolStripMenuItem)ms.Items["fileToolStripMenuItem"];
            return item == null ? file : (ToolStripMenuItem)file.DropDownItems[item];
        }

        /// <summary>
        /// Walks the tree depth-first, a control before its children, so a menu strip nested inside
        /// panels is found too.
        /// </summary>
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));

        /// <summary>
        /// Node texts in pre-order, each node before its children, so comparing two such lists
        /// checks both the names and their order.
        /// </summary>
        static List<string> TreeTexts() => Nodes(SC_ProgData.Linked_TreeView.Nodes).ToList();
        static IEnumerable<string> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Nodes(n.Nodes)));

        /// <summary>A new project with two cases, a zone and a component, edited and not yet saved.</summary>
        static void MakeProject()
        {
            // The window must exist first: the data set up below is shown in its tree, and
            // Data_Changed is given the window as its sender.
            ProgramStart.MainWindow();
            // Starts from a fresh project of the options' calculation scope; the lines below rely
            // on it holding a current case with at least one zone.
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            d_Variant v = SC_ProgData.VariantAct;
            v.Name.s = "Case A";
            v.Remarks.s = "first";
            SC_ProgData.d.dProjectData.Building_Country.s = "Austria";
            d_Zone z = (d_Zone)v.Building.ListZones[0];
            z.Name.s = "Living";
            z.MinimalTemperatureHumidistatHeating.s = "18.5";
            // The value Add returns is used as the index, which picks out the component just
            // added.
            d_Component c = (d_Component)v.Building.ListComponent[v.Building.ListComponent.Add()];
            c.Name.s = "North wall";
            c.Visual.Val = false; // its area is given, not taken from the 3D geometry
            c.Area_NV.s = "12.5";
            d_Variant v2 = (d_Variant)SC_ProgData.d.ListVariant[SC_ProgData.d.ListVariant.Add()];
            v2.Name.s = "Case B";
            // The indexes and the tree are set again only after both cases exist, so TreeTexts
            // sees the whole project.
            SC_ProgData.d.setIndexes_();
            SC_ProgData.setTreeView(false);
            // Data changes are accepted first, so that Data_Changed marks the project as edited.
            // The tests rely on that mark for the "save?" question and for a recovery copy to be
            // written.
            SC_D.AcceptDataChange_ = true;
            SC_ProgData.Data_Changed(Main, v);
        }

        /// <summary>
        /// Checks every value MakeProject set. Numbers are read back from their text fields and
        /// compared to nine decimal places, and the loaded project must not be marked as changed.
        /// </summary>
        static void CheckProject()
        {
            d_Data d = SC_ProgData.d;
            Assert.Equal(2, d.ListVariant.Count);
            d_Variant v = (d_Variant)d.ListVariant[0];
            Assert.Equal("Case A", v.Name.s);
            Assert.Equal("first", v.Remarks.s);
            Assert.Equal("Austria", d.dProjectData.Building_Country.s);
            Assert.Equal("Case B", ((d_Variant)d.ListVariant[1]).Name.s);
            d_Zone z = (d_Zone)v.Building.ListZones[0];
            Assert.Equal("Living", z.Name.s);
            Assert.Equal(18.5, z.MinimalTemperatureHumidistatHeating.Val, 9);
            // Single also fails if anything other than exactly one component was read back.
            d_Component c = (d_Component)v.Building.ListComponent.Cast<d_Component>().Single();
            Assert.Equal("North wall", c.Name.s);
            Assert.Equal(12.5, c.Area_NV.Val, 9);
            Assert.False(SC_D.DataChanged);
        }

        /// <summary>Opens fn as the main window does when it is shown with a file given on the command line.</summary>
        static List<string> OpenFromCommandLine(string fn)
        {
            // The window's private args field holds the command line. It is set to fn, OnShown is
            // invoked through reflection as showing the window would do, and args is emptied again
            // afterwards.
            FieldInfo args = typeof(Form_MainWindow).GetField("args", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo onShown = typeof(Form).GetMethod("OnShown", BindingFlags.NonPublic | BindingFlags.Instance);
            args.SetValue(Main, new[] { fn });
            SC_D.AcceptDataChange_ = false; // as at the start, until the window is shown
            // Boxes are answered with OK and their texts returned, so an empty list means the file
            // opened without any message.
            try { return ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => onShown.Invoke(Main, new object[] { EventArgs.Empty })); }
            finally { args.SetValue(Main, new string[0]); }
        }

        /// <summary>
        /// Runs once with a name ending in .mwp and once with a name ending in .xml.
        /// </summary>
        [Theory]
        [InlineData("p.mwp")]
        [InlineData("p.xml")]
        public void ProjectSavedOpensBackFromTheCommandLineWithItsTreeAndValues(string name)
        {
            MakeProject();
            List<string> tree = TreeTexts();
            string fn = TempFile(name);
            SC_ProgData.fileName = fn;
            // Saving through the menu item writes fn and fn + ".res" beside it, and clears the
            // changed mark.
            FileMenu("saveToolStripMenuItem").PerformClick();
            Assert.True(File.Exists(fn));
            Assert.True(File.Exists(fn + ".res"));
            Assert.False(SC_D.DataChanged);

            // A new project is started first, so the values CheckProject finds can only have come
            // from the file.
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            Assert.Empty(OpenFromCommandLine(fn));
            CheckProject();
            Assert.Equal(tree, TreeTexts());
            Assert.Equal(fn, SC_ProgData.fileName);

            // the project file alone holds the project: without its results file it opens the same
            File.Delete(fn + ".res");
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            Assert.Empty(OpenFromCommandLine(fn));
            CheckProject();
        }

        [Fact]
        public void VisualizedVolumeFromTheCalculatorKeepsItsExpressionInTheXmlProject()
        {
            MakeProject();
            d_Zone z = (d_Zone)SC_ProgData.VariantAct.Building.ListZones[0];
            // Both the CI value and the calculator's expression text must come back from an XML
            // project that has no results file.
            z.ReferenceVolume.CI.Val = 6;
            ((d_CalculatorData)z.Calculator_ReferenceVolume.listCD[0]).expression.s = "5*4*2.5";
            string fn = TempFile("calc.xml");
            SC_ProgData.fileName = fn;
            // SaveData is called directly, below the menu, and saves under the name set just
            // before.
            Assert.True(SC_ProgData.SaveData(false, null));
            File.Delete(fn + ".res"); // the project file alone holds the project

            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            Assert.Empty(OpenFromCommandLine(fn));
            z = (d_Zone)SC_ProgData.VariantAct.Building.ListZones[0];
            Assert.Equal(6, z.ReferenceVolume.CI.Val);
            Assert.Equal("5*4*2.5", ((d_CalculatorData)z.Calculator_ReferenceVolume.listCD.Cast<d_CalculatorData>().Single()).expression.s);
            // A saved file stays read-only (see RecoveryCopyLeavesTheOpenProjectFileLocked), so it
            // is made writable before it is deleted.
            SC_LS.setFileReadOnly(fn, false);
            File.Delete(fn);
        }

        [Fact]
        public void SaveGivesANameWithoutExtensionThatOfTheProjectAndItsResultsFileBesideIt()
        {
            MakeProject();
            // The name has no extension. After saving, fileName becomes "house.mwp", and the
            // folder holds exactly house.mwp and house.mwp.res.
            string fn = TempFile("house");
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.SaveData(false, null));
            Assert.Equal(fn + ".mwp", SC_ProgData.fileName);
            Assert.Equal(new[] { "house.mwp", "house.mwp.res" }, Directory.GetFiles(Path.GetDirectoryName(fn)).Select(Path.GetFileName).OrderBy(s => s));
        }

        [Fact]
        public void SaveAsThenOpenFromTheRecentListGivesTheSameProject()
        {
            MakeProject();
            string fn = TempFile("recent.mwp");
            SC_ProgData.fileName = fn; // the name Save as takes from its dialog
            Assert.True(SC_ProgData.SaveData(false, null));
            // Saving puts the name first in the options' recent list, and the first entry under
            // the toolStripMenuItem7 item shows it.
            Assert.Equal(fn, SC_ProgData.Options.fileNames[0]);
            ToolStripMenuItem reopen = FileMenu("toolStripMenuItem7");
            Assert.Equal(fn, reopen.DropDownItems[0].Text);

            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            // Clicking that entry must open the file without any message box.
            Assert.Empty(ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => reopen.DropDownItems[0].PerformClick()));
            CheckProject();
            Assert.Equal(fn, SC_ProgData.fileName);
        }

        [Fact]
        public void NewAfterAChangeAsksFirstThenLeavesAnEmptyProject()
        {
            MakeProject();
            ToolStripMenuItem newItem = FileMenu("newToolStripMenuItem");
            // Cancel on the save question leaves the project as it was: both cases are still
            // there.
            List<string> asked = ProgramStart.AnsweringMessageBoxes(DialogResult.Cancel, () => newItem.PerformClick());
            Assert.Contains(asked, s => s.Contains("Do you want to save"));
            Assert.Equal(2, SC_ProgData.d.ListVariant.Count);

            // With No, exactly one question is asked and the program then leaves a project with a
            // single unnamed case, no components and no file name.
            asked = ProgramStart.AnsweringMessageBoxes(DialogResult.No, () => newItem.PerformClick());
            Assert.Single(asked);
            d_Variant v = (d_Variant)SC_ProgData.d.ListVariant.Cast<d_Variant>().Single();
            Assert.Same(v, SC_ProgData.VariantAct);
            Assert.Equal("", v.Name.s);
            Assert.Empty(v.Building.ListComponent);
            Assert.Equal("", SC_ProgData.fileName);
            // The new case's tree node must sit under the project node, either directly or one
            // level down.
            Assert.Contains(v.TN, SC_ProgData.d.dProjectData.TN.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())));
        }

        [Fact]
        public void RecoveryCopyLoadsBackTheUnsavedState()
        {
            MakeProject();
            // With no file name, the recovery copy's name starts with "~$noname.mwp_".
            SC_ProgData.fileName = "";
            // The timer handler is called directly, so the copy is written now instead of waiting
            // for the timer.
            Main.timerSaveRecovery_Tick(null, null);
            string copy = SC_ProgData.fnActRecovery;
            Assert.True(File.Exists(copy));
            Assert.StartsWith("~$noname.mwp_", Path.GetFileName(copy));

            ProgramStart.AnsweringMessageBoxes(DialogResult.No, () => FileMenu("newToolStripMenuItem").PerformClick());
            ToolStripMenuItem recover = FileMenu("toolStripMenuItem11");
            // The File drop-down is shown and hidden once, as a user opening the menu would,
            // before the recovery item's state and entries are read.
            FileMenu().ShowDropDown();
            FileMenu().HideDropDown();
            Assert.True(recover.Enabled);
            // Takes the last entry whose text starts with "noname" and ends with ", copy)".
            ToolStripItem item = recover.DropDownItems.Cast<ToolStripItem>().Last(i => i.Text.StartsWith("noname") && i.Text.EndsWith(", copy)"));
            ProgramStart.AnsweringMessageBoxes(DialogResult.No, () => item.PerformClick());
            CheckProject();
            // A project loaded from a recovery copy stays unnamed, and deleteAllRecovery then
            // removes the copy.
            Assert.Equal("", SC_ProgData.fileName);
            SC_ProgData.deleteAllRecovery();
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void RecoveryCopyLeavesTheOpenProjectFileLocked()
        {
            MakeProject();
            string fn = TempFile("locked.mwp");
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.SaveData(false, null));
            // A file that has just been saved is read-only.
            Assert.True(SC_LS.isFileReadOnly(fn));
            SC_ProgData.Data_Changed(Main, SC_ProgData.VariantAct);
            Main.timerSaveRecovery_Tick(null, null);
            Assert.True(File.Exists(SC_ProgData.fnActRecovery));
            // The result is read here but asserted only after the recovery copies are removed and
            // the file is made writable again, so a failed check leaves nothing behind.
            bool locked = SC_LS.isFileReadOnly(fn);
            SC_ProgData.deleteAllRecovery();
            SC_LS.setFileReadOnly(fn, false);
            Assert.True(locked);
        }

        [Fact]
        public void JsonExportOfAUniversalProfileStoresItsValuesAndFindsItAgain()
        {
            ProgramStart.MainWindow();
            // A profile with two data definitions; every hour of its first period gets "12" as its
            // second value.
            var water = new d_PeriodsProfilesUniversal("WaterSupply", PeriodsNr.KlimaBrunnen_WaterSupply, null);
            water.newDataDefinition_String_NV(false, "Flow", "Flow", 0, 9999999, 8, double.NaN, 1, UNITid.kgh);
            water.newDataDefinition_String_NV(true, "Temperature", "Temperature", 0, 50, 8, double.NaN, 1, UNITid.temperature);
            foreach (d_HourData hd in ((d_Period)water.listPeriod[0]).ListHourData)
                ((String_NV)((d_HourDataUniversal)hd.HourData).listData[1]).s = "12";
            var dfd = new d_File_Data(UNITid.temperature);
            // The three JSON arrays are static. They are swapped for empty ones and put back in
            // finally, so later tests see their earlier contents.
            JArray[] kept = { SC_ProgData.jaDayTimeProfile, SC_ProgData.jaDayValueProfile, SC_ProgData.jaPeriodes };
            SC_ProgData.jaDayTimeProfile = new JArray();
            SC_ProgData.jaDayValueProfile = new JArray();
            SC_ProgData.jaPeriodes = new JArray();
            try
            {
                // The same profile is exported twice, yet the day-value array still holds a single
                // entry: the second export finds the first one instead of adding a copy. Every
                // value in its lV list is 12.
                SC_ProgData.getObjects_PeriodicData_JSON(dfd, dfd, water.listPeriod, "", "Temperature", 0, "T", 1);
                SC_ProgData.getObjects_PeriodicData_JSON(dfd, dfd, water.listPeriod, "", "Temperature", 0, "T", 1);
                JObject profile = (JObject)SC_ProgData.jaDayValueProfile.Single();
                Assert.All((JArray)profile["lV"], v => Assert.Equal(12.0, (double)v));
            }
            finally
            {
                SC_ProgData.jaDayTimeProfile = kept[0];
                SC_ProgData.jaDayValueProfile = kept[1];
                SC_ProgData.jaPeriodes = kept[2];
            }
        }

        [Theory]
        [InlineData("other.mwp", "File is not of correct type", false)]
        [InlineData("other.txt", "Incorrect file extension", true)]
        public void FileThatIsNotAProjectIsRefusedAndTheOpenProjectStays(string name, string message, bool commandLine)
        {
            MakeProject();
            string fn = TempFile("open.mwp");
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.SaveData(false, null));
            string other = TempFile(name);
            // A few bytes that are not a project file.
            File.WriteAllBytes(other, new byte[] { 5, 65, 66, 67, 68, 69, 1, 2, 3 });
            List<string> shown;
            if (commandLine) shown = OpenFromCommandLine(other);
            else
            {
                // Puts the other file first in the recent list and rebuilds the menu, so that its
                // first entry opens that file.
                SC_ProgData.Options.NewFileName(other);
                Main.setMenuReopen(SC_ProgData.Options);
                shown = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => FileMenu("toolStripMenuItem7").DropDownItems[0].PerformClick());
            }
            Assert.Contains(shown, s => s.Contains(message));
            // After the refusal, the project saved before is still loaded under its own name.
            CheckProject();
            Assert.Equal(fn, SC_ProgData.fileName);
        }

        [Fact]
        public void ExitAsksFirstDropsTheRecoveryCopiesSavesTheOptionsAndRemovesTheTemporaryResults()
        {
            MakeProject();
            string fn = TempFile("exit.mwp");
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.SaveData(false, null));
            SC_ProgData.Data_Changed(Main, SC_ProgData.VariantAct);
            Main.timerSaveRecovery_Tick(null, null);
            string copy = SC_ProgData.fnActRecovery;
            // NrFileTmpResults set to 9 goes with the file V9.tmp written in the results folder;
            // DeleteTmpFiles must remove that file.
            SC_ProgData.VariantAct.NrFileTmpResults = 9;
            string tmp = Path.Combine(SC_ProgData.CFG.DirProgDataRes.s, "V9.tmp");
            File.WriteAllText(tmp, "");

            // OnFormClosing is invoked through reflection so the window stays in place. With
            // Cancel, closing is cancelled and the recovery copy stays; with No, closing goes on
            // and the copy is deleted. Each time exactly one question comes up.
            MethodInfo onClosing = typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Assert.Single(ProgramStart.AnsweringMessageBoxes(DialogResult.Cancel, () => onClosing.Invoke(Main, new object[] { closing })));
            Assert.True(closing.Cancel);
            Assert.True(File.Exists(copy));
            closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Assert.Single(ProgramStart.AnsweringMessageBoxes(DialogResult.No, () => onClosing.Invoke(Main, new object[] { closing })));
            Assert.False(closing.Cancel);
            Assert.False(File.Exists(copy));

            // what Program.Main does once the main window has closed (the options files of this run are kept)
            d_Options options = SC_ProgData.Options;
            string dirCfg = SC_ProgData.CFG.DirProgDataCFG.s;
            // The bytes of every options file are kept first. The finally block deletes any new
            // files, writes the old ones back and reconnects the database, so later tests go on
            // with the same options and an open database.
            var cfg = Directory.GetFiles(dirCfg).ToDictionary(f => f, File.ReadAllBytes);
            try
            {
                SC_ProgData.SaveOptions_();
                SC_ProgData.CloseDatabase_();
                SC_WUFIplus.DeleteTmpFiles(true);
                Assert.False(JALLELIO.SC_ADO.Connected);
                Assert.False(File.Exists(tmp));
                // Loading the options again builds a new object, whose recent list must start with
                // the name saved above.
                SC_ProgData.LoadOptions_(); // as the next start reads them
                Assert.NotSame(options, SC_ProgData.Options);
                Assert.Equal(fn, SC_ProgData.Options.fileNames[0]);
            }
            finally
            {
                SC_ProgData.Options = options;
                foreach (string f in Directory.GetFiles(dirCfg)) if (!cfg.ContainsKey(f)) File.Delete(f);
                foreach (var f in cfg) File.WriteAllBytes(f.Key, f.Value);
                Assert.True(SC_ProgData.ConnectLokalDatabase_(true));
            }
        }
    }
}
