/*
 * Drives the running main window the way a user enters a model: Start picks the calculation scope
 * in the toolbar and makes a new project, Select picks a node in the project tree, and the page
 * that opens in the right panel (SC_ProgData.ActForm) is searched for controls and edited through
 * private fields and protected Control methods called by reflection. Tests then check the data
 * objects and often save and reload the project. Modal dialogs are handed to callbacks by
 * WithDialogs's timer and message boxes are answered by ProgramStart.AnsweringMessageBoxes. The
 * main window and the program data are static and shared by all tests, so each test instance
 * records the scope when it is built and restores it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using Xunit;

namespace Building_3D.Tests
{
    /// <summary>
    /// Entering the model through the project tree: each node opens its dialog in the main window's
    /// right panel with the object's values, an edit there changes the object and is in the saved project.
    /// </summary>
    public class ModelThroughTreeTests : IDisposable
    {
        /// <summary>
        /// Scope numbers as they are matched in ChooseScope against the first element of each combo
        /// box item's object array.
        /// </summary>
        internal const int Hygro = 3, PH = 4, DIN = 5;
        /// <summary>
        /// Reaches the forms' private controls and handlers as well as static members.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Read anew on each use from ProgramStart; it is null before the main window exists, which
        /// scopeBefore checks.
        /// </summary>
        internal static Form_MainWindow W => ProgramStart.MainWindow();
        /// <summary>
        /// The active variant; tests read it again after a reload or a case switch, which make
        /// another variant the active one.
        /// </summary>
        internal static d_Variant Case => SC_ProgData.VariantAct;

        /// <summary>
        /// Walks up the base types because GetField does not find private fields declared in a base
        /// class; a Type as o reads a static field. Returns null when no field has the name.
        /// </summary>
        internal static object Field(object o, string name)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(name, Any) is FieldInfo f) return f.GetValue(o is Type ? null : o);
            return null;
        }
        /// <summary>
        /// Takes the first method with the name and the number of arguments, without comparing
        /// parameter types; a Type as o calls a static method, e.g. Call(W,
        /// "Form_MainWindow_Shown", W, EventArgs.Empty).
        /// </summary>
        internal static object Call(object o, string name, params object[] args) =>
            (o as Type ?? o.GetType()).GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length)
                .Invoke(o is Type ? null : o, args);

        /// <summary>
        /// Read when xUnit builds the test instance, before the test runs, so Dispose can restore
        /// the scope the test changed.
        /// </summary>
        readonly int scopeBefore = W == null ? 0 : SC_ProgData.Options.CalculationScope.Val;
        public void Dispose() => ChooseScope(scopeBefore);

        /// <summary>The scope chosen in the toolbar's combo box.</summary>
        internal static void ChooseScope(int scope)
        {
            var combo = (ToolStripComboBox)Field(W, "toolStripComboBox_CalcScope");
            // Single throws unless exactly one item carries the scope; setting SelectedItem runs
            // the combo's change handler.
            combo.SelectedItem = combo.Items.Cast<ListData>().Single(l => (int)((object[])l.o)[0] == scope);
            // Lets the handlers queued by the change run before the caller checks the tree or the
            // data.
            Application.DoEvents();
        }

        /// <summary>The scope chosen in the toolbar's combo box, then a new project (toolbar New).</summary>
        internal static void Start(int scope)
        {
            // DataChanged is cleared after each step, so a test's later check of SC_D.DataChanged
            // sees only its own edits.
            SC_D.AcceptDataChange_ = true;                  // as once the main window is shown
            SC_D.DataChanged = false;
            ChooseScope(scope);
            SC_D.DataChanged = false;
            ((ToolStripButton)Field(W, "newToolStripButton")).PerformClick();
            Application.DoEvents();
            SC_D.DataChanged = false;
        }

        internal static void Select(TreeNode n)
        {
            // Setting the node raises the tree's selection event; DoEvents lets the page that it
            // opens be built and laid out.
            SC_ProgData.Linked_TreeView.SelectedNode = n;
            Application.DoEvents();
        }

        /// <summary>
        /// Depth-first: the control itself, then each child's whole subtree in order.
        /// </summary>
        internal static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        /// <summary>
        /// The first T found that way under in_, or under the page shown in the right panel when
        /// in_ is null.
        /// </summary>
        internal static T Page<T>(Control in_ = null) where T : Control => All(in_ ?? SC_ProgData.ActForm).OfType<T>().First();
        /// <summary>Selects the tab pages that hold c, as a user clicks on their tabs.</summary>
        internal static T OnTop<T>(T c) where T : Control
        {
            // Selects every enclosing tab page up to the top, so a control on a tab nested in
            // another tab is shown too.
            for (Control p = c; p != null; p = p.Parent)
                if (p is TabPage tp) ((TabControl)tp.Parent).SelectedTab = tp;
            Application.DoEvents();
            return c;
        }

        /// <summary>
        /// Brings the button's tab forward first: Button.PerformClick does nothing while the button
        /// cannot be selected, as on a hidden tab page.
        /// </summary>
        internal static void Click(Control page, string button) => ((Button)Field(OnTop(page), button)).PerformClick();

        static TreeNode Node(string text) => Nodes(SC_ProgData.Linked_TreeView.Nodes).First(n => n.Text.StartsWith(text));
        /// <summary>
        /// Flattens the tree depth-first, each node before its children, so a test can ask whether
        /// a node is anywhere in it.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection c) => c.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        static void CallControl(Control c, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });

        /// <summary>The texts the table paints, row by row.</summary>
        internal static List<string> Shown(EditTable et)
        {
            var shown = new List<string>();
            EditTable.AfterPaintCell h = (i, oData, o, s, ro, nt, tc, g) => shown.Add(s);
            et.OnAfterPaintCell += h;
            // Math.Max keeps the bitmap at least 1 px, since Bitmap throws on a zero size and a
            // table not yet laid out can have one.
            using (var b = new Bitmap(Math.Max(1, et.Width), Math.Max(1, et.Height)))
            using (var g = Graphics.FromImage(b)) CallControl(et, "OnPaint", new PaintEventArgs(g, et.ClientRectangle));
            et.OnAfterPaintCell -= h;
            return shown;
        }

        /// <summary>Clicks the table's cell and types text into its editor.</summary>
        internal static void Edit(EditTable et, int row, int col, string text)
        {
            Shown(et);
            TableCell tc = et.Cells.Cast<TableCell>().Single(c => c.row == row && c.col == col);
            CallControl(et, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tc.rect.X + 3, tc.rect.Y + 3, 0));
            CallControl(et, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, tc.rect.X + 3, tc.rect.Y + 3, 0));
            if (text != null) et.Controls.OfType<LinkedTextBox>().Single().Text = text;
        }

        /// <summary>Saves the project to a new XML file as File > Save does and opens it again.</summary>
        internal static void SaveAndReload()
        {
            // Sets the program's file name, so later saves go to the temp folder; assertions show
            // SC_LS.ErText when saving or loading fails.
            SC_ProgData.fileName = Path.Combine(ProgramStart.TempDir(), "project.xml");
            Assert.True(SC_ProgData.SaveData(false, null), SC_LS.ErText);
            Assert.True(SC_ProgData.LoadData(null), SC_LS.ErText);
        }

        /// <summary>
        /// Runs action while each dialog window that opens (not the main window) is handed to onOpen once;
        /// returns the texts of the message boxes among them, which are answered with answer.
        /// </summary>
        internal static List<string> WithDialogs(Action<Form> onOpen, Action action, DialogResult answer = DialogResult.OK)
        {
            var handled = new HashSet<Form>();
            List<string> boxes = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A copy of OpenForms, because onOpen may close forms and change the collection
                // while it is read.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.Modal && f.GetType().Name != "MessageBoxForm" && handled.Add(f)) onOpen(f);
            };
            timer.Start();
            try { boxes = ProgramStart.AnsweringMessageBoxes(answer, action); }
            finally { timer.Stop(); timer.Dispose(); }
            return boxes;
        }

        /// <summary>
        /// Runs action while the file dialog that opens is given path and confirmed; a dialog that does not take it fails
        /// the test once action is over.
        /// </summary>
        internal static List<string> AnsweringFileDialog(string path, Action action)
        {
            TimeoutException unanswered = null;
            List<string> boxes = WithDialogs(f =>
            {
                // A form whose owner field is a FileDialog is the window that dialog shows; other
                // dialogs are left alone.
                if (Field(f, "owner") is FileDialog)
                    try { ProgramStart.AnswerFileDialog(f, path); } catch (TimeoutException ex) { unanswered = ex; }
            }, action);
            if (unanswered != null) throw unanswered;
            return boxes;
        }

        [Fact]
        public void ProjectData_NodeShowsTheProjectsData_EditIsInTheSavedProject()
        {
            Start(Hygro);
            d_ProjectData pd = SC_ProgData.d.dProjectData;
            pd.Building_Name.s = "Villa";
            Select(pd.TN);
            EditTable et = Page<EditTable>(Page<Form_ProjectData_Data>());
            Assert.Contains("Villa", Shown(et));

            // Row 9, column 2 is the value cell of the building name.
            Edit(et, 9, 2, "House by the lake");
            Assert.Equal("House by the lake", pd.Building_Name.s);
            Assert.True(SC_D.DataChanged);

            SaveAndReload();
            Assert.Equal("House by the lake", SC_ProgData.d.dProjectData.Building_Name.s);
        }
            [Fact]
        public void ProjectImage_LoadedFromAFileOrTakenFromThe3DView_AndShown()
        {
            Start(Hygro);
            string bmp = TempFile("house.bmp");
            using (var b = new Bitmap(40, 30)) { b.SetPixel(1, 1, Color.Red); b.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp); }
            Select(SC_ProgData.d.dProjectData.TN);
            var page = Page<Form_ProjectData_Image>();

            // button1 opens a file dialog, answered with the bitmap just written.
            AnsweringFileDialog(bmp, () => Click(page, "button1"));

            Image im = SC_ProgData.d.dProjectData.Image_Project.image;
            Assert.Equal(new Size(40, 30), im.Size);
            Assert.Same(im, ((PictureBox)Field(page, "pictureBox1")).Image);
            Assert.True(SC_D.DataChanged);

            // the 3D view's picture, with "Background white" ticked and then not
            var white = (CheckBox)Field(page, "linkedCheckBox_BackgroundWhite");
            Assert.True(white.Checked);
            Click(page, "button_getActualImage");
            // With "Background white" ticked, the corner pixel of the taken picture is white;
            // unticked it is the 3D view's background colour.
            Assert.Equal(Color.White.ToArgb(), ((Bitmap)SC_ProgData.d.dProjectData.Image_Project.image).GetPixel(0, 0).ToArgb());
            white.Checked = false;
            Click(page, "button_getActualImage");
            Assert.Equal(SC_ProgData.formOGL.OGL.ColorBackGround.ToArgb(), ((Bitmap)SC_ProgData.d.dProjectData.Image_Project.image).GetPixel(0, 0).ToArgb());
        }
            /// <summary>
            /// Paints first, as Edit does, so the tool strip is laid out before its button is
            /// clicked.
            /// </summary>
            internal static void Press(EditTable et, string button)
        {
            Shown(et);
            et.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();
        }

        static void ClickRow(EditTable et, int row, bool twice = false)
        {
            Shown(et);
            // The first laid-out cell of the row; twice raises the click count to 2 and adds a
            // double click, which in the cases table makes that case the active one.
            TableCell tc = et.Cells.Cast<TableCell>().First(c => c.row == row);
            var e = new MouseEventArgs(MouseButtons.Left, twice ? 2 : 1, tc.rect.X + 3, tc.rect.Y + 3, 0);
            CallControl(et, "OnMouseDown", e);
            CallControl(et, "OnMouseUp", e);
            if (twice) CallControl(et, "OnMouseDoubleClick", e);
        }

        /// <summary>
        /// The project node's children, e.g. "Case 1: Base".
        /// </summary>
        static string[] CaseNodes() => SC_ProgData.d.TN.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        [Fact]
        public void Cases_RenamedCopiedSwitchedAndDeletedInTheCasesTable()
        {
            Start(Hygro);
            Select(SC_ProgData.d.TN);
            EditTable et = Page<EditTable>(Page<Form_Cases>());
            // A new project has one case, numbered 1, with an empty name.
            Assert.Equal(new[] { "1", "" }, Shown(et));

            Edit(et, 1, 2, "Base");
            Assert.Equal("Base", Case.Name.s);
            Assert.Equal(new[] { "Case 1: Base" }, CaseNodes());

            ClickRow(et, 1);
            Press(et, "bCopy");
            // Copy then Insert adds a second case with the copied name.
            Press(et, "bInsert");
            Assert.Equal(new[] { "Case 1: Base", "Case 2: Base" }, CaseNodes());
            var second = (d_Variant)SC_ProgData.d.ListVariant[1];
            Assert.NotSame(Case, second);

            ClickRow(et, 2, twice: true);
            Assert.Same(second, Case);
            Assert.Same(second.TN, SC_ProgData.Linked_TreeView.SelectedNode);
            Assert.IsType<Form_Variant>(SC_ProgData.ActForm);

            Select(SC_ProgData.d.TN);
            et = Page<EditTable>(Page<Form_Cases>());
            ClickRow(et, 1);
            // After case 1 is deleted the copy is first in the list and its node is numbered 1.
            Press(et, "bDelete");
            Assert.Equal(new[] { "Case 1: Base" }, CaseNodes());
            Assert.Same(second, SC_ProgData.d.ListVariant[0]);

            SaveAndReload();
            Assert.Equal(new[] { "Case 1: Base" }, CaseNodes());
        }
            [Fact]
        public void Cases_ToolbarCopiesAndDeletesTheSelectedCase_InputMenuNavigatesItsNodes()
        {
            Start(Hygro);
            Case.Name.s = "Base";
            Select(Case.TN);
            var newCopy = (ToolStripButton)Field(W, "toolStripButton_NewCopy");
            var delete = (ToolStripButton)Field(W, "toolStripButton_Delete");
            Assert.True(newCopy.Visible && delete.Visible);

            newCopy.PerformClick();
            Assert.Equal(new[] { "Case 1: Base", "Case 2: Base" }, CaseNodes());
            var copy = (d_Variant)SC_ProgData.d.ListVariant[1];
            Assert.Same(copy.TN, SC_ProgData.Linked_TreeView.SelectedNode);
            Assert.Same(copy, Case);

            var input = (ToolStripMenuItem)Field(W, "dataCase1ToolStripMenuItem");
            input.ShowDropDown();
            var climate = input.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == copy.Climate.TN.Text);
            // A mouse-up on the drop-down item acts as the user's click on it.
            Call(climate, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Application.DoEvents();
            Assert.Same(copy.Climate.TN, SC_ProgData.Linked_TreeView.SelectedNode);
            Assert.IsType<Form_Climate>(SC_ProgData.ActForm);

            var first = (d_Variant)SC_ProgData.d.ListVariant[0];
            // Selecting a node that belongs to another case makes that case the active one.
            Select(first.Building.TN);
            Assert.Same(first, Case);

            Select(copy.TN);
            delete.PerformClick();
            Assert.Equal(new[] { "Case 1: Base" }, CaseNodes());
            Assert.Equal(1, SC_ProgData.d.ListVariant.Count);
            Assert.NotSame(copy, Case);
            Assert.True(SC_D.DataChanged);
        }
            /// <summary>
            /// Reads the program's private static error list through its Type and gives each entry
            /// as text.
            /// </summary>
            static List<string> Errors() => ((IEnumerable<object>)((System.Collections.IEnumerable)Field(typeof(SC_ProgData), "errorList")).Cast<object>()).Select(o => o.ToString()).ToList();

        [Fact]
        public void Scope_TreeAndChecksFollowTheChosenScope()
        {
            Start(Hygro);
            Assert.Contains(SC_ProgData.d.FilesData.TN, SC_ProgData.d.dProjectData.TN.Nodes.Cast<TreeNode>());
            Assert.Equal("Simulated zones", Case.Building.TN.Nodes[0].Text);
            List<string> hygro = Errors();
            // A new hygrothermal project reports exactly this one error; the PH scope reports
            // others, and DIN the same as hygrothermal again.
            Assert.Equal(new[] { "No components and 3D-objects defined." }, hygro);

            ChooseScope(PH);
            Assert.Equal(PH, SC_ProgData.d.CalculationScope.Val);
            Assert.DoesNotContain(SC_ProgData.d.FilesData.TN, SC_ProgData.d.dProjectData.TN.Nodes.Cast<TreeNode>());
            Assert.StartsWith("PH case", Case.Building.TN.Nodes[0].Text);
            Assert.NotEqual(hygro, Errors());

            ChooseScope(DIN);
            Assert.Equal(DIN, SC_ProgData.d.CalculationScope.Val);
            Assert.Contains(SC_ProgData.d.FilesData.TN, SC_ProgData.d.dProjectData.TN.Nodes.Cast<TreeNode>());
            Assert.Equal("Zone/Room 1", Case.Building.TN.Nodes[0].Nodes[0].Text);
            Assert.Equal(hygro, Errors());
        }
            internal static string TempFile(string name, params string[] lines)
        {
            // The file is written anew on each call; with no lines it is empty.
            string fn = Path.Combine(ProgramStart.TempDir(), name);
            File.WriteAllLines(fn, lines);
            return fn;
        }

        [Fact]
        public void Climate_HygrothermalScopeTakesAWeatherFileOrADatabaseClimate()
        {
            Start(Hygro);
            d_Climate c = Case.Climate;
            Select(c.TN);
            var gen = Page<Form_ClimateGenerall_WUFIplus>();
            RadioButton[] choice = All(gen).OfType<RadioButton>().ToArray();
            OnTop(gen);
            // The second radio button sets selection 2, the user's weather file.
            choice[1].Checked = true;
            Assert.Equal(2, c.SelectionWUFI.Val);

            string wac = TempFile("Lakeside.wac", "weather data");
            AnsweringFileDialog(wac, () => Click(gen, "button1"));
            Assert.Equal(wac, c.FileName_UserWUFI.s);
            Assert.True(SC_D.DataChanged);
            SaveAndReload();
            Assert.Equal(wac, Case.Climate.FileName_UserWUFI.s);
            Assert.Equal(2, Case.Climate.SelectionWUFI.Val);

            c = Case.Climate;
            Select(c.TN);
            gen = Page<Form_ClimateGenerall_WUFIplus>();
            OnTop(gen);
            All(gen).OfType<RadioButton>().First().Checked = true;
            // the database window hides once a climate is taken and stays for the next choice
            List<string> boxes = WithDialogs(f => { }, () =>
            {
                Click(gen, "button1");
                // The database window is fourth in the program's list; it loads in the background
                // while its "starting" field is true.
                var db = SC_ProgData.listFormDBU[3];
                // Waits at most 500 × 20 ms, about 10 s, for loading to end, pumping messages so
                // it can go on.
                for (int i = 0; i < 500 && (bool)Field(db, "starting"); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Call(db, "button_Apply_Click", null, EventArgs.Empty);     // the window hides as it loses the focus
            });
            // The window only hides after the choice, so the test closes it.
            SC_ProgData.listFormDBU[3].Close();
            Assert.StartsWith("Holzkirchen", c.WUFI_DB.Name.s);
            Assert.Equal(47.88, c.WUFI_DB.Latitude.Val, 6);
            // no weather file of the location is chosen (or installed): the program says so
            Assert.Contains(boxes, b => b.Contains("is not available"));
        }
            /// <summary>Chooses the entry numbered nr in the combo box that edits the table's cell.</summary>
        internal static void EditChoice(EditTable et, int row, int col, int nr)
        {
            Edit(et, row, col, null);
            var cb = et.Controls.OfType<LinkedComboBox>().Single();
            // Chooses by the item's Nr, not by its position; a missing Nr gives FindIndex -1,
            // which clears the choice.
            cb.SelectedIndex = cb.Items.Cast<ListData>().ToList().FindIndex(l => l.Nr == nr);
        }

        [Fact]
        public void Climate_OptionalClimateAddedNamedAndOfAnotherKind()
        {
            Start(Hygro);
            d_Climate c = Case.Climate;
            Select(c.TN);
            var opt = OnTop(Page<Form_ClimateOptional_WUFIplus>());
            EditTable et = Page<EditTable>(opt);
            Press(et, "bNew");
            var oc = (d_Climate_Optional)c.ListClimateOptional.Cast<object>().Single();
            Assert.True(Page<Form_ClimateOptional_SineCurve>(opt).Visible);

            Edit(et, 1, 3, "Cellar");
            Assert.Equal("Cellar", oc.Name.s);
            // Kind 3 is the climate derived by EN 13788.
            EditChoice(et, 1, 2, 3);
            Assert.Equal(3, oc.Kind.Val);
            // EN 13788 is derived from the case's weather data, which is not chosen yet
            Assert.Equal("File not defined.", ((Label)Field(opt, "label_Info")).Text);

            SaveAndReload();
            oc = (d_Climate_Optional)Case.Climate.ListClimateOptional[0];
            Assert.Equal(new object[] { "Cellar", 3 }, new object[] { oc.Name.s, oc.Kind.Val });
        }
            /// <summary>
            /// Chooses by Nr as EditChoice does, on a combo box that is not in a table.
            /// </summary>
            static void Choose(ComboBox cb, int nr) => cb.SelectedIndex = cb.Items.Cast<ListData>().ToList().FindIndex(l => l.Nr == nr);

        [Fact]
        public void Climate_PassiveHouseMonthlyValuesImportedFromAFileAndEdited_FactorsChosen()
        {
            Start(PH);
            d_Climate c = Case.Climate;
            Select(c.TN);
            var gen = Page<Form_ClimateGenerall_PH>();
            Choose((ComboBox)Field(gen, "linkedComboBox_StReg"), 3);
            // Nine rows of 16 values, row r holding r × 100 + m in column m, so the first row
            // starts 0;1 and the last ends with 815.
            string[] rows = Enumerable.Range(0, 9).Select(r => string.Join(";", Enumerable.Range(0, 16).Select(m => (r * 100 + m).ToString()))).ToArray();
            // The first line is a title before the data rows; the file name without its extension
            // becomes the climate's name, "Alpine site".
            string file = TempFile("Alpine site.txt", new[] { "monthly climate" }.Concat(rows).ToArray());

            AnsweringFileDialog(file, () => Click(gen, "button_Browse"));
            dPH_Climate ph = c.PH_Climate;
            Assert.Equal(new[] { 0.0, 1.0, 815.0 }, new[] { ph.TRM[0, 0].Val, ph.TRM[0, 1].Val, ph.TRM[8, 15].Val });
            Assert.Equal("Alpine site", ph.Name.s);
            Assert.Equal("Alpine site", ((TextBox)Field(gen, "linkedTextBox_Name")).Text);

            EditTable months = Page<EditTable>(OnTop(Page<FormPH_ClimateMonthVals>()));
            Assert.Contains("101", Shown(months));
            // Row 2, column 3 of the months table is TRM[0, 1], the value 1 read from the file.
            Edit(months, 2, 3, "2.5");
            Assert.Equal(2.5, ph.TRM[0, 1].Val);

            var factors = OnTop(Page<FormPH_PECO2Factor>());
            var choice = (ComboBox)Field(factors, "linkedComboBox1");
            // Any factor set other than the current one, so the choice is sure to change the
            // value.
            int other = choice.Items.Cast<ListData>().First(l => l.Nr != Case.PH_Variant.SelectionPECO2Factor.Val).Nr;
            Choose(choice, other);
            Assert.Equal(other, Case.PH_Variant.SelectionPECO2Factor.Val);

            SaveAndReload();
            ph = Case.Climate.PH_Climate;
            Assert.Equal(new[] { 3.0, 2.5, 815.0 }, new[] { ph.Selection.Val, ph.TRM[0, 1].Val, ph.TRM[8, 15].Val });
            Assert.Equal(other, Case.PH_Variant.SelectionPECO2Factor.Val);
        }
        // The PH climate's target data: "User defined" asks for the requirement values, "Calculated" for the degree-days.
        [Fact]
        public void Climate_PassiveHouseTargetData_UserDefinedAsksForTheRequirements_CalculatedForTheDegreeDays()
        {
            Start(PH);
            Select(Case.Climate.TN);
            var target = (ComboBox)Field(Page<Form_ClimateGenerall_PH>(), "linkedComboBox_TargetData");
            // Each target-data choice must ask in the error list for its own values and not for
            // those of the other choice.
            foreach (var (choice, asked, notAsked) in new[] { ("User defined", "Annual heating demand", "Heating degree-days"),
                ("Calculated", "Heating degree-days", "Annual heating demand") })
            {
                target.SelectedIndex = target.Items.Cast<ListData>().ToList().FindIndex(l => l.Name == choice);
                Application.DoEvents();
                string errors = string.Join("\n", SC_ProgData.errorList.Cast<string>());
                Assert.Contains(asked, errors);
                Assert.DoesNotContain(notAsked, errors);
            }
        }
            internal static void PressOK(Form f) => ((Button)Field(f, "button_OK")).PerformClick();

        [Fact]
        public void Building_WizardOfTheBuildingDialogMakesTheBuilding_OrientationChanged()
        {
            Start(Hygro);
            d_Building b = Case.Building;
            Select(b.TN);
            var general = Page<Form_BuildingGeneral>();
            var boxes = WithDialogs(f =>
            {
                EditTable dims = (EditTable)Field(f, "editTable1");
                Edit(dims, 1, 2, "500");                          // d1 beyond its 200 m
                Click(f, "button1");                              // refused with the program's message, the wizard stays
                Edit(dims, 1, 2, "15");
                Click(f, "button1");
            }, () => Click(general, "button_Generate"));
            Assert.Contains("d1", Assert.Single(boxes));
            Assert.Equal(15.0, b.GenerateBuilding.d1_1.Val);
            Assert.NotEmpty(b.ListComponent);
            Assert.Contains(b.ListZones.Cast<d_Zone>(), z => z.isHeatedZone());
            Assert.True(b.ListComponent.Cast<d_Component>().Count() > 5);

            general = Page<Form_BuildingGeneral>(SC_ProgData.ActForm);
            // Picks 5 when the facade faces 3 and 3 otherwise, so the dialog always changes the
            // orientation.
            int orientation = b.GenerateBuilding.OrientationMainFacade_.Val == 3 ? 5 : 3;
            WithDialogs(f =>
            {
                Choose((ComboBox)Field(Page<Form_ChangeOrientation_WUFIplus>(f), "linkedComboBox_OrientMainFacade"), orientation);
                PressOK(f);
            }, () => Click(general, "button_ChangeOrientation"));
            Assert.Equal(orientation, b.GenerateBuilding.OrientationMainFacade_.Val);
            Assert.True(SC_D.DataChanged);

            SaveAndReload();
            Assert.Equal(new object[] { 15.0, orientation, b.ListComponent.Count },
                new object[] { Case.Building.GenerateBuilding.d1_1.Val, Case.Building.GenerateBuilding.OrientationMainFacade_.Val, Case.Building.ListComponent.Count });
        }
        // The wizard's roof and bottom choices make the zones and boundaries their names say.
        [Fact]
        public void Building_WizardMakesTheRoofAndBottomItsChoicesName()
        {
            Start(Hygro);
            d_Building b = Case.Building;
            Select(b.TN);
            // Local helper choosing a combo item by its shown name.
            void Pick(ComboBox cb, string name) => cb.SelectedIndex = cb.Items.Cast<ListData>().ToList().FindIndex(l => l.Name == name);
            foreach (var (roof, bottom, zones, ground) in new[] { ("Flat roof", "Slab on grade", "Simulated zone", true),
                ("Pitched roof, unheated attic", "Unheated cellar", "Simulated zone, Unheated cellar, Unheated attic", true),
                ("Flat roof, ventilated space", "Adiabatic floor", "Simulated zone, Flat roof ventilated space", false) })
            {
                WithDialogs(f =>
                {
                    Pick((ComboBox)Field(f, "linkedComboBox2"), roof);
                    Pick((ComboBox)Field(f, "linkedComboBox3"), bottom);
                    Click(f, "button1");
                }, () => Click(Page<Form_BuildingGeneral>(SC_ProgData.ActForm), "button_Generate"), DialogResult.Yes);
                Assert.Equal(zones, string.Join(", ", b.ListZones.Cast<d_Zone>().Select(z => z.Name.s)));
                // A component whose zone on the other side is -2 lies on the ground; only the
                // adiabatic floor makes none.
                Assert.Equal(ground, b.ListComponent.Cast<d_Component>().Any(c => c.IdentNrZoneTo.Val == -2));
            }
        }

            /// <summary>
            /// The exported test room next to the program.
            /// </summary>
            static string Wps => Path.Combine(ProgramStart.Dir, "room.wps");

        /// <summary>
        /// Runs action while the SketchUp import's progress window runs (the import starts as it is shown) and is closed
        /// with its OK when it stays open to report rejected polygons.
        /// </summary>
        static List<string> Importing(Action action) => WithDialogs(f =>
        {
            // The progress window's button reads "OK" only when it stays open after the import; it
            // is pressed to close it then.
            if (f is Form_SKPimport_Progress && ((Button)Field(f, "button1")).Text == "OK") ((Button)Field(f, "button1")).PerformClick();
        }, action);

        static void AssertImportedRoom()
        {
            var cs = Case.Building.ListComponent.Cast<d_Component>().ToList();
            Assert.Equal(new[] { 1, 1, 3 }, cs.Select(c => c.Art.Val).ToArray());   // wall, floor, the wall's opening
            // The opening carries -1 as its import number, the wall and floor 1 and 2.
            Assert.Equal(new[] { 1, 2, -1 }, cs.Select(c => c.identNrImportSKP.Val).ToArray());
            Assert.Equal(-2, cs[1].IdentNrZoneTo.Val);                             // the floor is on the ground
            Assert.Equal(cs[0].IdentNrZone.Val, cs[2].IdentNrZone.Val);
            // the wall is 4 m x 3 m less its 1 m2 opening
            Assert.Equal(new[] { 11.0, 16.0, 1.0 }, cs.Select(c => Math.Round(c.ListPolygonNr.Polygon(0).Area, 6)).ToArray());
        }

        [Fact]
        public void SketchUpGeometry_ImportedFromTheBuildingDialog_FileOpen_AndTheCommandLine()
        {
            Start(Hygro);
            Select(Case.Building.TN);
            var general = Page<Form_BuildingGeneral>();
            Importing(() => AnsweringFileDialog(Wps, () => Click(general, "button2")));
            AssertImportedRoom();
            Assert.Contains(Case.Building.ListComponent.Cast<d_Component>().First().TN, Nodes(SC_ProgData.Linked_TreeView.Nodes));

            Start(Hygro);
            Importing(() => AnsweringFileDialog(Wps, () => ((ToolStripButton)Field(W, "openToolStripButton")).PerformClick()));
            AssertImportedRoom();

            Start(Hygro);
            var args = typeof(Form_MainWindow).GetField("args", Any);
            // The main window reads these arguments when it is shown, as if the program had been
            // started with them.
            args.SetValue(W, new[] { "SKP", Wps });
            try { Importing(() => Call(W, "Form_MainWindow_Shown", W, EventArgs.Empty)); }
            finally { args.SetValue(W, new string[0]); }
            AssertImportedRoom();
        }
            [Fact]
        public void Zones_HeatedAndAttachedZonesAddedAndNamed_AZoneWithComponentsIsNotDeleted()
        {
            Start(Hygro);
            d_Building b = Case.Building;
            var first = (d_Zone)b.ListZones[0];
            // Add returns the new component's index, which the indexer reads back.
            var wall = (d_Component)b.ListComponent[b.ListComponent.Add()];
            wall.IdentNrZone.Val = first.IdentNr.Val;

            Select(b.Zones_Node.TN);
            EditTable heated = (EditTable)Field(Page<Form_HeatedZones_>(), "editTable_Zones");
            Press(heated, "bNew");
            Edit(heated, 2, 2, "Kitchen");
            var kitchen = b.ListZones.Cast<d_Zone>().Single(z => z.Name.s == "Kitchen");
            Assert.True(kitchen.isHeatedZone());
            Assert.Contains(kitchen.TN, b.Zones_Node.TN.Nodes.Cast<TreeNode>());
            Assert.Contains("Kitchen", kitchen.TN.Text);

            // the first zone has a component: its deletion is refused with the program's message
            ClickRow(heated, 1);
            // The refusal is a message box, not a dialog, so it is answered directly.
            var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => Press(heated, "bDelete"));
            Assert.Contains(boxes, t => t.Contains("Zone can't be deleted"));
            Assert.Contains(first, b.ListZones.Cast<d_Zone>());

            Select(b.AttachedZones_Node.TN);
            EditTable attachedZones = (EditTable)Field(Page<Form_AttachedZones>(), "editTable_Zones");
            Press(attachedZones, "bNew");
            d_Zone attached = b.ListZones.Cast<d_Zone>().Single(z => z.isAttachedZone());
            Assert.Contains(attached.TN, b.AttachedZones_Node.TN.Nodes.Cast<TreeNode>());
            // its type chosen by name is the kind the zone's checks take (d_Zone.isCrowlSpace)
            Edit(attachedZones, 1, 3, null);
            var type = attachedZones.Controls.OfType<LinkedComboBox>().Single();
            type.SelectedIndex = type.Items.Cast<ListData>().ToList().FindIndex(l => l.Name == "Crawl space");
            Assert.True(attached.isCrowlSpace());

            SaveAndReload();
            // First zone and kitchen are heated, the attached zone is not.
            Assert.Equal(new[] { true, true, false }, Case.Building.ListZones.Cast<d_Zone>().Select(z => z.isHeatedZone()).ToArray());
            Assert.Equal("Kitchen", ((d_Zone)Case.Building.ListZones[1]).Name.s);
        }
        [Fact]
        public void Zones_TheViewsZonesDialog_DeletesANewEmptyZone_RefusesAZoneWithComponents()
        {
            Start(Hygro);
            d_Building b = Case.Building;
            var first = (d_Zone)b.ListZones[0];
            var wall = (d_Component)b.ListComponent[b.ListComponent.Add()];
            wall.IdentNrZone.Val = first.IdentNr.Val;                 // its outer side stays the outer air
            // count is the zone count before the dialog; left is set inside it.
            int count = b.ListZones.Count, left = -1;
            var boxes = WithDialogs(f =>
            {
                EditTable zones = (EditTable)Field(f, "editTable_Zones");
                Press(zones, "bNew");
                ClickRow(zones, 1);
                Press(zones, "bDelete");
                // The new zone is the last row, count + 1; deleting it leaves count zones, while
                // deleting row 1 gives the single refusal.
                ClickRow(zones, count + 1);
                Press(zones, "bDelete");
                left = ((List_Zones)Field(f, "lZ")).Count;
                PressOK(f);
            }, () => ((ToolStripDropDownButton)Field(SC_ProgData.formOGL, "toolStripDropDownButton_Zones")).PerformClick());
            Assert.Contains("Zone can't be deleted", Assert.Single(boxes));
            Assert.Equal((count, count), (left, b.ListZones.Count));
            Assert.Same(first, b.ListZones[0]);
        }
            [Fact]
        public void Zones_PassiveHouseCaseData_Foundation_ManualJ_Rooms_ThermalBridges()
        {
            Start(PH);
            var bp = (dBuildingPart_PH)Case.PH_Variant.ListBuildingTypePH[0];
            var zone = (d_Zone)Case.Building.ListZones[0];
            Select(Case.Building.Zones_Node.TN);
            Assert.NotEmpty(Shown((EditTable)Field(Page<FormPH_MainAdditionalData>(), "editTable_Parameters")).Where(t => t != ""));

            var slab = OnTop(Page<FormPH_BootomSlab>());
            Press((EditTable)Field(slab, "editTable_BottomSlabs"), "bNew");
            // A new project already holds one foundation interface; New adds the second.
            Assert.Equal(2, bp.ListFoundationInterface.Count);

            var manualJ = OnTop(Page<FormPH_Manual_J>());
            ((CheckBox)Field(manualJ, "linkedCheckBoxCalc")).Checked = true;
            Assert.True(bp.ManualJ.IncludeIntoCalc.Val);

            Select(zone.Ventilation_Node.TN);
            var rooms = OnTop(Page<FormPH_ZoneVentilation>());
            Click(rooms, "button1");                                  // the standard rooms
            int countRooms = zone.PH_Zone.ListRoom.Count;
            Assert.True(countRooms > 0);

            Select(zone.ThermalBridges_Node.TN);
            Press((EditTable)Field(Page<FormPH_ThermalBridges>(), "editTable_LinearTB"), "bNew");
            Assert.Equal(1, zone.PH_Zone.ListThermalBridges.Count);
            Assert.True(SC_D.DataChanged);

            SaveAndReload();
            bp = (dBuildingPart_PH)Case.PH_Variant.ListBuildingTypePH[0];
            zone = (d_Zone)Case.Building.ListZones[0];
            Assert.Equal(new object[] { 2, true, countRooms, 1 }, new object[] { bp.ListFoundationInterface.Count,
                bp.ManualJ.IncludeIntoCalc.Val, zone.PH_Zone.ListRoom.Count, zone.PH_Zone.ListThermalBridges.Count });
        }
        // A foundation interface of the type with given ground temperatures (5, which a project file can hold; the
        // type's choice offers 1 to 4) shows its two parameters, also when it is selected again after another one.
        [Fact]
        public void Foundation_GivenGroundTemperatures_ShowsItsTwoParametersOnce()
        {
            Start(PH);
            var bp = (dBuildingPart_PH)Case.PH_Variant.ListBuildingTypePH[0];
            // An interface with type 5 set directly, since the choice in the page offers only 1 to
            // 4.
            bp.ListFoundationInterface.Add();
            ((dPH_FoundationInterface)bp.ListFoundationInterface[0]).FloorSlabType.Val = 5;
            Select(Case.Building.Zones_Node.TN);
            var slab = OnTop(Page<FormPH_BootomSlab>());
            var interfaces = (EditTable)Field(slab, "editTable_BottomSlabs");
            Press(interfaces, "bNew");
            // Row 1 is selected again after New selected the added interface, the case the test
            // checks.
            ClickRow(interfaces, 1);
            var shown = Shown((EditTable)Field(slab, "editTable_PHParams")).Where(t => t != "").ToList();
            Assert.Equal(1, shown.Count(t => t.StartsWith("Phase shift months")));
            Assert.Equal(1, shown.Count(t => t.StartsWith("Harmonic fraction")));
            Assert.DoesNotContain(shown, t => t.StartsWith("Basement ventilation ACH"));
        }
        // The button of the PH zone page's net volume opens the calculator of the net volume: what is typed there gives
        // the value and stays in the saved project with it.
        [Fact]
        public void Zones_PassiveHouseNetVolumeCalculator_GivesTheValue_AndIsKeptInTheSavedProject()
        {
            Start(PH);
            var zone = (d_Zone)Case.Building.ListZones[0];
            Select(zone.TN);
            var geometry = (EditTable)Field(Page<FormPH_Zone>(), "editTableGeometry");
            Assert.Contains(SC_D.Name_Unit(zone.NetVolume), Shown(geometry));
            // Opens the value cell of the net volume, which shows the calculator button.
            Edit(geometry, 3, 3, null);                               // the net volume's value cell, then its button
            WithDialogs(f =>
            {
                Edit((EditTable)Field(f, "editTable1"), 1, 2, "10*25");
                PressOK(f);
            }, () => ((Button)Field(geometry, "button1")).PerformClick());
            // The calculator's expression 10*25 gives 250.
            Assert.Equal(250.0, zone.NetVolume.ActValue(), 6);

            SaveAndReload();
            zone = (d_Zone)Case.Building.ListZones[0];
            Assert.Equal(250.0, zone.NetVolume.ActValue(), 6);
            Assert.Equal("10*25", ((RS_Calculator.d_CalculatorData)zone.Calculator_NetVolume.listCD[0]).expression.s);
        }
        // The PH pages name their choices as the calculation takes their numbers: the non-residential occupancy type's
        // default (General tab, category chosen) is the office building, the standard rooms are extract air rooms with
        // their flows, the standard home devices with their reference quantities and preselected values, a country gives
        // its factors.
        [Fact]
        public void PassiveHouseChoices_NamedAsTheCalculationTakesThem()
        {
            Start(PH);
            Select(Case.Building.Zones_Node.TN);
            var general = (EditTable)Field(OnTop(Page<Form_HeatedZones_>()), "editTable_Parameters");
            EditChoice(general, 1, 2, (int)PH_BuildingType.nonResidential);
            Assert.Contains("Office/administrative building", Shown(general));

            var zone = (d_Zone)Case.Building.ListZones[0];
            Select(zone.Ventilation_Node.TN);
            var rooms = OnTop(Page<FormPH_ZoneVentilation>());
            Click(rooms, "button1");                                  // the standard rooms
            // Joined with "|", so "|Kitchen|1||0|60|" matches the consecutive cells of one room's
            // row.
            string shown = string.Join("|", Shown((EditTable)Field(rooms, "editTable_ListRoom")));
            Assert.Contains("|Kitchen|1||0|60|", shown);
            Assert.Contains("|Bathroom|1||0|40|", shown);

            Select(zone.Loads.TN);
            var loads = OnTop(Page<FormPH_ZoneLoads>());
            Click(loads, "button1");                                  // the standard home devices
            var devices = (EditTable)Field(loads, "editTable_ListHomeDevice");
            shown = string.Join("|", Shown(devices));
            Assert.Contains("Kitchen dishwasher|Occupants|", shown);
            Assert.Contains("Kitchen refrigerator|Units|1|", shown);
            Assert.Contains("PHIUS+ 2015 MELS|Bedrooms|", shown);
            ClickRow(devices, 1);                                     // the dishwasher's capacity from its preselection
            Assert.Contains("Dishwasher capacity, in place settings  [-]|12|", string.Join("|", Shown((EditTable)Field(loads, "editTableAddData"))));

            Select(Case.Climate.TN);
            var factors = OnTop(Page<FormPH_PECO2Factor>());
            var country = (ComboBox)Field(factors, "linkedComboBox1");
            foreach (var (name, electricity) in new[] { ("Germany", "2.4"), ("USA", "2.8") })       // PHIUS+ 2018
            {
                country.SelectedIndex = country.Items.Cast<ListData>().ToList().FindIndex(l => l.Name == name);
                Assert.Contains("Electricity Mix|" + electricity + "|", string.Join("|", Shown((EditTable)Field(factors, "editTable1"))));
            }
        }

            [Fact]
        public void Mistakes_AFileOfTheWrongKind_IsRefusedWithTheProgramsMessage_TheDataStayAsTheyWere()
        {
            Start(Hygro);
            Select(SC_ProgData.d.dProjectData.TN);
            var image = Page<Form_ProjectData_Image>();
            // A .bmp file holding text is refused with one message box and the image stays empty.
            var boxes = AnsweringFileDialog(TempFile("photo.bmp", "no picture"), () => Click(image, "button1"));
            Assert.Single(boxes);
            Assert.Null(SC_ProgData.d.dProjectData.Image_Project.image);

            Select(Case.Building.TN);
            SC_D.DataChanged = false;                                 // nothing to save first
            // the import window closes at once on a file that is no SketchUp export
            AnsweringFileDialog(TempFile("model.wps", "a text", "of", "no", "geometry", "at", "all"),
                () => Click(Page<Form_BuildingGeneral>(), "button2"));
            // The program's file name is now the rejected file, yet the building keeps no
            // component.
            Assert.EndsWith("model.wps", SC_ProgData.fileName);
            Assert.Empty(Case.Building.ListComponent);

            Start(PH);
            Select(Case.Climate.TN);
            var gen = Page<Form_ClimateGenerall_PH>();
            Choose((ComboBox)Field(gen, "linkedComboBox_StReg"), 3);
            // The monthly values as text before the import, compared after it to show a file
            // without monthly data changed none of them.
            string before = string.Join(";", Case.Climate.PH_Climate.TRM.Cast<String_NV>().Select(v => v.s));
            boxes = AnsweringFileDialog(TempFile("climate.txt", "January 1 2 3"), () => Click(gen, "button_Browse"));
            Assert.Contains(boxes, b => b.Contains("No monthly climate data found in file"));
            Assert.Equal(before, string.Join(";", Case.Climate.PH_Climate.TRM.Cast<String_NV>().Select(v => v.s)));
        }
    }
}
