/*
 * UI tests that build cases through the static SC_ProgData state, select them in the main window's
 * tree and drive the forms that open there, using simulated clicks and reflection into private
 * members. InScope switches the calculation scope and restores it afterwards. Answering fills in
 * modal dialogs from a WinForms timer while an action blocks. Box builds the geometry and its
 * assembly. SmallPassiveHouse and CalculatedCase extend it into a passive-house case or a
 * calculated hygrothermal case. OpenTab and Report reach a form through the tree. PageTexts and
 * Texts flatten laid-out pages to strings for the assertions. Shared settings such as
 * SC_ProgData.Options and SC_Output.paperSettings are saved before a test changes them and
 * restored in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using DocumentFormat.OpenXml.Packaging;
using RS_Output;
using TallaNia;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Building_3D.Tests
{
    /// <summary>
    /// Results and output behind the licence, through the main window, its tree and the forms the
    /// program opens there: the warnings panel, the "Data &amp; Results" report with its page setup, printing and
    /// Word export, the result graphs and the film of a calculated case.
    /// </summary>
    public class ResultsOutputTests
    {
        /// <summary>
        /// Depth-first, with each control before its descendants. Callers that take First or Last
        /// depend on this order.
        /// </summary>
        static IEnumerable<T> Find<T>(Control c) where T : Control =>
            c.Controls.Cast<Control>().SelectMany(x => (x is T t ? new[] { t } : new T[0]).Concat(Find<T>(x)));

        /// <summary>
        /// Items from every tool strip anywhere inside c, nested ones included.
        /// </summary>
        static IEnumerable<ToolStripItem> Items(Control c) => Find<ToolStrip>(c).SelectMany(t => t.Items.Cast<ToolStripItem>());

        /// <summary>
        /// Reads a private field declared on the object's runtime type. GetField does not return
        /// private fields of base classes, and an unknown name makes GetValue throw a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// A fixed name, so a rerun overwrites the same file. Tests delete it first where its
        /// absence matters.
        /// </summary>
        static string Temp(string name) => Path.Combine(ProgramStart.TempFolder, "ResultsOutputTests_" + name);

        /// <summary>Runs a job in the scope it needs, chosen in the main window's scope box, and puts the scope back.</summary>
        static void InScope(int scope, Action job)
        {
            // The scope box is the private field on the main window. Each of its ListData items
            // carries an object[] whose first element is the scope number.
            Form_MainWindow w = ProgramStart.MainWindow();
            ToolStripComboBox box = Field<ToolStripComboBox>(w, "toolStripComboBox_CalcScope");
            // First throws if no item has that number.
            Action<int> choose = nr => box.SelectedItem = box.Items.Cast<ListData>().First(l => (int)((object[])l.o)[0] == nr);
            // Read before choosing, so the finally block restores the scope that was active.
            int before = SC_ProgData.Options.CalculationScope.Val;
            choose(scope);
            try { job(); }
            finally { choose(before); }
        }

        /// <summary>
        /// Runs action while the dialogs it opens are answered: a form whose type name or title is a key gets
        /// its answer (once per form). A file dialog that does not take its answer fails the test once action is over.
        /// </summary>
        static void Answering(Action action, params (string form, Action<Form> answer)[] answers)
        {
            // The timer ticks every 100 ms while a dialog stays open. done makes sure each form
            // gets its answer only once.
            var done = new HashSet<Form>();
            TimeoutException unanswered = null;
            // A WinForms timer ticks on the UI thread only while messages are pumped, that is,
            // inside the modal loop of a dialog that action opens.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A copy of the list, because an answer can close forms and change
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    foreach (var a in answers)
                        if ((f.GetType().Name == a.form || f.Text == a.form) && done.Add(f))
                            try { a.answer(f); } catch (TimeoutException ex) { unanswered = ex; }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (unanswered != null) throw unanswered;
        }

        /// <summary>
        /// The first button whose text matches exactly. First throws if there is none.
        /// </summary>
        static void Click(Form f, string button) => Find<Button>(f).First(b => b.Text == button).PerformClick();

        /// <summary>
        /// A box 10 m x 10 m x 3 m from the building wizard, its components named, all of one insulated
        /// assembly.
        /// </summary>
        static d_Variant Box(int scope)
        {
            // Starts new program data for the scope and takes its active variant.
            SC_ProgData.New_Data(scope);
            d_Variant v = SC_ProgData.VariantAct;
            d_GenerateBuilding gb = v.Building.GenerateBuilding;
            gb.Roof_Art.Val = 3;
            gb.Rh1.setValue_SI(0);
            gb.Bottom_Art.Val = 3;
            string er = "";
            // generateBuilding reports failure in er, which becomes the assertion message.
            Assert.True(gb.generateBuilding(ref er), er);
            gb.setToActualBuilding();

            // Add returns the index of the new entry, which fetches the construction it created.
            var wall = (d_Construction)SC_ProgData.d.ListConstruction[SC_ProgData.d.ListConstruction.Add()];
            wall.Name.s = "Insulated wall";
            var layer = new d_ConstructionLayer();
            d_Material m = layer.Material;
            m.Name.s = "Mineral wool";
            m.Lambda.setValue_SI(0.04);
            m.Density.setValue_SI(30);
            m.HeatCapacity.setValue_SI(1500);
            m.Porosity.setValue_SI(0.95);
            m.WaterVapourResistanceFactor.setValue_SI(1.3);
            m.CheckData_WUFI();
            layer.Thickness.setValue_SI(0.3);
            wall.ConstrLayers.ListConstructionLayer.Add(layer);
            wall.setErgData();
            // Names are given in list order. A fifth component would run past the array and throw.
            string[] names = { "Ground slab", "Flat roof", "Outer walls", "Slab edge" };
            int i = 0;
            foreach (d_Component dc in v.Building.ListComponent)
            {
                dc.Name.s = names[i++];
                // Every component refers to the single construction through its IdentNr.
                dc.IdentNrConstruction.Val = wall.IdentNr.Val;
            }
            return v;
        }

        /// <summary>
        /// The box as a passive house (certificate "Passive house"): the building part's gains and
        /// airtightness, the zone's volume and area from the geometry, standard rooms on one ventilation
        /// pattern and unit, a slab on grade, the simplified shading (no WUFI monthly mean shading). Without the
        /// unit's electric efficiency the case is incomplete.
        /// The PH calculation runs with Data_Changed.
        /// </summary>
        static d_Variant SmallPassiveHouse(bool complete = true)
        {
            // Scope 4 matches InScope(4) in the tests that use this case.
            d_Variant v = Box(4);
            v.PH_Variant.CertificateCriteria_PH.Val = 1;
            v.PH_Variant.UseWUFIShadingMeanMonth.Val = false;
            dBuildingPart_PH bp = v.PH_Variant.getPH_BuildingType(0);
            bp.InternalHeatGainsUserDef.setValue_SI(2.1);
            bp.EnvelopeAirtightnessCoefficient.setValue_SI(0.6);
            d_Zone zone = v.Building.ListZones.Cast<d_Zone>().Single();
            zone.GrossVolume.CI.Val = 7;
            zone.FloorArea.CI.Val = 2;

            var patterns = SC_ProgData.d.ListUtilisationPatternVentilation;
            // The pattern is created in the shared list. Rooms point to it by IdentNr below.
            var pattern = (dPH_UtilisationPatternVentilation)patterns[patterns.Add()];
            pattern.ACRcalculation[1, 0].setValue_SI(24);
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternVentDynamic);
            var sys = (d_HVACsys)v.HVAC.ListHVACsys[v.HVAC.ListHVACsys.Add()];
            var unit = new d_HVACdevice(sys);
            unit.kind.Val = 1;
            unit.Usage[3].UsedFor.Val = true;
            unit.Usage[3].Coverage_.setValue_SI(1);
            // With complete false, the electric efficiency stays unset. The info-panel test
            // expects exactly this value to be reported as missing.
            if (complete) unit.PH_device.ElectricEfficiency.setValue_SI(0.45);
            sys.ListHVACdevice.Add(unit);
            sys.AssignZones(true);
            zone.PH_Zone.ListRoom.FillWithStandard();
            // Every standard room gets the one ventilation pattern and the one unit.
            foreach (dPH_Room r in zone.PH_Zone.ListRoom)
            {
                r.IdentNrVentPattern.Val = pattern.IdentNr.Val;
                r.IdentNrVentDevice.Val = unit.IdentNr.Val;
            }
            var slab = (dPH_FoundationInterface)bp.ListFoundationInterface[0];
            slab.FloorSlabType.Val = 3;
            slab.AreaFloor.setValue_SI(slab.AreaFloor.CI.Val, 100);
            slab.Perimeter_P.setValue_SI(slab.Perimeter_P.CI.Val, 40);
            slab.U_Floor.setValue_SI(slab.U_Floor.CI.Val, 0.15);

            SC_ProgData.setTreeView(true);
            SC_ProgData.Data_Changed(null, null);
            return v;
        }

        /// <summary>
        /// The box in hygrothermal scope, thermal calculation over two days with a user weather file, the slab to
        /// outer air and the components' results kept; calculated as "all cases" (a right click on Start)
        /// through the engine stand-in, whose results are zero.
        /// </summary>
        static d_Variant CalculatedCase()
        {
            // Scope 3 matches InScope(3) in the tests that use this case.
            d_Variant v = Box(3);
            v.CalcThermalHygrothermal.Val = 1;
            // Two days from the start. The graph and film tests expect CountStepsCalc + 1 values
            // over this span.
            v.CalcEnd.Val = v.CalcStart.Val.AddDays(2);
            d_Zone zone = v.Building.ListZones.Cast<d_Zone>().Single();
            zone.NetVolume.CI.Val = 7;
            // The weather file holds only a short text and is loaded from the temp folder.
            File.WriteAllText(Temp("climate.wac"), "weather");
            v.Climate.SelectionWUFI.Val = 2;
            v.Climate.FileName_UserWUFI.s = Temp("climate.wac");
            v.Climate.LoadFromFile();
            foreach (d_Component dc in v.Building.ListComponent)
            {
                if (dc.IdentNrZoneTo.Val == -2) dc.IdentNrZoneTo.Val = -1;
                // Keeps each component's results, which the film and graph tests read.
                dc.Results.SaveResults.Val = true;
            }
            SC_ProgData.setTreeView(true);
            Form_MainWindow w = ProgramStart.MainWindow();
            // The private mouse-up handler of the Start button, called with the right button as a
            // click would.
            MethodInfo startAll = typeof(Form_MainWindow).GetMethod("toolStripButton_StartCalc_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            // Message boxes are answered with OK and their texts returned. One of them must report
            // "Calculated OK".
            List<string> summary = ProgramStart.AnsweringMessageBoxes(DialogResult.OK,
                () => startAll.Invoke(w, new object[] { w, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) }));
            Assert.Contains(summary, s => s.Contains("Calculated OK"));
            return v;
        }

        /// <summary>The texts of the laid-out pages of an output.</summary>
        static List<string> PageTexts(C_OutputPredefined op) =>
            op.listPages.Cast<TOutputPage>().Select(p => string.Join("\n", p.listDraw.Cast<object>().SelectMany(Texts))).ToList();

        /// <summary>
        /// Yields the texts of each drawable kind, descending into organized tables and table rows.
        /// A small table gives its title, then every cell. A null cell gives a null string, and a
        /// row with no cells gives nothing.
        /// </summary>
        static IEnumerable<string> Texts(object o)
        {
            if (o is Output_Text t) yield return t.s;
            if (o is Output_SmallTable st)
            {
                yield return st.title;
                foreach (RowSmallTable r in st.ListRows) foreach (object c in r.oo ?? new object[0]) yield return c?.ToString();
            }
            if (o is Output_Table_Organized to) foreach (object r in to.listDraw) foreach (string x in Texts(r)) yield return x;
            if (o is Output_TableRow tr) foreach (object c in tr.listRowObjects) foreach (string x in Texts(c)) yield return x;
            if (o is Output_Report rep) foreach (object x in rep.listo) if (x is string xs) yield return xs;
            // An organized report shows a slice of the report's entries: from indexFirst (clamped
            // to 0) to indexLast, capped at the entry count. Only string entries are taken.
            if (o is Output_Report_Organized ro)
                for (int k = Math.Max(0, ro.indexFirst); k <= ro.indexLast && k < ro.orep.listo.Count; k++)
                    if (ro.orep.listo[k] is string x) yield return x;
        }

        /// <summary>A tab of the dialog of the selected tree node, as a click on the node and on the tab shows it.</summary>
        static T OpenTab<T>(LinkedTreeNode node, params string[] tabs) where T : Control
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            // Cleared first, so selecting the node that is already selected still counts as a
            // change and opens its dialog.
            SC_ProgData.Linked_TreeView.SelectedNode = null;
            SC_ProgData.Linked_TreeView.SelectedNode = node;
            Application.DoEvents();
            Control c = SC_ProgData.ActForm;
            // Each tab is searched inside the page selected for the previous one, so nested tabs
            // are given outer first.
            foreach (string tab in tabs)
            {
                TabControl tc = Find<TabControl>(c).First(x => x.TabPages.Cast<TabPage>().Any(p => p.Text == tab));
                tc.SelectedTab = tc.TabPages.Cast<TabPage>().First(p => p.Text == tab);
                Application.DoEvents();
                c = tc.SelectedTab;
            }
            // The first control of type T in the last selected page, or in the dialog if no tabs
            // are given.
            return Find<T>(c).First();
        }

        /// <summary>The report of the whole case (the scope "User defined" holds every topic) in print layout.</summary>
        static Output_Component Report(d_Variant v)
        {
            Output_Component oc = OpenTab<Output_Component>(v.TN, "Report: Data & Results");
            oc.Refresh();                   // the scope list is filled as the report paints (late on a slow X server)
            // The two combo boxes are told apart by their items, not by their names.
            ToolStripComboBox[] combos = Items(oc).OfType<ToolStripComboBox>().ToArray();
            combos.First(c => c.Items.Contains("Print Layout")).SelectedItem = "Print Layout";
            ToolStripComboBox scope = combos.First(c => c.Items.Contains("User defined"));
            scope.SelectedItem = "User defined";
            // Repaints, so the laid-out pages reflect the print layout and the scope just chosen.
            oc.Refresh();
            return oc;
        }

        [Fact]
        public void InfoPanel_ListsTheMissingValue_DoubleClickSelectsItsObject_ThenAWarning_ThenTheResults()
        {
            InScope(4, () =>
            {
                // The case without electric efficiency, so the panel lists that value as missing.
                d_Variant v = SmallPassiveHouse(complete: false);
                Output_Component panel = Find<Output_Component>(SC_ProgData.FormInfoInMainWindow_).Single();
                Func<string> shown = () =>
                {
                    Application.DoEvents();
                    panel.Refresh();
                    return string.Join("\n", PageTexts(panel.OutputPredefined));
                };
                Assert.Contains("Device 1 (Ventilation unit: Ventilation) : \nNot valid data: Electric efficiency.", shown());

                d_HVACdevice unit = (d_HVACdevice)((d_HVACsys)v.HVAC.ListHVACsys[0]).ListHVACdevice[0];
                // OnDoubleClick is protected, so it is called by reflection. The tree selection
                // must then move to the device with the missing value.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { EventArgs.Empty });
                Application.DoEvents();
                Assert.Same(unit, ((LinkedTreeNode)SC_ProgData.Linked_TreeView.SelectedNode).pData);

                // with the value the case calculates; WUFI monthly mean shading asks for its shading calculation
                v.PH_Variant.UseWUFIShadingMeanMonth.Val = true;
                unit.PH_device.ElectricEfficiency.setValue_SI(0.45);
                // Passing the changed device reruns the calculation, which now has its value.
                SC_ProgData.Data_Changed(null, unit);
                string warning = shown();
                Assert.DoesNotContain("Not valid data", warning);
                Assert.Contains("Please consider:", warning);
                Assert.Contains("calculation of WUFI shading is necessary", warning);

                v.PH_Variant.UseWUFIShadingMeanMonth.Val = false;
                SC_ProgData.Data_Changed(null, v.PH_Variant);
                string results = shown();
                Assert.DoesNotContain("Please consider:", results);
                // The panel shows the demand with one decimal, for example 15.26 shown as "15.3".
                Assert.Contains(v.PH_Variant.get_phpp_case(0).SpecificHeatingDemand_kWh_m2a.ToString("#0.0"), results);
            });
        }

        [Fact]
        public void InfoPanel_OfACalculatedCase_ShowsResultsOrWarnings_InTheChosenOrder()
        {
            InScope(3, () =>
            {
                Form_MainWindow w = ProgramStart.MainWindow();
                // A copy, because the test reorders the results. The finally block puts the
                // original order back.
                int[] order = (int[])SC_ProgData.Options.NrsResult_WUFIplus.Clone();
                try
                {
                    CalculatedCase();
                    Output_Component panel = Find<Output_Component>(SC_ProgData.FormInfoInMainWindow_).Single();
                    // The first cell of every small-table row, in the form "name!![unit]".
                    Func<List<string>> rows = () =>
                    {
                        Application.DoEvents();
                        panel.Refresh();
                        return panel.OutputPredefined.listPages.Cast<TOutputPage>().SelectMany(p => p.listDraw.Cast<object>())
                            .OfType<Output_SmallTable>().SelectMany(t => t.ListRows.Cast<RowSmallTable>()).Select(r => r.oo[0].ToString()).ToList();
                    };
                    List<string> results = rows();
                    // The panel lists every main result in List_MainResult order.
                    Assert.Equal(SC_ProgData.List_MainResult.Cast<C_MainResult>().Select(r => r.getName() + "!![" + r.getUnit() + "]"), results);
                    // At least two results, so the reordering below is visible.
                    Assert.True(results.Count > 1);

                    // warnings instead of results, and back
                    ToolStripItem toggle = Field<ToolStripButton>(w, "toolStripButtonShowwarningResults");
                    toggle.PerformClick();
                    // The warnings view has no result rows, only one page of text.
                    Assert.Empty(rows());
                    Assert.Contains("Please consider:", PageTexts(panel.OutputPredefined).Single());
                    toggle.PerformClick();
                    Assert.Equal(results, rows());

                    // the first result chosen last
                    Answering(Field<ToolStripButton>(w, "toolStripButton_MainResultsSuccesion").PerformClick, ("Form_Output_ScopeSequence", f =>
                    {
                        ListBox chosen = Find<ListBox>(f).Last();
                        chosen.SelectedIndex = 0;
                        for (int k = 1; k < chosen.Items.Count; k++) Click(f, "Down");
                        Click(f, "OK");
                    }));
                    Assert.Equal(results.Skip(1).Concat(results.Take(1)), rows());

                }
                finally { SC_ProgData.Options.NrsResult_WUFIplus = order; }
            });
        }

        [Fact]
        public void Report_OfAPassiveHouse_HoldsHeatingDemandAndComponentNames_OnSeveralPages()
        {
            InScope(4, () =>
            {
                d_Variant v = SmallPassiveHouse();
                // The calculation of the complete case must succeed. The error list becomes the
                // assertion message.
                Assert.True(SC_ProgData.OKcalcActVar, string.Join(" ", SC_ProgData.errorList.Cast<string>()));
                Output_Component oc = Report(v);
                List<string> pages = PageTexts(oc.OutputPredefined);
                Assert.True(pages.Count > 1, "pages " + pages.Count);
                string all = string.Join("\n", pages);
                double demand = v.PH_Variant.get_phpp_case(0).SpecificHeatingDemand_kWh_m2a;
                // The report formats with "#0.#": 15.0 gives "15" and 15.26 gives "15.3".
                Assert.Contains("Specific space heating demand!![kWh/m²a]\n" + demand.ToString("#0.#"), all);
                foreach (string name in new[] { "Ground slab", "Flat roof", "Outer walls" }) Assert.Contains(name, all);
                // The page label ends in "/" and the total page count.
                Assert.Contains("/" + pages.Count, Find<Label>(oc).Select(l => l.Text).First(t => t.StartsWith("Page")));
            });
        }

        [Fact]
        public void PageSetup_NewTopMarginMovesTheReport_AMarginOutOfRangeIsRefusedAndLeavesTheSettings()
        {
            InScope(4, () =>
            {
                // The shared paper settings, restored to the original top margin in the finally
                // block.
                d_PaperSettings settings = SC_Output.paperSettings;
                double top = settings.TopMargin.Val;
                try
                {
                    Output_Component oc = Report(SmallPassiveHouse());
                    // The vertical position of the first item on the first page before the change.
                    double y0 = ((Output_Base)((TOutputPage)oc.OutputPredefined.listPages[0]).listDraw[0]).YGlob;
                    ToolStripItem pageSetup = Items(oc).First(b => b.ToolTipText == "Page Setup");

                    List<string> boxes = null;
                    // A margin of 9 is refused. Its message box is answered with Yes and its text
                    // captured. The dialog stays open, so Cancel closes it.
                    Answering(() => boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.Yes, pageSetup.PerformClick),
                        ("Form_PageSettings", f =>
                        {
                            Find<TallaNia.LinkedTextBox>(f).Single(t => t.Name == "linkedTextBoxTopMargin").Text = "9";
                            Click(f, "OK");
                            Click(f, "Cancel");
                        }));
                    Assert.Contains(boxes, b => b.Contains("Top"));
                    // The refused value leaves the setting unchanged.
                    Assert.Equal(top, settings.TopMargin.Val);

                    Answering(pageSetup.PerformClick, ("Form_PageSettings", f =>
                    {
                        Find<TallaNia.LinkedTextBox>(f).Single(t => t.Name == "linkedTextBoxTopMargin").Text = "3";
                        Click(f, "OK");
                    }));
                    Assert.Equal(3, settings.TopMargin.Val, 6);
                    oc.Refresh();
                    double y1 = ((Output_Base)((TOutputPage)oc.OutputPredefined.listPages[0]).listDraw[0]).YGlob;
                    // Everything moves by the change in margin: for a top margin of 2, setting 3
                    // shifts the first item by 1.
                    Assert.Equal(3 - top, y1 - y0, 6);
                }
                finally { settings.TopMargin.setValue_SI(top); }
            });
        }

        [Fact]
        public void Print_WritesEveryPageOfTheReportToTheFile()
        {
            InScope(4, () =>
            {
                Output_Component oc = Report(SmallPassiveHouse());
                string ps = Temp("report.ps");
                // Deleted first, so the file read afterwards comes from this print.
                File.Delete(ps);
                // The report's private print document, sent to a file instead of a printer. The
                // file read back is PostScript.
                var settings = Field<System.Drawing.Printing.PrintDocument>(oc, "printDocument1").PrinterSettings;
                settings.PrintToFile = true;
                settings.PrintFileName = ps;
                Items(oc).First(b => b.ToolTipText == "Print All").PerformClick();
                Application.DoEvents();
                string[] lines = File.ReadAllLines(ps);
                // The header announces the page count, and each page ends with one showpage.
                Assert.Contains("%%Pages: " + oc.OutputPredefined.listPages.Count, lines);
                Assert.Equal(oc.OutputPredefined.listPages.Count, lines.Count(l => l == "showpage"));
                // a table cell's text is shown (text clipped away is left out of the file); its kerned pieces joined
                string shown = System.Text.RegularExpressions.Regex.Replace(string.Join("\n", lines), @"\)[-\d\s.]*\(", "");
                Assert.Contains("[(Outer walls)", shown);
            });
        }

        /// <summary>The small passive house's report exported with its "Export in Word" button; check reads the .docx.</summary>
        static void ExportedToWord(Action<d_Variant, W.Body> check)
        {
            InScope(4, () =>
            {
                // The export file name and the Word start option are saved here and restored in
                // the finally block.
                string before = SC_ProgData.Options.FileNameWordExport.s;
                bool startWord = SC_ProgData.Options.StartWordAfterExport.Val;
                string docx = Temp("report.docx");
                try
                {
                    File.Delete(docx);
                    SC_ProgData.Options.FileNameWordExport.s = docx;
                    // Keeps the export from starting Word.
                    SC_ProgData.Options.StartWordAfterExport.Val = false;
                    d_Variant v = SmallPassiveHouse();
                    Output_Component oc = Report(v);
                    // The Save As dialog is answered with the temp .docx path.
                    Answering(Items(oc).First(b => b.ToolTipText == "Export in Word").PerformClick, ("Save As", f => ProgramStart.AnswerFileDialog(f, docx)));
                    using (var doc = WordprocessingDocument.Open(docx, false))
                        check(v, doc.MainDocumentPart.Document.Body);
                }
                finally
                {
                    SC_ProgData.Options.FileNameWordExport.s = before;
                    SC_ProgData.Options.StartWordAfterExport.Val = startWord;
                }
            });
        }

        [Fact]
        public void WordExport_WritesTheReportIntoADocx()
        {
            ExportedToWord((v, body) =>
            {
                string all = string.Join("|", body.Descendants<W.Text>().Select(t => t.Text));
                // The label, two spaces and its unit sit in one text element, with the value in
                // the next.
                Assert.Contains("Specific space heating demand  [kWh/m²a]|" + v.PH_Variant.get_phpp_case(0).SpecificHeatingDemand_kWh_m2a.ToString("#0.#"), all);
                foreach (string name in new[] { "Ground slab", "Flat roof", "Outer walls" }) Assert.Contains(name, all);
            });
        }

        [Fact]
        public void WordExport_AHeadingHasItsFontsHeight()
        {
            ExportedToWord((v, body) =>
            {
                // a run's size in half points; named fonts are written at 0.96 of their height (f40AB: 0.384 cm)
                Func<string, string> size = text => ((W.Run)body.Descendants<W.Text>().First(t => t.Text == text).Parent).RunProperties.FontSize.Val;
                // Points = cm / 2.54 × 72, and sizes are in half points: 0.40 × 0.96 = 0.384 cm,
                // which is 10.885 pt, 21.77 half points, rounded to 22. For 0.30 cm: 0.288 cm,
                // 16.33 half points, rounded to 16.
                Assert.Equal(Math.Round(2 * 0.40 * 0.96 / 2.54 * 72).ToString(), size("BUILDING INFORMATION"));
                Assert.Equal(Math.Round(2 * 0.30 * 0.96 / 2.54 * 72).ToString(), size("Category:"));
            });
        }

        [Fact]
        public void Graphs_OfACalculatedCase_DrawItsCurves_PageByPage()
        {
            InScope(3, () =>
            {
                d_Variant v = CalculatedCase();
                Form_GraphResults graphs = OpenTab<Form_GraphResults>(v.TN, "Report: Data & Results", "Graphs");
                Output_Component oc = Find<Output_Component>(graphs).Single();
                ToolStripComboBox pages = Items(graphs).OfType<ToolStripComboBox>().First(c => c.Name == "toolStripComboBox_Page");
                // One combo item for each graph page.
                Assert.Equal(v.Graph.ListPage.Count, pages.Items.Count);
                // The first and the last page.
                foreach (int page in new[] { 0, pages.Items.Count - 1 })
                {
                    pages.SelectedIndex = page;
                    oc.Refresh();
                    Output_Diagram[] diagrams = oc.OutputPredefined.listPages.Cast<TOutputPage>().SelectMany(p => p.listDraw.OfType<Output_Diagram>()).ToArray();
                    // One drawn diagram for each diagram of the page.
                    Assert.Equal(((d_Page)pages.SelectedItem).ListDiagram.Count, diagrams.Length);
                    CurveDiagram[] curves = diagrams.SelectMany(d => d.ListCurves.Cast<CurveDiagram>()).ToArray();
                    Assert.NotEmpty(curves);
                    Assert.All(curves, c => Assert.NotEmpty(c.y));
                    // the inner climate over time: a value a step of the two days, the stand-in engine's zeros
                    if (page == 0) Assert.All(curves, c => Assert.Equal(Enumerable.Repeat(0.0, v.Graph.CountStepsCalc.Val + 1), c.y));
                }
            });
        }

        [Fact]
        public void Graphs_TheFrequencyPage_DrawsItsHistogram_AndThePagesAroundItPaint()
        {
            InScope(3, () =>
            {
                d_Variant v = CalculatedCase();
                Form_GraphResults graphs = OpenTab<Form_GraphResults>(v.TN, "Report: Data & Results", "Graphs");
                Output_Component oc = Find<Output_Component>(graphs).Single();
                ToolStripComboBox pages = Items(graphs).OfType<ToolStripComboBox>().First(c => c.Name == "toolStripComboBox_Page");
                // The frequency page is visited, then the next page, then the frequency page
                // again, then the previous page. Each page must paint after its neighbour.
                int frequency = pages.Items.Cast<d_Page>().ToList().FindIndex(p => p.Name.s.EndsWith("(frequency)"));
                foreach (int page in new[] { frequency, frequency + 1, frequency, frequency - 1 })
                {
                    pages.SelectedIndex = page;
                    oc.Refresh();
                    Output_Diagram[] diagrams = oc.OutputPredefined.listPages.Cast<TOutputPage>().SelectMany(p => p.listDraw.OfType<Output_Diagram>()).ToArray();
                    Assert.Equal(((d_Page)pages.SelectedItem).ListDiagram.Count, diagrams.Length);
                    // the stand-in engine's zeros all fall in one class around 0: 100 %
                    if (page == frequency)
                        Assert.All(diagrams, d => Assert.Equal(new[] { 0.0, 100.0 }, d.ListCurves.Cast<CurveDiagram>().Single().y));
                }
            });
        }

        [Fact]
        public void Graphs_AFrequencyDiagramWithoutACurve_LeavesItsPageToPaint()
        {
            InScope(3, () =>
            {
                d_Variant v = CalculatedCase();
                Form_GraphResults graphs = OpenTab<Form_GraphResults>(v.TN, "Report: Data & Results", "Graphs");
                Output_Component oc = Find<Output_Component>(graphs).Single();
                ToolStripComboBox pages = Items(graphs).OfType<ToolStripComboBox>().First(c => c.Name == "toolStripComboBox_Page");
                d_Page frequency = pages.Items.Cast<d_Page>().First(p => p.Name.s.EndsWith("(frequency)"));
                // a histogram as the zone adds it, for no curve (index -1): its axes are to be set, it has no draw
                d_Diagram dia = frequency.AddDiagram(v.Graph.makeDiagram("Frequency", 20, UNITid.Relative_humidity,
                    UNITid.Relative_humidity, "Frequency", "Relative humidity", 2, 0, -1));
                // The new diagram gets a histogram draw for curve index -1, marked as a frequency
                // diagram.
                dia.AddCurvedrawHistogramm("none", System.Drawing.Color.Blue, System.Drawing.Color.Aqua, -1);
                dia.HistogramFrequency_.Val = true;
                pages.SelectedItem = frequency;
                oc.Refresh();
                Output_Diagram[] diagrams = oc.OutputPredefined.listPages.Cast<TOutputPage>().SelectMany(p => p.listDraw.OfType<Output_Diagram>()).ToArray();
                // the page's histograms, the diagram without a draw left out
                Assert.Equal(frequency.ListDiagram.Count - 1, diagrams.Length);
                Assert.All(diagrams, d => Assert.Equal(new[] { 0.0, 100.0 }, d.ListCurves.Cast<CurveDiagram>().Single().y));
            });
        }

        [Fact]
        public void Graphs_ADiagramAveragedOverADay_DrawsItsCurvesAveraged()
        {
            InScope(3, () =>
            {
                d_Variant v = CalculatedCase();
                Form_GraphResults graphs = OpenTab<Form_GraphResults>(v.TN, "Report: Data & Results", "Graphs");
                Output_Component oc = Find<Output_Component>(graphs).Single();
                // The dialog edits a private copy of the diagram. Setting its averaging to 24 and
                // clicking OK applies it.
                Answering(() => Items(graphs).First(i => i.Name == "toolStripButton_EditDiagram").PerformClick(),
                    ("Form_Edit_NameAndData", e =>
                    {
                        Field<d_Diagram>(e, "dDiagramCopy").Average.setValue_SI(24);
                        Click(e, "OK");
                    }));
                oc.Refresh();
                CurveDiagram[] curves = oc.OutputPredefined.listPages.Cast<TOutputPage>().SelectMany(p => p.listDraw.OfType<Output_Diagram>())
                    .First().ListCurves.Cast<CurveDiagram>().ToArray();
                // One curve for each curve draw of the first diagram on the first page.
                Assert.Equal(((d_Diagram)v.Graph.ListPage.Cast<d_Page>().First().ListDiagram[0]).ListCurveDraw.Count, curves.Length);
                // the stand-in engine's zeros stay zeros, a value a step of the two days
                Assert.All(curves, c => Assert.Equal(Enumerable.Repeat(0.0, v.Graph.CountStepsCalc.Val + 1), c.y));
            });
        }

        [Fact]
        public void Film_OfACalculatedComponent_StepsThroughItsFrames_AndTheExtendedAnimationStartsThePlayerWithTheFilmFile()
        {
            InScope(3, () =>
            {
                d_Variant v = CalculatedCase();
                d_Component walls = v.Building.ListComponent.Cast<d_Component>().Single(c => c.Name.s == "Outer walls");
                // The tab texts are matched exactly, including their case.
                Form_FilmViewer_ChoosingBase film = OpenTab<Form_FilmViewer_ChoosingBase>(walls.TN, "Report: data & results", "Film");
                Form_FilmViewer_Component viewer = Find<Form_FilmViewer_Component>(film).Single();
                RS_Film.Film_Date_Progress progress = Find<RS_Film.Film_Date_Progress>(viewer).Single();
                int steps = walls.Results.Graph.CountStepsCalc.Val;
                ToolStripItem forward = Items(film).First(b => b.Name == "toolStripButton_Forth1Step");
                ToolStripItem toEnd = Items(film).First(b => b.Name == "toolStripButton_ToEnd");

                for (int step = 1; step <= 2; step++)
                {
                    forward.PerformClick();
                    // Playback advances asynchronously. The loop waits up to 20 × 10 ms for the
                    // step index to reach the step.
                    for (int k = 0; k < 20 && Field<int>(film, "indexStep") < step; k++) { System.Threading.Thread.Sleep(10); Application.DoEvents(); }
                    Assert.Equal(step, Field<int>(film, "indexStep"));
                    // the frame of the step shows its progress through the run
                    Assert.Equal(step * 100.0 / steps, Field<double>(progress, "ProgressPercent"), 9);
                }
                // to the end: the playback stops there, the last frame is the run's end
                toEnd.PerformClick();
                // Waits up to 50 × 10 ms for the forward button to be disabled at the end.
                for (int k = 0; k < 50 && forward.Enabled; k++) { System.Threading.Thread.Sleep(10); Application.DoEvents(); }
                Assert.False(forward.Enabled);
                Assert.Equal(100, Field<double>(progress, "ProgressPercent"), 9);

                // the film file for the animation program, which is started with it: the player (its stand-in) is found
                // by its command line (mono, the player, the film file; the page's backslashes read as slashes) and
                // ended. StartupPath is the test host's folder here: the player is put there for the click.
                string fid = Path.Combine(Application.StartupPath, "WUFIplusFEX_1.fid");
                string[] command = { Path.Combine(Application.StartupPath, "Animation1D.exe"), fid };
                // The player is copied only if it is not already there, so cleanup deletes only
                // what this test placed.
                bool copied = !File.Exists(command[0]);
                if (copied) File.Copy(Path.Combine(ProgramStart.Dir, "Animation1D.exe"), command[0]);
                // /proc/<pid>/cmdline holds the arguments separated by NUL characters. A process
                // that exits meanwhile makes the read fail, which gives an empty array.
                Func<string, string[]> commandLine = d => { try { return File.ReadAllText(d + "/cmdline").Replace('\\', '/').Split('\0'); } catch (IOException) { return new string[0]; } };
                string player = null;
                try
                {
                    Items(film).First(b => b.Name == "toolStripButton_ExportFilm").PerformClick();
                    // Polls for up to 100 × 50 ms. Skip(1) drops the interpreter, so the next two
                    // arguments must be the player and the film file.
                    for (int k = 0; k < 100 && player == null; k++, System.Threading.Thread.Sleep(50))
                        player = Directory.GetDirectories("/proc").FirstOrDefault(d => commandLine(d).Skip(1).Take(2).SequenceEqual(command));
                    Assert.NotNull(player);
                    string[] records = File.ReadAllLines(fid);
                    Assert.Contains(records, r => r.Contains("Outer walls"));
                    Assert.Contains(records, r => r.StartsWith("Layer 0 Mineral wool"));
                    // One "Write 1" record for each stored step plus the start.
                    Assert.Equal(walls.Results.Graph.CountStepsCalc.Val + 1, records.Count(r => r == "Write 1"));
                }
                finally
                {
                    if (player != null)
                        using (var p = System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(player)))) { p.Kill(); p.WaitForExit(); }
                    if (copied) File.Delete(command[0]);
                    File.Delete(fid);
                }
            });
        }
    }
}
