/*
 * Drives the program's dialogs the way a user would, one xUnit test per area of the project tree.
 * Each test starts a new project and reaches objects through tree nodes. Selecting a node puts its
 * dialog in the main window's right panel, and private controls are then reached by field name
 * through reflection. Table cells are edited by painting the table and sending it mouse clicks.
 * Modal dialogs and message boxes are handled by Dialogs, whose timer runs inside their message
 * loops. Most tests end with SaveAndOpen, then read the reloaded objects to show that the edits
 * reached the model and its XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using Xunit;

namespace Building_3D.Tests
{
    /// <summary>
    /// The model entered through the project tree (components and what they are made of, zone conditions, loads,
    /// HVAC, 3D objects, files, calculation settings, assign data and comments): each node opens its dialog in the
    /// main window's right panel with the object's values, an edit there changes the object, and the program's checks
    /// answer a mistake with its message.
    /// </summary>
    public class TreeDialogsTests : IDisposable
    {
        // the scope the scope box shows, given back with a new project (NewProject sets it in the options only)
        readonly int scopeBefore = ProgramStart.MainWindow() == null ? 0 : SC_ProgData.Options.CalculationScope.Val;

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so each test
        /// starts from the scope captured when its instance was built. The forms left in the right
        /// panel are disposed, apart from the active one, and finalizers are run so the next test
        /// does not meet controls from this one.
        /// </summary>
        public void Dispose()
        {
            SC_ProgData.Options.CalculationScope.Val = scopeBefore;
            // The scope is stored in the options first, because New_Data takes it only as an
            // argument; NewProject uses the same order.
            SC_ProgData.New_Data(scopeBefore);
            foreach (Form f in SC_ProgData.parentControlForms.Controls.OfType<Form>().Where(f => f != SC_ProgData.ActForm).ToList()) f.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // ---- the program as a user drives it ----

        /// <summary>A new project of the scope, as the scope box and File > New make it.</summary>
        static void NewProject(int scope)
        {
            // Called for its effect of making sure the main window exists before any project data
            // is touched.
            ProgramStart.MainWindow();
            SC_ProgData.Options.CalculationScope.Val = scope;
            SC_ProgData.New_Data(scope);
        }

        /// <summary>
        /// Each path element matches the first node whose text starts with it, one tree level after
        /// another, so "Case 1" also matches "Case 10" if that node comes first. A missing element
        /// makes First throw, and an empty path returns null.
        /// </summary>
        static TreeNode Node(TreeNodeCollection nodes, params string[] path)
        {
            TreeNode n = null;
            foreach (string p in path)
            {
                // The search is by prefix because node texts can carry more than the object's
                // name; the tests check the name only with EndsWith.
                n = nodes.Cast<TreeNode>().First(x => x.Text.StartsWith(p));
                nodes = n.Nodes;
            }
            return n;
        }

        static TreeNode Node(params string[] path) => Node(SC_ProgData.Linked_TreeView.Nodes, path);

        /// <summary>Selects the node as a click in the tree does; returns the dialog it put in the right panel.</summary>
        static Form Select(TreeNode n)
        {
            // Clearing the selection first makes selecting the node that is already selected a
            // real change, so the tree still opens its dialog.
            SC_ProgData.Linked_TreeView.SelectedNode = null;
            SC_ProgData.Linked_TreeView.SelectedNode = n;
            // Lets queued messages run so the dialog is placed before ActForm is read.
            Application.DoEvents();
            return SC_ProgData.ActForm;
        }

        /// <summary>
        /// Lists the control itself and then every child control, depth first in Controls order.
        /// Page and the First calls that search it therefore take the first match in that order.
        /// </summary>
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));

        /// <summary>The page of type T in the dialog, its tab selected as a click on it does.</summary>
        static T Page<T>(Control f) where T : Form => Shows(All(f).OfType<T>().First());

        /// <summary>Selects the tabs the control lies on, as clicks on them do.</summary>
        static T Shows<T>(T control) where T : Control
        {
            // Walks from the control up through its parents and selects every tab page on the way,
            // so a control inside nested tab pages becomes visible. It assumes that a TabPage's
            // parent is a TabControl.
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage tp) ((TabControl)tp.Parent).SelectedTab = tp;
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// Reads an instance field of the object's runtime type, public or not. A wrong name gives
        /// a null FieldInfo and a NullReferenceException, and a wrong T gives an
        /// InvalidCastException. Either one fails the test at that line.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// PerformClick raises the button's Click as a mouse click would.
        /// </summary>
        static void Click(object form, string button) => Field<Button>(form, button).PerformClick();

        /// <summary>
        /// The protected On… method is looked up on Control, but Invoke dispatches virtually, so an
        /// override in the control's own class (EditTable, the diagram) is the one that runs.
        /// </summary>
        static void Call(Control c, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });

        /// <summary>Types text into the cell of the table, as a click into it and the keyboard do.</summary>
        static void TypeIn(EditTable et, int row, int col, string text)
        {
            // The table's tab is selected first, so the table has its real size before it is
            // painted.
            Shows(et);
            // The table is painted onto a throwaway bitmap at least 1×1, so the cell list read
            // next matches the table as drawn, with a rectangle for each cell.
            using (var b = new System.Drawing.Bitmap(Math.Max(1, et.Width), Math.Max(1, et.Height)))
            using (var g = System.Drawing.Graphics.FromImage(b)) Call(et, "OnPaint", new PaintEventArgs(g, et.ClientRectangle));
            // Single fails the test when no cell, or more than one, has this row and column. Rows
            // and columns are given as the table numbers them; the tests use 1 for the first data
            // row.
            TableCell tc = et.Cells.Cast<TableCell>().Single(c => c.row == row && c.col == col);
            // Pressing and releasing the button 3 pixels inside the cell's top-left corner is a
            // click on that cell, which makes the table open its editor for the cell.
            Call(et, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tc.rect.X + 3, tc.rect.Y + 3, 0));
            Call(et, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, tc.rect.X + 3, tc.rect.Y + 3, 0));
            // The editor control is read from the table's private Editor field after the click.
            Control editor = Field<Control>(et, "Editor");
            if (editor is LinkedComboBox cb)
            {
                // A combo box cell takes only one of its items: the item is matched by its exact
                // display text, and on a miss the assert message lists every item so the allowed
                // values can be seen.
                int i = cb.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == text);
                Assert.True(i >= 0, text + " not in " + string.Join("|", cb.Items.Cast<object>()));
                cb.SelectedIndex = i;
            }
            else editor.Text = text;
        }

        /// <summary>A file dialog answered with the file name typed into it.</summary>
        static (string, Action<Form>) FileDialogStep(string fileName) => ("DialogForm", f => ProgramStart.AnswerFileDialog(f, fileName));

        /// <summary>
        /// Each table's own tool strip holds its buttons, found by item name (bNew, bDelete).
        /// Single assumes the table has exactly one tool strip.
        /// </summary>
        static void PressTable(EditTable et, string button) =>
            et.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();

        /// <summary>
        /// Runs action; each dialog it opens (modal) is handled by the next step whose form type matches, from the
        /// message loop; message boxes are answered with answer. Returns the message boxes' texts.
        /// </summary>
        static List<string> Dialogs(Action action, DialogResult answer, params (string form, Action<Form> act)[] steps)
        {
            // Steps are used in the order the dialogs open, and a nested dialog opened from inside
            // a step needs the next step in the queue. In the first component test, for example,
            // the assembly dialog is followed by the material dialog it opens, then the export and
            // the import file dialogs.
            var queue = new Queue<(string form, Action<Form> act)>(steps);
            var texts = new List<string>();
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread. A modal dialog runs its own message
            // loop, so the ticks keep coming while action() is blocked inside ShowDialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because answering or closing a form
                // changes Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        // A box stays open until its message loop sees the result, so the Tag
                        // keeps it from being counted twice on a later tick.
                        if ((string)f.Tag == "answered") continue;
                        f.Tag = "answered";
                        texts.Add(Field<string>(f, "msgbox_text"));
                        // When OK is asked for and the box has a Yes button, it is answered Yes. A
                        // box offering only Yes and No is answered as a user who agrees.
                        f.DialogResult = answer == DialogResult.OK && All(f).Any(c => c is Button && c.Text == "Yes") ? DialogResult.Yes : answer;
                    }
                    else if (queue.Count > 0 && f.Visible && f.GetType().Name == queue.Peek().form && (string)f.Tag != "handled")
                    {
                        // The Tag marks the form at once, so the next tick does not take a second
                        // step for the same dialog while the first has not yet run.
                        f.Tag = "handled";
                        var step = queue.Dequeue();
                        // The step runs through BeginInvoke, after this tick has returned, so a
                        // dialog the step opens in turn has the timer ticking for it too.
                        f.BeginInvoke(new Action(() =>
                        {
                            // An exception in a step cannot escape through the dialog's message
                            // loop, so it is kept, only the first one, and the dialog is cancelled
                            // so that action() can return.
                            try { step.act(f); }
                            catch (Exception ex) { failure = failure ?? ex; f.DialogResult = DialogResult.Cancel; }
                        }));
                    }
                }
            };
            timer.Start();
            // DoEvents after the action lets a dialog result that is still pending in the queue be
            // processed before the timer stops.
            try { action(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            // A failure inside a dialog is thrown again here, with the texts of the boxes answered
            // so far, so the test fails with the dialog's exception inside it.
            if (failure != null) throw new Exception("in a dialog; boxes: " + string.Join(" | ", texts), failure);
            // A step still queued means a dialog the test expected never opened.
            Assert.Empty(queue);
            return texts;
        }

        /// <summary>A not visualized component made in its zone's table, as the table's New button makes it.</summary>
        static d_Component NewComponent()
        {
            // The zone is the first child of the first child of the Building node.
            TreeNode zone = Node("Project", "Cases", "Case 1", "Building").Nodes[0].Nodes[0];
            TreeNode nv = Node(zone.Nodes, "Not visualized");
            Form f = Select(nv);
            // The component is made by the New button of the first table on the Not visualized
            // dialog.
            PressTable(All(f).OfType<EditTable>().First(), "bNew");
            // New appends, so the component is taken from the last child node under Not
            // visualized, through the data object that the linked tree node holds.
            return (d_Component)((LinkedTreeNode)nv.Nodes[nv.Nodes.Count - 1]).pData;
        }

        /// <summary>The project saved as XML and opened again, as File > Save and File > Open do.</summary>
        static void SaveAndOpen()
        {
            // The file is always p.xml in the program's temp folder, so each save overwrites the
            // one before.
            string fn = Path.Combine(ProgramStart.TempDir(), "p.xml");
            SC_ProgData.fileName = fn;
            // The assert makes a failed save or load fail the test at that point.
            Assert.True(SC_ProgData.SaveData(false, null));
            // New_Data clears the model before loading, so any value found afterwards must have
            // come from the file. It keeps the current scope.
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            // The file name is set again after New_Data so that LoadData reads the file just
            // written.
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.LoadData(null));
        }

        /// <summary>
        /// Components are read through the active variant's building list, so this also works after
        /// a reload, when earlier references point to the old objects.
        /// </summary>
        static d_Component Component(int i = 0) => (d_Component)SC_ProgData.VariantAct.Building.ListComponent[i];

        /// <summary>The smallest LBNL WINDOW report d_WindowType.LoadLABWINDOWdata takes: one pane, two angles, the frame.</summary>
        const string Glazing = "Angle 0 90 Hemis\nAbs1 0.1 0.0 0.09\nTsol 0.8 0.0 0.7\n" +
            "GLASS DATA Layer Thickness Cond Tsol Rfsol Rbsol Tvis Rfvis Rbvis Tir EmissF EmissB SpectralDataFile\n" +
            "1 4.0 1.0 0.8 0.07 0.07 0.9 0.08 0.08 0.0 0.84 0.84\nGAP DATA Gap Thick nGasses\nAverage frame 100 0 0 2.0 0 0.5 0 0.9\n";

        /// <summary>
        /// Edits a component's name on its General page, then edits its assembly and a new layer's
        /// material in the nested dialogs, and checks the values in the model and after a reload.
        /// </summary>
        [Fact]
        public void ComponentItsAssemblyAndMaterial_EditedThroughTheirDialogs_MaterialToAndFromXml()
        {
            NewProject(3);
            d_Component dc = NewComponent();
            Form f = Select(dc.TN);
            // The component dialog must be a Form_Component; its General page is taken from it
            // with its tab selected.
            var general = Page<Form_Component_Generall>(Assert.IsType<Form_Component>(f));
            LinkedTextBox name = Field<LinkedTextBox>(general, "linkedTextBox_Name");
            Assert.Equal(dc.Name.s, name.Text);
            name.Text = "North wall";
            // A change of name in the text box reaches the tree node at once, with no OK.
            Assert.EndsWith("North wall", dc.TN.Text);

            string xml = Path.Combine(ProgramStart.TempDir(), "brick.xml");
            Dialogs(() => Click(Page<Form_ComponentAssembly>(f), "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    Field<LinkedTextBox>(e, "linkedTextBox_Name").Text = "Brick wall";
                    var ce = All(e).OfType<Form_Construction_Edit>().Single();
                    Field<LinkedCheckBox>(ce, "linkedCheckBox1").Checked = false;   // a new layer without the database
                    EditTable layers = Field<EditTable>(ce, "editTable_Layers");
                    PressTable(layers, "bNew");
                    // Row 1, column 4 of the layers table is the new layer's thickness; the assert
                    // below reads it back as 0.24.
                    TypeIn(layers, 1, 4, "0.24");
                    // Opens the material dialog for the layer, which the second step handles.
                    Click(ce, "button_WUFIdata");
                    // OK is clicked only after the nested material dialog has closed, because
                    // Click returns only when that modal dialog ends.
                    Click(e, "button_OK");
                }),
                ("Form_Edit_NameAndData", m =>
                {
                    Field<LinkedTextBox>(m, "linkedTextBox_Name").Text = "Brick";
                    EditTable basic = Field<EditTable>(All(m).OfType<Form_Material_Edit_WUFIplus>().Single(), "editTable_BasicValues");
                    // Row 4, column 2 of the basic values is the conductivity: 0.6 is exported to
                    // brick.xml, then 0.9 is typed, then the import brings back 0.6. That 0.6 is
                    // the conductivity the assert checks, which shows the import replaced the
                    // typed value.
                    TypeIn(basic, 4, 2, "0.6");
                    // Export and import each open a file dialog; the two FileDialogStep entries
                    // answer them with the same file.
                    Click(m, "buttonExport");
                    TypeIn(basic, 4, 2, "0.9");
                    Click(m, "buttonImport");
                    Click(m, "button_OK");
                }),
                FileDialogStep(xml), FileDialogStep(xml));

            d_ConstructionLayer layer = (d_ConstructionLayer)dc.Construction.ConstrLayers.ListConstructionLayer.Cast<d_ConstructionLayer>().Single();
            Assert.Equal(("Brick wall", 0.24, "Brick", 0.6), (dc.Construction.Name.s, layer.Thickness.Val, layer.Material.Name.s, layer.Material.Lambda.Val));
            // The exported XML holds the material's name.
            Assert.Contains("<Name>Brick</Name>", File.ReadAllText(xml));

            SaveAndOpen();
            dc = Component();
            // Called after the reload, before the component's assembly is read; every reload check
            // on assemblies and window types in this class does the same.
            dc.getConstructionWindowType_();
            layer = (d_ConstructionLayer)dc.Construction.ConstrLayers.ListConstructionLayer.Cast<d_ConstructionLayer>().Single();
            // The name typed on the General page and the assembly values all come back from the
            // saved XML.
            Assert.Equal(("North wall", "Brick wall", 0.24, "Brick", 0.6), (dc.Name.s, dc.Construction.Name.s, layer.Thickness.Val, layer.Material.Name.s, layer.Material.Lambda.Val));
        }

        /// <summary>A component made a window to the outer air, as its type and outer attachment are chosen.</summary>
        static d_Component NewWindow()
        {
            d_Component dc = NewComponent();
            // The kind and attachment table is on the General page of the new component's dialog.
            EditTable kind = Field<EditTable>(Page<Form_Component_Generall>(Select(dc.TN)), "editTable_KindAttachement");
            // Row 1, column 2 is the component type and row 3, column 2 its outer attachment; both
            // are combo box cells, so the texts must match items exactly.
            TypeIn(kind, 1, 2, "Transparent");
            TypeIn(kind, 3, 2, "Outer air");
            return dc;
        }

        [Fact]
        public void WindowTypeFromGlazingFile_SolarProtection_EditedThroughTheirDialogs()
        {
            NewProject(3);
            // Loads a glazing report into the window type of a new window and edits its solar
            // protection, each through nested dialogs, then reads them back after a reload.
            d_Component dc = NewWindow();
            Form f = Select(dc.TN);
            TypeIn(Field<EditTable>(Page<Form_Component_Generall>(f), "editTable_Data"), 1, 2, "2");   // its area: the check goes on to its window type
            string txt = Path.Combine(ProgramStart.TempDir(), "glazing.txt");
            // The report is written to a temp file so the file dialog opened by buttonLoadLabData
            // can be answered with its name.
            File.WriteAllText(txt, Glazing);
            Dialogs(() => Click(Page<Form_ComponentAssembly>(f), "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    var we = All(e).OfType<Form_EditWindowTypeNEW>().Single();
                    // Detailed glazing and frame is switched on before the report is loaded.
                    Field<LinkedCheckBox>(we, "linkedCheckBoxGlazingFrameDetailed").Checked = true;
                    Click(we, "buttonLoadLabData");
                    Field<LinkedTextBox>(e, "linkedTextBox_Name").Text = "Single pane";
                    Click(e, "button_OK");
                }),
                FileDialogStep(txt));
            d_WindowType wt = dc.WindowType;
            // The report's two angles give two SHGC entries, and its single glass layer gives one
            // window layer.
            Assert.Equal(("Single pane", 0.7, 1, 2), (wt.Name.s, wt.sSHGChemispherical.Val, wt.listWindowLayers.Count, wt.List_SHGC.Count));
            Assert.DoesNotContain(SC_ProgData.errorList.Cast<string>(), e => e.StartsWith("Window type"));   // the program's check finds it valid

            // The solar protection page holds its own assembly form, the first
            // Form_ComponentAssembly found inside that page.
            Form_ComponentAssembly shading = All(Page<Form_Component_SolarProtection>(f)).OfType<Form_ComponentAssembly>().First();
            // Selects the tab that holds that assembly form, so its Edit button can be clicked.
            Page<Form_ComponentAssembly>(shading);
            Dialogs(() => Click(shading, "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    Field<LinkedTextBox>(e, "linkedTextBox_Name").Text = "Blinds";
                    // Row 1, column 2 of the solar protection table is read back below as
                    // MaxRedFactor, 0.3.
                    TypeIn(Field<EditTable>(All(e).OfType<Form_SolarProtection_WUFIplus>().Single(), "editTable1"), 1, 2, "0.3");
                    Click(e, "button_OK");
                }));
            Assert.Equal(("Blinds", 0.3), (dc.SolarProtection.Name.s, dc.SolarProtection.MaxRedFactor.Val));

            SaveAndOpen();
            dc = Component();
            dc.getConstructionWindowType_();
            // The window type and the solar protection, each with its value, are still assigned to
            // the component after the reload.
            Assert.Equal(("Single pane", 0.7, "Blinds", 0.3), (dc.WindowType.Name.s, dc.WindowType.sSHGChemispherical.Val, dc.SolarProtection.Name.s, dc.SolarProtection.MaxRedFactor.Val));
        }

        [Fact]
        public void WindowTypeWithDetailedGlazing_StaysDetailedThroughItsGlazingDialog_AndWhenOpenedAgain()
        {
            // Checks that opening and cancelling the glazing dialog leaves the detailed setting
            // on, both in the open dialog and when the assembly dialog is opened again.
            NewProject(3);
            d_Component dc = NewWindow();
            var assembly = Page<Form_ComponentAssembly>(Select(dc.TN));
            // These flags carry values read inside the dialogs out to the asserts, which run only
            // after Dialogs has returned.
            bool afterGlazing = false, reopened = false;
            Dialogs(() => Click(assembly, "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    var we = All(e).OfType<Form_EditWindowTypeNEW>().Single();
                    Field<LinkedCheckBox>(we, "linkedCheckBoxGlazingFrameDetailed").Checked = true;
                    // The glazing dialog opens modally here; the second step cancels it. The check
                    // box is read after that dialog has closed.
                    Click(we, "buttonEditGlasing");
                    afterGlazing = Field<LinkedCheckBox>(we, "linkedCheckBoxGlazingFrameDetailed").Checked;
                    Click(e, "button_OK");
                }),
                ("Form_Edit_NameAndData", g => Click(g, "button_Cancel")));
            Assert.True(afterGlazing);
            Assert.True(dc.WindowType.GlazingFrameDetailed.Val);

            // A second Edit opens the same window type again, so the check box shows what the
            // window type kept.
            Dialogs(() => Click(assembly, "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    reopened = Field<LinkedCheckBox>(All(e).OfType<Form_EditWindowTypeNEW>().Single(), "linkedCheckBoxGlazingFrameDetailed").Checked;
                    Click(e, "button_Cancel");
                }));
            Assert.True(reopened);
            Assert.True(dc.WindowType.GlazingFrameDetailed.Val);
        }

        [Fact]
        public void FileOfAnotherKind_RefusedWithTheProgramsMessage_WindowTypeAndMaterialStayAsTheyWere()
        {
            // Feeds a file that is neither a glazing report nor a material file to both loaders
            // and checks that each answers with a message and keeps its object as it was.
            NewProject(3);
            d_Component dc = NewWindow();
            string notGlazing = Path.Combine(ProgramStart.TempDir(), "notes.txt");
            // The file holds only the report's first line.
            File.WriteAllText(notGlazing, "Angle 0 90 Hemis\n");
            List<string> boxes = Dialogs(() => Click(Page<Form_ComponentAssembly>(Select(dc.TN)), "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    var we = All(e).OfType<Form_EditWindowTypeNEW>().Single();
                    Field<LinkedCheckBox>(we, "linkedCheckBoxGlazingFrameDetailed").Checked = true;
                    Field<LinkedTextBox>(e, "linkedTextBox_Name").Text = "Kept";
                    Click(we, "buttonLoadLabData");
                    Click(e, "button_OK");
                }),
                FileDialogStep(notGlazing));
            // Exactly one message box is answered while loading the window type.
            Assert.Single(boxes);
            // A new d_WindowType gives the number of layers and SHGC entries a window type has
            // before anything is loaded.
            var fresh = new d_WindowType();
            // The window type has no more layers or SHGC entries than a new one, and the name
            // typed before the load stays.
            Assert.Equal(("Kept", fresh.listWindowLayers.Count, fresh.List_SHGC.Count), (dc.WindowType.Name.s, dc.WindowType.listWindowLayers.Count, dc.WindowType.List_SHGC.Count));

            d_Component wall = NewComponent();
            boxes = Dialogs(() => Click(Page<Form_ComponentAssembly>(Select(wall.TN)), "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    var ce = All(e).OfType<Form_Construction_Edit>().Single();
                    Field<LinkedCheckBox>(ce, "linkedCheckBox1").Checked = false;
                    PressTable(Field<EditTable>(ce, "editTable_Layers"), "bNew");
                    Click(ce, "button_WUFIdata");
                    Click(e, "button_OK");
                }),
                ("Form_Edit_NameAndData", m =>
                {
                    Field<LinkedTextBox>(m, "linkedTextBox_Name").Text = "Brick";
                    // Import opens a file dialog, answered here with the same non-material file.
                    Click(m, "buttonImport");
                    Click(m, "button_OK");
                }),
                FileDialogStep(notGlazing));
            // The single message is the program's wrong type message, and the material keeps the
            // name typed before the import.
            Assert.Contains("not of correct type", Assert.Single(boxes));
            Assert.Equal("Brick", wall.Construction.ConstrLayers.ListConstructionLayer.Cast<d_ConstructionLayer>().Single().Material.Name.s);
        }

        /// <summary>
        /// An assembly of the layers (thickness, conductivity, density; from the inner side) assigned to the
        /// component, as an opened project holds it; setLayer sets what the assembly dialog has no choice for.
        /// </summary>
        static d_Construction Assembly(d_Component dc, Action<d_ConstructionLayer> setLayer, params string[][] layers)
        {
            // The assembly is added to the project's assembly list and taken back as its last
            // entry.
            SC_ProgData.d.ListConstruction.Add();
            var con = (d_Construction)SC_ProgData.d.ListConstruction.last();
            foreach (string[] m in layers)
            {
                con.ConstrLayers.ListConstructionLayer.Add();
                var l = (d_ConstructionLayer)con.ConstrLayers.ListConstructionLayer.last();
                // Each layer is a string array of three values: thickness in m, conductivity,
                // density. They are set as strings, the way the model's values hold what a user
                // types.
                l.Thickness.s = m[0];
                l.Material.Lambda.s = m[1];
                l.Material.Density.s = m[2];
                // Every layer gets a heat capacity of 1000; setLayer runs after these defaults, so
                // it can change any of them, such as the material kind of an air layer.
                l.Material.HeatCapacity.s = "1000";
                setLayer(l);
            }
            // The assembly is worked out before it is assigned; the component then points to it by
            // its ident number.
            con.setErgData();
            dc.IdentNrConstruction.Val = con.IdentNr.Val;
            return con;
        }

        [Fact]
        public void AssemblyWithASlightlyVentilatedAirLayer_ItsDialogShowsTheResistanceWithTheAirLayerCapped()
        {
            NewProject(3);
            // The resistance of the three layers is 0.1/1 = 0.1, then the air layer capped at
            // 0.15, then 0.02/0.04 = 0.5, in all 0.75, the value the label must end with.
            d_Component dc = NewComponent();
            // 10 cm of conductivity 1 inside, 5 cm of slightly ventilated air (0.08 upwards), 2 cm of 0.04 outside (0.5):
            // the layers beyond the air layer resist more than 0.15, so the air layer counts 0.15
            Assembly(dc, l => { if (l.Thickness.s == "0.05") { l.Material.KindMat.Val = 2; l.VentilationOfVentilatedSpace.Val = 2; } },
                new[] { "0.1", "1", "2000" }, new[] { "0.05", "0.025", "1" }, new[] { "0.02", "0.04", "30" });
            string shown = null;
            Dialogs(() => Click(Page<Form_ComponentAssembly>(Select(dc.TN)), "button_Edit"), DialogResult.OK,
                ("Form_Edit_NameAndData", e =>
                {
                    // The label is read in the assembly dialog as it opens, before OK.
                    shown = Field<Label>(All(e).OfType<Form_Construction_Edit>().Single(), "label_RValue").Text;
                    Click(e, "button_OK");
                }));
            Assert.EndsWith(": 0.75", shown);
        }

        [Fact]
        public void AssemblyWithAnAirLayerFirstOrLast_ItsDialogShowsNoResistance_AndSaysWhy()
        {
            NewProject(3);
            d_Component dc = NewComponent();
            // Each layer is thickness, conductivity, density. Each pass makes a new assembly and
            // assigns it to the same component, first with the air layer first, then with it last.
            string[] air = { "0.05", "0.025", "1" }, concrete = { "0.1", "1", "2000" };
            foreach (bool first in new[] { true, false })
            {
                Assembly(dc, l => { if (l.Thickness.s == "0.05") l.Material.KindMat.Val = 2; }, first ? new[] { air, concrete } : new[] { concrete, air });
                string shown = null, why = null;
                Dialogs(() => Click(Page<Form_ComponentAssembly>(Select(dc.TN)), "button_Edit"), DialogResult.OK,
                    ("Form_Edit_NameAndData", e =>
                    {
                        var ce = All(e).OfType<Form_Construction_Edit>().Single();
                        shown = Field<Label>(ce, "label_RValue").Text;
                        // The reason is read from the assembly the dialog edits, its private dC
                        // field.
                        why = Field<d_Construction>(ce, "dC").ThermalResistance_.sError;
                        Click(e, "button_Cancel");
                    }));
                // The label's text after its last colon shows dashes in place of a value.
                Assert.Equal((": ----", first ? "Air layer can not be first layer." : "Air layer can not be last layer."), (shown.Substring(shown.LastIndexOf(':')), why));
            }
        }

        [Fact]
        public void FrameAssembly_OKInItsDialog_ItsHeatCapacityOfBothSides_SumsTheLayersWithinTheDepth()
        {
            NewProject(4);   // the passive house scope edits an assembly in its frame view
            d_Component dc = NewComponent();
            // The component is given outer air as its outer attachment before the assembly is
            // assigned.
            TypeIn(Field<EditTable>(Page<Form_Component_Generall>(Select(dc.TN)), "editTable_KindAttachement"), 3, 2, "Outer air");
            // 2 cm plaster, 20 cm concrete, 2 cm plaster: 10 cm deep are 24 kJ/m²K of plaster and 184 of concrete
            d_Construction con = Assembly(dc, l => { },
                new[] { "0.02", "0.5", "1200" }, new[] { "0.2", "2.3", "2300" }, new[] { "0.02", "0.5", "1200" });
            con.IsFrameConstr.Val = true;   // a frame construction, as the assembly page's change to a frame makes it
            // The frame is built from the layers as they stand.
            con.ConstrFrame.changeFrom_ConstrLayers(con.ConstrLayers);
            // The dialog is only opened and closed with OK; the heat capacities are read from the
            // component's assembly afterwards.
            Dialogs(() => Click(Page<Form_ComponentAssembly>(Select(dc.TN)), "button_Edit"), DialogResult.OK, ("Form_Edit_NameAndData", e => Click(e, "button_OK")));
            dc.getConstructionWindowType_();
            con = dc.Construction;
            // The values are rounded to 6 digits so that rounding in the sums does not fail the
            // comparison.
            Assert.Equal((208.0, 208.0, 47.0, 47.0),
                (Math.Round(con.ThermalCap10cm_i.Value, 6), Math.Round(con.ThermalCap10cm_e.Value, 6), Math.Round(con.ThermalCap3cm_i.Value, 6), Math.Round(con.ThermalCap3cm_e.Value, 6)));
        }

        /// <summary>The texts the table shows, as it paints them.</summary>
        static List<string> Shown(EditTable et)
        {
            var shown = new List<string>();
            // The handler collects every text the table hands to its after-paint event, in the
            // order the cells are painted, and is removed again once the table has been painted.
            EditTable.AfterPaintCell h = (i, oData, o, text, ro, nt, tc, g) => shown.Add(text);
            et.OnAfterPaintCell += h;
            using (var b = new System.Drawing.Bitmap(Math.Max(1, et.Width), Math.Max(1, et.Height)))
            using (var g = System.Drawing.Graphics.FromImage(b)) Call(et, "OnPaint", new PaintEventArgs(g, et.ClientRectangle));
            et.OnAfterPaintCell -= h;
            return shown;
        }

        /// <summary>
        /// The first zone under the Building node, the same zone NewComponent uses.
        /// </summary>
        static TreeNode ZoneNode() => Node("Project", "Cases", "Case 1", "Building").Nodes[0].Nodes[0];

        /// <summary>
        /// Flattens a period's hour data into pairs: each hour followed by its value, so two hours
        /// give four numbers.
        /// </summary>
        static double[] Hours(d_Period p, Func<d_HourData, double> value) =>
            p.ListHourData.Cast<d_HourData>().SelectMany(h => new[] { h.Hour.Val, value(h) }).ToArray();

        [Fact]
        public void DesignConditionsAndLoads_DayProfilesAndPeriods_EditedThroughTheirDialogs()
        {
            // Edits a day profile and adds a period in the design conditions, edits a load, and
            // checks all of it after a reload.
            NewProject(3);
            TreeNode zone = ZoneNode();
            Form f = Select(Node(zone.Nodes, "Design conditions"));
            var minimal = Page<Form_EditPeriods_WUFIplus>(Assert.IsType<Form_ZoneConditions_WUFIplus>(f));
            EditTable profile = Field<EditTable>(minimal, "editTable_DayProfile");
            // A new project's minimum temperature profile shows 20 before it is edited.
            Assert.Contains("20", Shown(profile));
            // The first hour's value goes from 20 to 21; a new row then gets hour 22 and value 16,
            // so the profile reads 0: 21, 22: 16.
            TypeIn(profile, 1, 2, "21");
            PressTable(profile, "bNew");
            TypeIn(profile, 2, 1, "22");
            TypeIn(profile, 2, 2, "16");
            // A second period is added, so the minimum temperature has two periods after the
            // reload.
            PressTable(Field<EditTable>(minimal, "editTable_Periods"), "bNew");

            // The loads dialog holds one period page; its emission table gets 120 in column 2 and
            // 0.05 in column 4, read back as the sums of convective heat and moisture.
            EditTable loads = Field<EditTable>(All(Select(Node(zone.Nodes, "Loads"))).OfType<Form_EditPeriods_WUFIplus>().Single(), "editTable_DayProfileEmis");
            TypeIn(loads, 1, 2, "120");
            TypeIn(loads, 1, 4, "0.05");

            SaveAndOpen();
            d_Zone z = (d_Zone)SC_ProgData.VariantAct.Building.ListZones[0];
            Assert.Equal(2, z.Conditions.MinTemperature.Count);
            // The first period holds the hours and values typed above, read as the pairs Hours
            // builds.
            Assert.Equal(new[] { 0, 21, 22, 16.0 }, Hours((d_Period)z.Conditions.MinTemperature[0], h => ((String_NV)h.HourData).Val));
            var load = (d_Load_HeatMoistureCO2)((d_HourData)((d_Period)z.Loads.Loads[0]).ListHourData[0]).HourData;
            Assert.Equal((120.0, 0.05), (load.sumListHeatConvective.Val, load.sumListMoisture.Val));
        }

        // A day profile whose hours are all deleted still gets its diagram beside the table
        [Fact]
        public void DayProfileWithAllItsHoursDeleted_ItsDiagramIsStillDrawn()
        {
            // Deletes the only hour of the minimum temperature profile and then paints the diagram
            // beside the table.
            NewProject(3);
            var minimal = Page<Form_EditPeriods_WUFIplus>(Assert.IsType<Form_ZoneConditions_WUFIplus>(Select(Node(ZoneNode().Nodes, "Design conditions"))));
            EditTable profile = Field<EditTable>(minimal, "editTable_DayProfile");
            // Typing into the single row selects it, so the delete below has a row to remove.
            TypeIn(profile, 1, 2, "20");                              // the only hour row chosen, the focus in the table
            // OnEnter gives the table the focus a click into it gives.
            Call(profile, "OnEnter", EventArgs.Empty);
            PressTable(profile, "bDelete");
            d_Zone z = (d_Zone)SC_ProgData.VariantAct.Building.ListZones[0];
            Assert.Empty(((d_Period)z.Conditions.MinTemperature[0]).ListHourData);
            var diagram = Field<RS_Output.Output_Component>(minimal, "output_Component1");
            using (var b = new System.Drawing.Bitmap(Math.Max(1, diagram.Width), Math.Max(1, diagram.Height)))
            using (var g = System.Drawing.Graphics.FromImage(b)) Call(diagram, "OnPaint", new PaintEventArgs(g, diagram.ClientRectangle));
            // After the paint, the diagram holds exactly one diagram object.
            Assert.Single(diagram.OutputPredefined.listT.OfType<RS_Output.Output_Diagram>());
        }

        [Fact]
        public void HvacSystemAndDevice_MadeAndEditedThroughTheirDialogs()
        {
            // Makes an HVAC system and a device in their tables, names and edits them in their
            // dialogs, and checks them after a reload.
            NewProject(3);
            TreeNode hvac = Node("Project", "Cases", "Case 1", "HVAC");
            EditTable systems = Field<EditTable>(Assert.IsType<Form_HVAC>(Select(hvac)), "editTable_sys");
            PressTable(systems, "bNew");
            // Row 1, column 3 of the systems table is the system's name; the new system is the
            // only child of the HVAC node.
            TypeIn(systems, 1, 3, "Main system");
            d_HVACsys sys = (d_HVACsys)((LinkedTreeNode)hvac.Nodes.Cast<TreeNode>().Single()).pData;
            Assert.EndsWith("Main system", sys.TN.Text);

            var simplified = Page<FormPH_HVAsysSimplified>(Select(sys.TN));
            Assert.Equal("Main system", Field<LinkedTextBox>(simplified, "linkedTextBox_Name").Text);
            EditTable devices = Field<EditTable>(simplified, "editTable_sys");
            PressTable(devices, "bNew");
            // The device is made in the system's own devices table; row 1, column 2 takes the text
            // of a combo box item.
            TypeIn(devices, 1, 2, "Ventilation unit");
            d_HVACdevice device = (d_HVACdevice)sys.ListHVACdevice.Cast<object>().Single();
            Assert.Contains("Ventilation unit", device.TN.Text);

            var general = Page<Form_HVACsysDevice_Generall>(Select(device.TN));
            Field<LinkedTextBox>(general, "linkedTextBox_Name").Text = "Air handler";
            EditTable parameters = Field<EditTable>(general, "editTable_Parameters");
            // Row 1, column 2 of the parameters table is the heat recovery, set on the device at
            // once, without OK.
            TypeIn(parameters, 1, 2, "0.8");
            Assert.Equal(0.8, device.HeatRecovery.Val, 9);

            SaveAndOpen();
            sys = (d_HVACsys)SC_ProgData.VariantAct.HVAC.ListHVACsys[0];
            device = (d_HVACdevice)sys.ListHVACdevice[0];
            // The device kind, 1, is the one the item chosen in the devices table gives.
            Assert.Equal(("Main system", "Air handler", 1, 0.8), (sys.Name.s, device.Name.s, device.kind.Val, device.HeatRecovery.Val));
        }

        [Fact]
        public void Object3D_MadeInItsList_DivisionsAndMaterialEntered_CheckedAsTheyAreTyped()
        {
            // Makes a 3D object, gives its middle X division a width and a material, and follows
            // the dialog's state label after each step.
            NewProject(3);
            TreeNode objects = Node("Project", "Cases", "Case 1", "Building", "3D-Objects");
            EditTable list = Field<EditTable>(Assert.IsType<Form_3Dobjects>(Select(objects)), "editTable1");
            PressTable(list, "bNew");
            TypeIn(list, 1, 1, "Column");
            d_3Dobject o3 = (d_3Dobject)((LinkedTreeNode)objects.Nodes.Cast<TreeNode>().Single()).pData;
            Assert.EndsWith("Column", o3.TN.Text);

            Form f = Assert.IsType<Form_3Dobject>(Select(o3.TN));
            // its general values, each labelled
            Assert.Equal("Calculation mode|Thermal|Dimension|3D|Calculation method|Explicit|Initial temperature  [°C]|12|Initial relative humidity  [-]|0.5",
                string.Join("|", ModelThroughTreeTests.Shown(Field<EditTable>(Page<Form_3Dobject_Specification>(f), "editTable_BasicValues"))));
            Label state = Field<Label>(f, "label_State");
            // a new object's middle X division has no width yet: the program says so
            Assert.Equal("X-division, division 1, Not valid data: Distance", state.Text);
            // Row 2, column 2 of the X division table is the width of division 1, ListDivX[1] in
            // the assert after the reload.
            TypeIn(Field<EditTable>(f, "editTable_X"), 2, 2, "0.4");
            // With the width given, the label moves on to the elements that have no material yet.
            Assert.Equal("1 elements not defined.", state.Text);

            // The new material is the only one in the project's 3D material list.
            PressTable(Shows(Field<EditTable>(f, "editTable_Materials")), "bNew");
            d_3Dmaterial concrete = (d_3Dmaterial)SC_ProgData.d.List3Dmaterial.Cast<object>().Single();
            Shows(Field<NumericUpDown>(f, "numericUpDown_Layer")).Value = 1;   // the inner layer of the view
            // Every element of the chosen layer is selected and given the material, which leaves
            // the object with no problem.
            Field<Button>(f, "button_SelectAll").PerformClick();
            Field<Button>(f, "button_Assign").PerformClick();
            Assert.Equal("Data OK", state.Text);

            SaveAndOpen();
            o3 = (d_3Dobject)SC_ProgData.VariantAct.Building.Objects3D.List3Dobject[0];
            Assert.Equal(("Column", 0.4), (o3.Name.s, ((d_3Ddivision)o3.O3DBasic.ListDivX[1]).distance.Val));
            // The material keeps its ident number through the reload.
            Assert.Equal(concrete.IdentNr.Val, ((d_3Dmaterial)SC_ProgData.d.List3Dmaterial.Cast<object>().Single()).IdentNr.Val);
            // The object's own check passes after the reload; its error text is shown if it fails.
            Assert.True(o3.O3DBasic.OK(true, o3.Monitors), o3.O3DBasic.erText.s);   // its cuboid kept the material
        }

        [Fact]
        public void MeasuredDataFile_LoadedCheckedSavedInItsDialog_ARowInErrorGetsTheProgramsMessage()
        {
            // Loads a measured data file in its dialog, extends and checks it, and checks how Exit
            // behaves after content changes and after another file is loaded.
            NewProject(3);
            string data = Path.Combine(ProgramStart.TempDir(), "measured.txt");
            File.WriteAllText(data, "20.5\n");   // the smallest file d_File.CheckData takes: one column, one value
            Form f = Assert.IsType<Form_Files>(Select(Node("Project", "Files")));
            // The Files table's New opens the file dialog modally; the file dialog opened by Load
            // is the next step.
            Dialogs(() => PressTable(Field<EditTable>(f, "editTable_Files"), "bNew"), DialogResult.OK,
                ("Form_File_Edit", e =>
                {
                    Assert.StartsWith("Status: Error", Field<Label>(e, "label_status").Text);   // no file yet
                    // A column is added to the file structure before the file is loaded.
                    PressTable(Field<EditTable>(e, "editTable_FileStructure"), "bNew");
                    Click(e, "button_Load");
                    Assert.StartsWith("Status: OK", Field<Label>(e, "label_status").Text);
                    // A second value is appended in the text box and the structure is checked
                    // again, giving two rows.
                    Field<TextBox>(e, "textBox1").AppendText("21.0\n");
                    Click(e, "button_CheckFileStructure");
                    Assert.Contains("Count rows: 2", Field<Label>(e, "label_status").Text);
                    // Save and exit writes the text box to the file, as the content read back
                    // below shows.
                    Click(e, "button_SaveExit");
                }),
                FileDialogStep(data));
            d_File file = (d_File)SC_ProgData.d.FilesData.ListFiles.Cast<object>().Single();
            Assert.Equal((data, 1), (file.FileName.s, file.ListColumn.Count));
            Assert.Equal("20.5\n21.0\n", File.ReadAllText(data));

            List<string> boxes = Dialogs(() => Click(f, "buttonEdit"), DialogResult.OK,
                ("Form_File_Edit", e =>
                {
                    // Line endings are compared without carriage returns, as the text box may show
                    // them with the line feeds.
                    Assert.Equal("20.5\n21.0\n", Field<TextBox>(e, "textBox1").Text.Replace("\r", ""));
                    Field<TextBox>(e, "textBox1").AppendText("abc\n");
                    Click(e, "button_CheckFileStructure");
                    // The third row, abc, is not a number, and the status names that row.
                    Assert.Equal("Status: Error\nError in row: 3.", Field<Label>(e, "label_status").Text);
                    Click(e, "button_Exit");
                }));
            // Exit with changed content asks through a message box; answered OK, the file on disk
            // keeps its two saved rows.
            Assert.Contains("File content has been changed", Assert.Single(boxes));
            Assert.Equal("20.5\n21.0\n", File.ReadAllText(data));

            // another file loaded, then Exit: the file stays the one it was
            string other = Path.Combine(Path.GetDirectoryName(data), "other.txt");
            File.WriteAllText(other, "19.5\n");
            Dialogs(() => Click(f, "buttonEdit"), DialogResult.OK,
                ("Form_File_Edit", e =>
                {
                    // The file dialog opened by Load is answered with the other file, whose
                    // content the text box then shows.
                    Click(e, "button_Load");
                    Assert.Equal("19.5\n", Field<TextBox>(e, "textBox1").Text.Replace("\r", ""));
                    Click(e, "button_Exit");
                }),
                FileDialogStep(other));
            // After Exit, the file entry still names the first file.
            Assert.Equal(data, file.FileName.s);

            SaveAndOpen();
            Assert.Equal(data, ((d_File)SC_ProgData.d.FilesData.ListFiles[0]).FileName.s);
        }

        [Fact]
        public void CalculationPeriodNumericsAirFlowAndZoneParameters_EnteredInTheirDialogs_AnEndBeforeTheStartGetsTheProgramsMessage()
        {
            // Enters the calculation period, numerics, air flow and a zone parameter in their
            // dialogs and checks them after a reload.
            NewProject(3);
            d_Variant v = SC_ProgData.VariantAct;
            var general = Page<Form_Variant_WUFIplus_1>(Select(v.TN));
            LinkedDateTimePicker end = Field<LinkedDateTimePicker>(general, "linkedDateTimePicker_EndDate");
            DateTime start = v.CalcStart.Val;
            // An end one day before the start puts the program's message first in the error list
            // and makes the active variant unfit for calculation.
            end.Value = start.AddDays(-1);
            Assert.Equal("End of calculation must be after its start.", SC_ProgData.errorList[0]);
            Assert.False(SC_ProgData.OKcalcActVar);
            // An end two years after the start removes the message again.
            end.Value = start.AddYears(2);
            Assert.DoesNotContain("End of calculation must be after its start.", SC_ProgData.errorList.Cast<string>());
            LinkedComboBox accuracy = Field<LinkedComboBox>(general, "linkedComboBoxCalcAccuracy");
            // The combo box takes the item whose text is Exact; it is saved as accuracy 2.
            accuracy.SelectedIndex = accuracy.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Exact");

            var numerics = Page<Form_Building_Numerics>(Select(v.Building.TN));
            // Checking air flow puts the air flow settings page in the numerics dialog.
            Field<LinkedCheckBox>(numerics, "linkedCheckBoxAirFlow").Checked = true;
            var airFlow = Page<Form_AirFlowSettings>(numerics);
            LinkedComboBox setting = Field<LinkedComboBox>(airFlow, "linkedComboBoxSelection");
            // Infiltration (ACH50) is saved as setting 2, and row 1, column 2 of its table takes
            // the value 3.5.
            setting.SelectedIndex = setting.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Infiltration (ACH50)");
            EditTable values = Field<EditTable>(airFlow, "editTable1");
            Assert.Contains("Infiltration (ACH50)", string.Join("|", Shown(values)));
            TypeIn(values, 1, 2, "3.5");

            var parameters = Assert.IsType<Form_Zone_CalcParams_WUFIplus>(Select(Node(ZoneNode().Nodes, "Other parameters")));
            // The zone's other parameters dialog takes the initial temperature in linkedTextBox1,
            // read back as 18.
            Field<LinkedTextBox>(parameters, "linkedTextBox1").Text = "18";

            SaveAndOpen();
            v = SC_ProgData.VariantAct;
            d_Zone z = (d_Zone)v.Building.ListZones[0];
            Assert.Equal((start.AddYears(2), 2), (v.CalcEnd.Val, v.CalcAccuracy.Val));
            Assert.Equal((true, 2, 3.5), (v.Building.BuildingNumerics.AirFlowCalculation.Val, v.Building.BuildingAirFlow.AFsettings.Val, v.Building.BuildingAirFlow.Infiltration.Val));
            Assert.Equal(18, z.CalcParams.InitialTemperature.Val, 9);
        }

        // In IP units the air flow page's terrain table gives the chosen terrain's boundary layer thickness in the
        // feet its row names: 270 m for open terrain, 885.8 ft.
        [Fact]
        public void AirFlowTerrain_InIPUnits_TheBoundaryLayerThicknessLookedUpIsShownInFeet()
        {
            // The unit system is switched and its change applied before the project is made, so
            // the dialogs are built in IP units.
            try
            {
                SC_ProgData.Options.UnitSystem.Val = (int)TUnitSystem.usIP;
                SC_ProgData.CheckLanUnitsChanged();
                NewProject(3);
                var numerics = Page<Form_Building_Numerics>(Select(SC_ProgData.VariantAct.Building.TN));
                Field<LinkedCheckBox>(numerics, "linkedCheckBoxAirFlow").Checked = true;
                EditTable terrain = Field<EditTable>(Page<Form_AirFlowSettings>(numerics), "editTable_Terrain");
                Assert.Contains("Wind boundary layer thickness  [ft]|885.8", string.Join("|", ModelThroughTreeTests.Shown(terrain)));
            }
            finally
            {
                // The finally sets SI and applies it again even when an assert fails, so later
                // tests run in SI units.
                SC_ProgData.Options.UnitSystem.Val = (int)TUnitSystem.usSI;
                SC_ProgData.CheckLanUnitsChanged();
            }
        }

        /// <summary>The titles of the dialog's tabs.</summary>
        static string[] Tabs(Form f) => All(f).OfType<TabControl>().First().TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();

        // A dialog whose pages follow its object rebuilds its tabs while a control on a page is the
        // active one (clicked into): Zone 1's dialog takes the attached zone chosen in the tree, the window's dialog
        // the outer side chosen in its table.
        [Fact]
        public void PagesRebuiltWhileAControlOnThemIsActive_ZoneToAttachedZone_WindowToAnotherOuterSide()
        {
            // Checks the tabs of a dialog opened, or rebuilt, while a control on the previous
            // dialog's page is the active one.
            NewProject(3);
            d_Building b = SC_ProgData.VariantAct.Building;
            // The first table on the attached zones dialog makes a new attached zone with its New
            // button.
            PressTable(All(Select(b.AttachedZones_Node.TN)).OfType<EditTable>().First(), "bNew");
            // Focusing the zone's geometry table makes a control on a page the active one before
            // the attached zone is chosen.
            Field<EditTable>(Page<Form_Zone_Generall>(Select(ZoneNode())), "editTableGeometry").Select();
            Form f = Select(b.ListZones.Cast<d_Zone>().Single(z => z.isAttachedZone()).TN);
            // The attached zone's dialog has only its General tab.
            Assert.Equal(new[] { "General" }, Tabs(f));

            NewWindow();
            EditTable kind = Field<EditTable>(Page<Form_Component_Generall>(SC_ProgData.ActForm), "editTable_KindAttachement");
            kind.Select();
            // With the kind table focused, the window's outer side is changed to Zone 1, and its
            // dialog rebuilds with the report tab.
            TypeIn(kind, 3, 2, "Zone 1");
            Assert.Equal(new[] { "General", "Report: data & results" }, Tabs(SC_ProgData.ActForm));
        }

        [Fact]
        public void AssignData_CopiesTheChosenValuesToTheChosenComponent_NoneChosenGetsTheProgramsMessage()
        {
            // Changes one value on a component and copies it to another through the Assign data
            // dialog, first with no object chosen and then with one.
            NewProject(3);
            d_Component source = NewComponent(), target = NewComponent();
            var numerics = Page<Form_Component_WUFIplus_Numerics>(Select(source.TN));
            // The check box is set to the opposite of the source's value, so source and target
            // differ before the copy.
            Field<LinkedCheckBox>(numerics, "linkedCheckBox6").Checked = !source.IncreasedAccuracy.Val;
            bool increased = source.IncreasedAccuracy.Val;
            Assert.NotEqual(increased, target.IncreasedAccuracy.Val);
            // The Assign data button on the main window's toolbar is enabled while a component's
            // dialog is shown.
            ToolStripItem assign = Field<ToolStripButton>(ProgramStart.MainWindow(), "toolStripButtonAssignData");
            Assert.True(assign.Enabled);

            List<string> boxes = Dialogs(() => assign.PerformClick(), DialogResult.OK,
                ("Form_AssignData", a =>
                {
                    Assert.Contains(target, Field<CheckedListBox>(a, "checkedListBox_Objects").Items.Cast<object>());
                    // OK with nothing checked raises the one message box and leaves the dialog
                    // open, so the same step goes on.
                    Click(a, "button_OK");   // no object chosen: the program says so and the dialog stays
                    // The target still has its own value after that first OK.
                    Assert.Equal(increased, !target.IncreasedAccuracy.Val);
                    // The first item is checked; the target is then the one changed, as the assert
                    // after the dialog shows.
                    Field<CheckedListBox>(a, "checkedListBox_Objects").SetItemChecked(0, true);
                    Click(a, "button_OK");
                }));
            Assert.Equal("No objects chosen", Assert.Single(boxes));
            Assert.Equal(increased, target.IncreasedAccuracy.Val);
        }

        [Fact]
        public void CommentWrittenBesideAComponentsPage_IsKeptWithItInTheSavedProject()
        {
            // The option is read first and set back in the finally, with the main window laid out
            // again for it.
            Form_MainWindow main = ProgramStart.MainWindow();
            int option = SC_ProgData.Options.OptionsView.CommentsOnForms.Val;
            try
            {
                SC_ProgData.Options.OptionsView.CommentsOnForms.Val = 2;   // beside the pages, as Options > View sets it
                // Lays the main window out again for the new comments option before the project is
                // made.
                main.setParentFormForForms();
                NewProject(3);
                d_Component dc = NewComponent();
                Select(dc.TN);
                LinkedTextBox comment = Field<LinkedTextBox>(main, "linkedTextBoxCommentsOnForm");
                Assert.Equal("", comment.Text);
                // A press into the comment box comes before the typing, as a user's click into it
                // would.
                Call(comment, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                comment.Text = "U-value to check";
                // Choosing another node shows that node's own comment, which is empty.
                Select(ZoneNode());
                Assert.Equal("", comment.Text);

                SaveAndOpen();
                // The reloaded component's page shows its comment again.
                Select(Component().TN);
                Assert.Equal("U-value to check", comment.Text);

                SC_ProgData.Options.OptionsView.CommentsOnForms.Val = 1;   // in a window of its own, opened from the toolbar
                main.setParentFormForForms();
                // With comments in a window of their own, the toolbar button opens that window,
                // which shows the same comment.
                Field<ToolStripButton>(main, "toolStripButtonComments").PerformClick();
                Assert.Equal("U-value to check", Field<LinkedTextBox>(Application.OpenForms.OfType<Form_FormComment>().Single(f => f.Visible), "linkedTextBox1").Text);
            }
            finally
            {
                SC_ProgData.Options.OptionsView.CommentsOnForms.Val = option;
                main.setParentFormForForms();
            }
        }

        [Fact]
        public void CommentWrittenBesideAZonesLoadsPage_BelongsToThatZone()
        {
            // The option is read first and set back in the finally, with the main window laid out
            // again for it.
            Form_MainWindow main = ProgramStart.MainWindow();
            int option = SC_ProgData.Options.OptionsView.CommentsOnForms.Val;
            try
            {
                SC_ProgData.Options.OptionsView.CommentsOnForms.Val = 2;
                main.setParentFormForForms();
                NewProject(4);
                d_Building b = SC_ProgData.VariantAct.Building;
                // A second zone is made in the zones table of the passive house scope.
                PressTable(Field<EditTable>(Page<Form_HeatedZones_>(Select(b.Zones_Node.TN)), "editTable_Zones"), "bNew");
                var (first, second) = ((d_Zone)b.ListZones[0], (d_Zone)b.ListZones[1]);
                Select(first.Loads.TN);
                LinkedTextBox comment = Field<LinkedTextBox>(main, "linkedTextBoxCommentsOnForm");
                Call(comment, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                comment.Text = "Loads of the first zone";
                // The second zone's loads page has no comment, and the first zone's loads page
                // keeps its own.
                Select(second.Loads.TN);
                Assert.Equal("", comment.Text);
                Select(first.Loads.TN);
                Assert.Equal("Loads of the first zone", comment.Text);
            }
            finally
            {
                SC_ProgData.Options.OptionsView.CommentsOnForms.Val = option;
                main.setParentFormForForms();
            }
        }
    }
}
