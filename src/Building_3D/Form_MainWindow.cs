/*
 * Main window of a desktop program that shows a project tree, a 3D view, an edit panel and an info
 * panel with calculation controls. It passes nearly every menu, toolbar and tree action to the
 * static helpers SC_ProgData, SC_WUFIplus, SC_D and SC_LS, which hold the shared project state.
 * The constructor picks a batch or an interactive layout from the command-line arguments. Shown
 * then starts the batch form or loads a file named on the command line. Static flags such as
 * SC_D.AcceptDataChange_, coIgnoreComboBoxScope and SC_WUFIplus.coInnerLoopDo coordinate the
 * handlers, and pause, cancel, all-cases runs and window closing all work through the calculation
 * flags.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;  
using System.Media;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using BranoRia;
using TallaNia;
using RS_Forms;
using MelmeLio;
using RS_Output;
using Logo_W;
using EvreNia;
using static RS_Forms.Form_BaseExtDialog;
using Building_3D.Properties;

namespace Building_3D
{
    /// <summary>
    /// Zusammenfassung für Form_MainWindow.
    /// </summary>
    public class Form_MainWindow : Form
    {
        /// <summary>
        /// Colour index last applied to the data state label by setResLed_. Comparing against it
        /// avoids reassigning the same image on every call. Values 0 to 2 map to the three LED
        /// images of the tree image list.
        /// </summary>
        int KindColor_Previous = -1;
        /// <summary>
        /// Copy of the command line. Shown reads it to load a project or to start the batch run,
        /// and WndProc passes it on to fbm.calculate after a WM_COPYDATA load.
        /// </summary>
        private string[] args;
        /// <summary>
        /// Set by WndProc when WM_QUERYENDSESSION arrives. It is cleared only in the branch of
        /// FormClosing that refuses a close while a calculation is running.
        /// </summary>
        private bool systemShutdown = false;
        /// <summary>
        /// Two set-up paths share this constructor. With args {"C", "R", ...} the batch path runs,
        /// fbm.IndexFile becomes 2 and coBatchModeR becomes true. With {"C", x} for any other x,
        /// the batch form keeps its own IndexFile. Every other argument list takes the interactive
        /// path, including {"SKP", path}, a single path or no arguments at all, and the actual file
        /// handling waits for Shown.
        /// </summary>
        public Form_MainWindow(string[] args)
        {
            InitializeComponent();
            // The recovery timer stays off until loadRecoveryAtProgramStart receives it at the end
            // of the constructor, so no recovery copy is written while start-up is still running.
            timerSaveRecovery.Enabled = false;
            // Fonts for all controls are set first, so the bold fontFormsB given to the
            // active-data label on the next line is the one that stays.
            SC_D.SetFonts(this);
            toolStripLabel_ActData.Font = SC_D.fontFormsB;

            // The arguments are copied so that later changes to the caller's array do not alter
            // what Shown and WndProc pass on to the batch form.
            this.args = (string[])args.Clone();
            // SC_ProgData.FormMainWindow is pointed at this form before either set-up path runs,
            // so both batch and interactive start-up can reach the window through it.
            SC_ProgData.FormMainWindow = this;
            // This static reference gives Form_BaseIntDialog access to the Assign data button on
            // the main toolbar.
            Form_BaseIntDialog.ButtonAssignData = toolStripButtonAssignData;
            // Umgebungsvariable setzen
#pragma warning disable CS8604 // Mögliches Nullverweisargument.
            System.Environment.SetEnvironmentVariable("OMP_NUM_THREADS", "1");
#pragma warning restore CS8604 // Mögliches Nullverweisargument.
            // Batch mode needs at least two arguments with "C" first. A single argument is treated
            // as a project file in Shown, and two arguments starting with "SKP" as a SketchUp
            // file.
            if (args.Length > 1)
            {
                // The test is an exact, case-sensitive string compare, so a lower-case "c" falls
                // through to the interactive path.
                if (args[0] == "C")
                {
                    // coBatchMode and coNotBatchMode are kept as opposites. Code elsewhere tests
                    // either one, so both must be set together.
                    SC_ProgData.coBatchMode = true;
                    SC_ProgData.coNotBatchMode = false;
                    SC_ProgData.coBatchModeR = false;
                    // In batch mode the tree, 3D view, menu and toolbars stay hidden, and the
                    // batch form fills the whole window instead.
                    splitContainer1.Visible = false;
                    panel1.Visible = false; 
                    // fbm is created only here. In the interactive path it stays null, which is
                    // why Shown checks it before use.
                    fbm = new Form_BatchMode();
                    fbm.Dock = DockStyle.Fill;
                    fbm.Parent = this;
                    Controls.Add(fbm);
                    fbm.Visible = true; 
                    // A second argument of "R" makes the batch form start reading at argument
                    // index 2, because index 1 is used up by the flag itself.
                    if (args[1] == "R")
                    {
                        fbm.IndexFile = 2;
                        SC_ProgData.coBatchModeR = true;
                    }
                    // These lines override the designer's Maximized state, so the batch window
                    // opens at normal size.
                    WindowState = FormWindowState.Normal;
                    StartPosition = FormStartPosition.CenterScreen;
                    SC_ProgData.ActForm = fbm;
                    // Clearing coThread here means that calculations started in batch mode do not
                    // go through the interactive thread path. The interactive constructor path
                    // sets it back to true further down.
                    SC_WUFIplus.coThread = false;
                    // The tree reference is registered before New_Data in both paths, even though
                    // the tree stays hidden in batch mode.
                    SC_ProgData.Linked_TreeView = linkedTreeView1;
                    SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
                    // The batch path returns early, so none of the tree icons, combo box, dialog
                    // filters or recovery set-up below is done in batch mode.
                    return;
                }
            }
            // The two mode flags are set explicitly for interactive mode, because as statics they
            // may still hold any earlier value.
            SC_ProgData.coBatchMode = false;
            SC_ProgData.coNotBatchMode = true;
            // The comment-pane layout is chosen first, so SC_ProgData.parentControlForms is
            // already set when New_Data runs a few steps later.
            setParentFormForForms();
            SC_ProgData.Linked_TreeView = linkedTreeView1;
            SC_ProgData.panelInfoMainWindow_Right_ = panelInfoMainWindow_Right;
            // DuringMainWindowCreation runs after both the tree and the right info panel have been
            // registered with SC_ProgData.
            SC_ProgData.DuringMainWindowCreation();
            // The 3D view is created inside the lower panel of the left split container.
            // getScreenPositionOGL relies on this layout.
            SC_ProgData.formOGL = new FormInt_OGL(splitContainer2.Panel2);
            // In interactive mode New_Data runs only after formOGL exists. The batch path never
            // creates the 3D view.
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            // IndexMaxIconsAtStart holds the last index of the built-in tree icons, and the
            // component icons are appended after it. With the 62 tree images (0 to 61) it is 61,
            // so component icon B0 lands at 62 and B20 at 82.
            SC_ProgData.IndexMaxIconsAtStart = imageList_TreeView.Images.Count - 1;
            // Each component image is appended in its original order, so B0 through B20 keep their
            // relative order in the tree list.
            foreach (Image im in imageList_ComponentIcons.Images)
            {
                imageList_TreeView.Images.Add(im);
            }
            // The component list has been copied into the tree list and is not needed again, so it
            // is disposed and set to null. Any later use of imageList_ComponentIcons would
            // therefore fail.
            imageList_ComponentIcons.Dispose();
            imageList_ComponentIcons = null;
            setComboboxCalculationScope(true);
            // The handler is called directly with null arguments to apply the initial results view
            // state. It does not read sender or e.
            toolStripComboBox_ViewStateResults_SelectedIndexChanged(null, null);
            // The Reopen submenu is filled from the recent file names already stored in the
            // options.
            setMenuReopen(SC_ProgData.Options);
            // Both project dialogs start in the project directory configured in the options.
            ActualizeInitialProjectDirectories();
            // WinForms filters alternate a description and a pattern, separated by |. This one has
            // a single XML pair.
            openFileDialogImportDBXML.Filter = SC_D.tr("XML files") + " (*.xml)|*.xml";
            // The open dialog lists project files in both the .mwp and the XML format. Line 105
            // then appends the SketchUp geometry filter to the same string.
            openFileDialog1.Filter =  SC_D.sGener(false, Program.snameProg, " - ", true, "project files", false, " (*.mwp)|*.mwp", false, "|XML " + Program.snameProg, false, true, " - ", "project files", false, " (*.xml)|*.xml");
            // The save filter gets no geometry entry, so saving is offered only as .mwp or .xml.
            saveFileDialog1.Filter = SC_D.sGener(false, Program.snameProg, " - ", true, "project files", false, " (*.mwp)|*.mwp", false, "|XML " + Program.snameProg, " - ", true,  "project files", false, " (*.xml)|*.xml");
            saveFileDialogJSON.Filter = SC_D.sGener(false, "JSON " + Program.snameProg, " - ", true, "project files", false, " (*.json)|*.json");
            // The appended piece starts with its own | so that it becomes a further
            // description/pattern pair after the XML entry.
            openFileDialog1.Filter += SC_D.sGener(false, "|", Program.snameProg, false, " - SketchUp", " ", "geometry files", false, " (*.wps)|*wps");
            // Table background and topic colours from the options are handed to the report output
            // once, here.
            SC_Output.setExternData(SC_ProgData.Options.UseColorBkgTables, SC_ProgData.Options.ColorBkgTables, SC_ProgData.Options.ColorBkgTopic, SC_ProgData.Options.ColorFontTopic);
            // OKcalc starts out false so that the start and cancel buttons stay hidden until a
            // data check reports the project as calculable.
            SC_ProgData.OKcalc = false;
            setButtonsCalcAfterCheck();
            // The tree context menu is created here rather than by the designer.
            // ShowButtonsToolStripProject_ fills it with the same actions as the visible project
            // toolbar buttons.
            contextMenuStrip_TreeNode = new System.Windows.Forms.ContextMenuStrip();

            // The tree shows this menu on right click. It stays empty until
            // ShowButtonsToolStripProject_ adds entries, and HideAllButtonsToolStripProject
            // empties it again.
            linkedTreeView1.ContextMenuStrip = contextMenuStrip_TreeNode;
            // In interactive mode coThread follows coThreadPossible, the counterpart of the batch
            // path clearing it. The right-click all-cases run restores it in the same way when it
            // ends.
            SC_WUFIplus.coThread = SC_WUFIplus.coThreadPossible;
            // The unit label is built after the tree reference has been set, because
            // setLabelUnitSystem reads Linked_TreeView.SelectedNode.
            setLabelUnitSystem();
            if (!DesignMode)
            {
                SC_D.Translate_Form_RetainOrigNames(this);
                SC_D.Translate_Form_RetainOrigNames(SC_ProgData.formOGL);
            }
            // List data is translated only during construction. After this point translation of
            // list entries is switched off.
            SC_D.coTranslateListData = false;
            Icon = Properties.Resources.WUFI_ph;
            // The vertex size option is pushed to the 3D view once, here.
            SC_ProgData.formOGL.OGL.SizeVertices = SC_ProgData.Options.OptionsView.SizeVertices.Val;
            // coIgnoreComboBoxScope starts as true, so the SelectedIndexChanged events raised
            // while setComboboxCalculationScope filled the combo box were ignored. Only after this
            // flag is cleared does the explicit call below apply the scope once.
            coIgnoreComboBoxScope = false;
            toolStripComboBox_CalcScope_SelectedIndexChanged(null, null);
            // Both help hooks of Form_BaseExtDialog point at the same SC_ProgData.setHelp method
            // group.
            Form_BaseExtDialog.ProcHelp = SC_ProgData.setHelp;
            Form_BaseExtDialog.ProcHelpe = SC_ProgData.setHelp;
            // Loading a recovery copy may replace the project just created by New_Data, which is
            // why this runs last among the data steps.
            SC_ProgData.loadRecoveryAtProgramStart(timerSaveRecovery);
            // This separator and the update item below are hidden at start, and this class never
            // shows them again.
            toolStripSeparator18.Visible = false;
            updateMaterialsassembliesToolStripMenuItem.Visible = false;
        }



        /// <summary>
        /// Save and Save As differ here only in the first argument to SaveData: false for this
        /// handler and true for saveasToolStripMenuItem_Click. The designer wires both the toolbar
        /// button and the File menu Save item to this handler.
        /// </summary>
        private void saveToolStripButton_Click(object sender, System.EventArgs e)
        {
            SC_ProgData.SaveData(false, saveFileDialog1);
        }

        /// <summary>
        /// The designer wires both the toolbar Open button and the File menu Open item to this
        /// handler.
        /// </summary>
        private void openToolStripButton_Click(object sender, System.EventArgs e)
        {
            // AcceptDataChange_ is switched off while a file is loaded so that change
            // notifications raised during loading are not accepted. It is always switched back on
            // afterwards, including when the user cancels or loading fails.
            SC_D.AcceptDataChange_ = false;
            // If the unsaved-data check returns false, nothing is loaded and only the flag reset
            // at the end runs.
            if (SC_ProgData.WarningDataChanged_CanContinue(saveFileDialog1))
            {
                if (SC_ProgData.LoadData(openFileDialog1))
                {
                    // After a successful load, the scope combo box is rebuilt to the loaded
                    // project's scope and Data_Changed is raised for the active case. A failed
                    // load skips both steps.
                    setComboboxCalculationScope(false);
                    SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                }
            }
            SC_D.AcceptDataChange_ = true;
        }
        /// <summary>
        /// This does the same as the toolbar Open handler but can be called from outside the form.
        /// Its parameter hides the field of the same name, so the dialog that is passed in is the
        /// one used for loading.
        /// </summary>
        public void openFile(OpenFileDialog openFileDialog1)
        {
            // This body matches openToolStripButton_Click step for step, except that the loading
            // dialog comes from the caller.
            SC_D.AcceptDataChange_ = false;
            if (SC_ProgData.WarningDataChanged_CanContinue(saveFileDialog1))
            {
                if (SC_ProgData.LoadData(openFileDialog1))
                {
                    setComboboxCalculationScope(false);
                    SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                }
            }
            SC_D.AcceptDataChange_ = true;
        }
        private void menuStrip1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the unit-system label on the main toolbar from the options. The scope handler
        /// calls it after each selection, and the constructor calls it once.
        /// </summary>
        public void setLabelUnitSystem()
        {
            // DimensionsVG value 2 stands for outer dimensions; every other value is shown as
            // inner.
            string dim = SC_D.tr("Inner"); if (SC_ProgData.Options.DimensionsVG.Val == 2) dim = SC_D.tr("Outer");
            // The label reads language/unit system/dimension type, for example "1/SI/Inner
            // dimensions". In passive-house scope the certificate criteria are appended after one
            // more slash.
            string s = SC_ProgData.Options.Language_ID.ToString() + "/" + SC_ProgData.Options.UnitSystem.ToString() + "/" + SC_D.tr(dim) + " " + SC_D.tr("dimensions");
            // The suffix is read from the active case's PH_Variant, not from the program options.
            if (SC_ProgData.Scope_PassiveHouse()) s += "/" + SC_ProgData.VariantAct.PH_Variant.CertificateCriteria_PH.ToString();
            toolStripLabel_UnitSystem.Text = s;
            // Only a selected node is passed on, because Actualize_LabelActData reads the node's
            // Text and Parent and would fail on null.
            if (SC_ProgData.Linked_TreeView.SelectedNode != null)  Actualize_LabelActData(SC_ProgData.Linked_TreeView.SelectedNode);
        }

        /// <summary>
        /// Both the toolbar button and the File menu item are wired to this handler. If the save
        /// prompt is refused, the current project is left untouched.
        /// </summary>
        private void newToolStripButton_Click_1(object sender, System.EventArgs e)
        {
            if (SC_ProgData.WarningDataChanged_CanContinue(saveFileDialog1))
            {
                SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
                SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Before the about box is shown modally, it receives its texts and a licence line made
            // of the user company, application version, database version and expiry time.
            Form_Logo_W fl = new Form_Logo_W();
            SC_ProgData.SetText_Logo(fl);
            fl.setLicence(SC_ProgData.CFG.getUserCompany(), Application.ProductVersion.ToString(), SC_ProgData.sDBVersion, SC_ProgData.CFG.getExpireTime());
            fl.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, where a running calculation or unsaved data can keep the
            // window open.
            this.Close();
        }

        private void materialsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // If WarnVersionExit returns true, the handler stops before any database window opens.
            // The same guard comes before most database entries.
            if (SC_ProgData.WarnVersionExit()) return;
            // The first argument selects the database that start_DB_Universal opens. By the menu
            // items wired to each handler, 0 is materials, 1 assemblies, 2 windows, 3 climates, 4
            // emission sources, 5 HVAC devices and 6 day profiles.
            SC_ProgData.start_DB_Universal(0, true, null);
        }
        private void constructionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            SC_ProgData.start_DB_Universal(1, true, null);
        }

        private void windowsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            SC_ProgData.start_DB_Universal(2, true, null);
        }

        private void climateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            // Despite its name, the designer wires this handler to the HVAC device menu item. The
            // Climates item uses toolStripMenuItem8_Click with index 3.
            SC_ProgData.start_DB_Universal(5, true, null);
        }

        /// <summary>
        /// Public setter for the window title. Load uses it with the caption from
        /// SC_ProgData.getMainWindowCaption.
        /// </summary>
        public void setCaption(string caption)
        {
            Text = caption;
        }

        private void Form_MainWindow_Load(object sender, System.EventArgs e)
        {
            // The caption is set in Load, which runs after the constructor has finished.
            setCaption(SC_ProgData.getMainWindowCaption());
        }

        /// <summary>
        /// Index of the scope entry last applied by the scope handler.
        /// </summary>
        public int LastCalcScopeComoboxIndex = 0;
        /// <summary>
        /// This restores the combo box to the index stored by the last scope change handler and
        /// then re-enables the handler.
        /// </summary>
        public void setLastCalcScope()
        {
            // If coIgnoreComboBoxScope is still true on entry, the handler ignores the selection
            // change raised here. The flag is cleared only afterwards, so the old scope returns to
            // the combo box without being applied again.
            toolStripComboBox_CalcScope.SelectedIndex = LastCalcScopeComoboxIndex;
            coIgnoreComboBoxScope = false;
        }

        private void generalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            // The options dialogs from this menu differ only in the trailing number passed to
            // Form_Edit_NameAndData: none for General, 1 for Colors, 2 for View, 3 for Usibility,
            // 4 for Export and 5 for Passive. Clicking the unit-system label also opens this
            // General page.
            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(Form_Edit_NameAndData.Num_FormShow.GeneralProgData, SC_ProgData.Options, SC_ProgData.formOGL.OGL);
            fenad.ShowDialog();

        }

        private void colorsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(Form_Edit_NameAndData.Num_FormShow.GeneralProgData, SC_ProgData.Options, SC_ProgData.formOGL.OGL, null, 1);
            fenad.ShowDialog();

        }

        public void MakeButtonsOftoolStrip_ProjectUnVisible()
        {
            // The loop starts at 1 and stops before the last item, so the leading and trailing
            // separators of the project toolbar keep their visibility and only the buttons between
            // them are hidden.
            for (int N = 1; N < toolStrip_Project.Items.Count - 1; N++) toolStrip_Project.Items[N].Visible = false;
        }

        /// <summary>
        /// sender and e are never read, which allows the constructor to call this handler directly
        /// with null. The handler writes the scope in two places, rebuilds the dependent views only
        /// on a real change, and remembers the selected index.
        /// </summary>
        private void toolStripComboBox_CalcScope_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Programmatic changes to the combo box are ignored while coIgnoreComboBoxScope is
            // set.
            if (coIgnoreComboBoxScope) return;
            // The previous scope is read from the options before they are overwritten, so the
            // comparison below sees the old value.
            int oldScope = SC_ProgData.Options.CalculationScope.Val;
            // Each combo item carries an object array whose first element is the scope number as
            // an int. The scope is written both into the project data and into the program options
            // so that the two stay equal.
            SC_ProgData.d.CalculationScope.Val = (int)((object[])(toolStripComboBox_CalcScope.SelectedItem as ListData).o)[0];
            SC_ProgData.Options.CalculationScope.Val = SC_ProgData.d.CalculationScope.Val;
            // When the scope really changes, every component in every case is flagged to rebuild
            // its part orientation list, and the tree and results info are rebuilt. Reselecting
            // the same scope only refreshes the warning button and the labels.
            if (oldScope != SC_ProgData.Options.CalculationScope.Val)
            {
                // The loop covers all cases in ListVariant, not only the active one.
                foreach (d_Variant v in SC_ProgData.d.ListVariant)
                {
                    foreach (d_Component c in v.Building.ListComponent)
                    {
                        c.coCreateNewListPartOrientation = true;
                    }
                }
                SC_ProgData.OKcalcPreviousCheck = false;
                SC_ProgData.coNotForceNewForm = false;
                SC_ProgData.setTreeView(true);
                SC_ProgData.FillList_MainResultsInfoMainWindow();
                // Data_Changed receives the combo box as sender and the scope value as the changed
                // object.
                SC_ProgData.Data_Changed(toolStripComboBox_CalcScope, SC_ProgData.d.CalculationScope);
            }
            // On every pass, whether or not the scope changed, the warning/results toggle is reset
            // to warnings.
            coShowResultsWarnings = true;
            seTexttoolStripButtonShowwarningResults();
            // The index is stored after all other work, so setLastCalcScope can return to this
            // entry.
            LastCalcScopeComoboxIndex = toolStripComboBox_CalcScope.SelectedIndex;
            setLabelUnitSystem();
            // The thousands separator in reports is switched on only in passive-house scope.
            SCReport.coFormatCommaThausendSeparator = SC_ProgData.Scope_PassiveHouse(); 
        }

        /// <summary>
        /// costart is not read inside this method.
        /// </summary>
        private void setComboboxCalculationScope(bool costart)
        {
            // The list is rebuilt from the list data every time, so a change of language
            // (LanChanged) also changes the item texts.
            toolStripComboBox_CalcScope.Items.Clear();
            // The entries come from the list data at IndexList_CalculationScope. The o field of
            // each entry must be an object array whose first element is an int scope number, or
            // the casts below throw.
            ListListData LList = SC_D.getListData(SC_ProgData.IndexList_CalculationScope);
            foreach (ListData l in LList)
            {
                toolStripComboBox_CalcScope.Items.Add(l);
                // The item whose scope number matches the project's scope is selected. If none
                // matches, the first item is chosen below, and that selection fires the change
                // handler unless coIgnoreComboBoxScope is set.
                if ((int)((object[])(l as ListData).o)[0] == SC_ProgData.d.CalculationScope.Val) toolStripComboBox_CalcScope.SelectedItem = l;
            }
            // SelectedIndex stays -1 when no entry matched. The fallback needs at least one entry
            // in the list, because index 0 is otherwise out of range.
            if (toolStripComboBox_CalcScope.SelectedIndex < 0)
            {
                toolStripComboBox_CalcScope.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Applies the results view state and then refreshes the error/results display of the info
        /// panel. The constructor calls it directly with null arguments.
        /// </summary>
        private void toolStripComboBox_ViewStateResults_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SC_ProgData.setViewStateResults();
            SC_ProgData.FormInfoInMainWindow_.RefeshErrorResults();
        }

        /// <summary>
        /// Shown is raised once, after the window is first displayed, so this is where the
        /// command-line arguments are acted on.
        /// </summary>
        private void Form_MainWindow_Shown(object sender, System.EventArgs e)
        {

            // In batch mode the calculation is started only once the window has been shown, so the
            // batch form is visible and painted before the work begins.
            if (SC_ProgData.coBatchMode)
            {
                // fbm exists only when the constructor took the batch path.
                if (fbm != null)
                {
                    fbm.Refresh();
                    fbm.calculate(args);
                }
            }
            else
            {
                // A single argument is taken as a project file path. A missing file is skipped
                // without any message, and the program starts with the new empty project.
                if (args.Length == 1)
                {
                    if (File.Exists(args[0]))
                    {
                        string fileNameOld = SC_ProgData.fileName;
                        SC_ProgData.fileName = args[0];
                        if (!SC_ProgData.LoadData(null)) SC_ProgData.fileName = fileNameOld; // a refused file leaves the open project's name
                        // The scope combo box is rebuilt whether or not the load succeeded, so it
                        // matches whichever project ends up open.
                        setComboboxCalculationScope(true);
                    }
                }
                else if (args.Length == 2)
                {
                    // The window is painted first because loading a SketchUp file can take time.
                    Refresh();
                    // Only an exact "SKP" first argument causes the second one to load. Any other
                    // pair of arguments loads nothing here.
                    if (args[0] == "SKP")
                    {
                        if (File.Exists(args[1]))
                        {
                            SC_ProgData.fileName = args[1];
                            SC_ProgData.LoadData(null);
                        }
                    }
                }
                // The info-window button icon is set after any load. Data_Changed for the active
                // case then refreshes the views, whether a file was loaded or the empty project
                // remains.
                setImage_toolStripButton_HideShowInfoWindow();
                SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
            }
            // Data change acceptance is turned on only here, after the first load, so that nothing
            // done during construction counts as a user change.
            SC_D.AcceptDataChange_ = true;
            // Both steps run after the window is shown, when splitContainer4 has its displayed
            // size. setSplitterCommentDistance measures from that container's Width or Height.
            setButtonComments();
            setSplitterCommentDistance();
        }

        /// <summary>
        /// KindColor picks one of three LED icons starting at tree image 21: 0 gives ledon_green
        /// (21), 1 gives ledon_yellow (22), 2 gives ledon_red (23). Other values would index
        /// outside these three images.
        /// </summary>
        public void setResLed_(int KindLed, int KindColor)
        {
            // Only KindLed 0 changes the LED image. Any other value skips the image but still
            // updates the warning/results button below.
            if (KindLed == 0)
            {
                // The image is replaced only when the colour changes. KindColor_Previous starts at
                // -1 so that the first call always sets an image.
                if (KindColor_Previous != KindColor)
                {
                    toolStripLabel_StateDataResults.Image = imageList_TreeView.Images[21 + KindColor];
                    KindColor_Previous = KindColor;
                }
            }
            // The warning/results toggle is offered only for the yellow state, and not while
            // passive-house shading is being preprocessed.
            toolStripButtonShowwarningResults.Visible = (KindColor == 1) && (!SC_ProgData.VariantAct.coPreprocessShadingPH);
            // Every state other than yellow, and always the passive-house scope, switches back to
            // showing warnings.
            if (KindColor != 1) coShowResultsWarnings = true;
            // Passive-house scope forces warnings even for the yellow state, where the button
            // could otherwise stay on results.
            if (SC_ProgData.Scope_PassiveHouse())
            {
                coShowResultsWarnings = true;
            }
            // The button text is refreshed on every call, so it always matches
            // coShowResultsWarnings.
            seTexttoolStripButtonShowwarningResults();
        }
        private void saveasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As passes true and Save passes false. Both use saveFileDialog1.
            SC_ProgData.SaveData(true, saveFileDialog1);
        }

        /// <summary>
        /// The designer wires this handler to the Scope/Sequence button on the info toolbar.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            int[] nr = null;
            // The scope/sequence dialog is offered only in the hygrothermal scope. In any other
            // scope nr stays null and nothing happens.
            if (SC_ProgData.Scope_WUFIplus()) nr = SC_ProgData.Options.NrsResult_WUFIplus;
            if (nr != null)
            {
                d_Variant v = SC_ProgData.VariantAct;
                // The result object list is cleared before it is collected, so repeated clicks do
                // not add duplicate entries.
                v.Results.objects_.Clear();
                // getObjects fills objects_ with the calculated result objects. The dialog
                // receives them as an array, together with the result numbers and the main result
                // list.
                v.Results.getObjects(Num_GetObjects.CalcResults);
                Form_Output_ScopeSequence frS = new Form_Output_ScopeSequence(v.Results.objects_.ToArray(), nr, SC_ProgData.List_MainResult);
                frS.ShowDialog();
                // Only an OK close refreshes the info panel. Cancel leaves the panel as it was.
                if (frS.DialogResult == DialogResult.OK)
                {
                    SC_ProgData.FormInfoInMainWindow_.RefeshErrorResults();
                }
            }
        }


        /// <summary>
        /// Empty and null entries in the recent file list are skipped. When every entry is empty
        /// the Reopen item is disabled and keeps its previous submenu.
        /// </summary>
        public void setMenuReopen(d_Options Options)
        {
            // cou counts only the non-empty names, and it decides whether the Reopen item is
            // enabled.
            int cou = 0;
            foreach (string s in Options.fileNames)
            {
                if (s != "" && s != null) cou++;
            }
            // Index 3 of the File menu is the Reopen item (New, separator, Open, Reopen).
            // Inserting items above it in the designer would make this line address the wrong
            // item.
            ToolStripMenuItem tmi = (fileToolStripMenuItem.DropDownItems[3] as ToolStripMenuItem);
            tmi.Enabled = cou > 0;
            if (tmi.Enabled)
            {
                // The old entries are cleared before refilling, so repeated calls do not stack
                // duplicates. The text of each entry is the full path that
                // toolStripMenuItem7_DropDownItemClicked later loads.
                tmi.DropDownItems.Clear();
                foreach (string s in Options.fileNames)
                {
                    if (s != "" && s != null) tmi.DropDownItems.Add(s);
                }
            }
        }

        /// <summary>
        /// This recursively adds one menu entry per tree node below TN, so the Input menu mirrors
        /// the whole subtree of the case.
        /// </summary>
        public void setMenuNavigateCase(ToolStripMenuItem tsmi, LinkedTreeNode TN)
        {
            // Each child node becomes a menu item with the node's text and icon, linked to the
            // node. The recursive call adds that node's own children under the item, so the
            // recursion depth equals the tree depth below TN.
            LinkedToolStripMenuItem tTN;
            foreach (LinkedTreeNode t in TN.Nodes)
            {
                // The image comes from imageList_TreeView at the node's ImageIndex. That list also
                // holds the component icons appended in the constructor.
                tTN = new LinkedToolStripMenuItem(t.Text, t, imageList_TreeView.Images[t.ImageIndex], dataCase1ToolStripMenuItem);
                tTN.ImageTransparentColor = Color.White;
                tsmi.DropDownItems.Add(tTN);
                setMenuNavigateCase(tTN, t);
            }
        }

        /// <summary>
        /// Handles a click on a recent-file entry under Reopen. Change acceptance is off for the
        /// whole load and is switched back on at the end in every branch.
        /// </summary>
        private void toolStripMenuItem7_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            SC_D.AcceptDataChange_ = false;
            // Both drop-downs are closed before the save prompt so that the prompt is not hidden
            // behind an open menu.
            toolStripMenuItem7.HideDropDown();
            fileToolStripMenuItem.HideDropDown();
            if (SC_ProgData.WarningDataChanged_CanContinue(saveFileDialog1))
            {
                // The entry text is used directly as the file path. setMenuReopen put the full
                // names there.
                string fi = e.ClickedItem.Text;
                // The menu text is the full file path, so a file that was moved or deleted since
                // it was recorded produces the "not found" warning instead of a load.
                if (File.Exists(fi))
                {
                    // The previous file name is kept so that it can be restored if LoadData
                    // refuses the file.
                    string fileNameOld = SC_ProgData.fileName;
                    SC_ProgData.fileName = fi;
                    if (SC_ProgData.LoadData(null))
                    {
                        setComboboxCalculationScope(false);
                        SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                        SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                    }
                    else SC_ProgData.fileName = fileNameOld; // a refused file leaves the open project's name
                }
                else MessageBox.Show(SC_D.tr("File") + ": " + fi + "\n" + SC_D.tr("not found") + ".", SC_D.tr("Warning"), MessageBoxButtons.OK);
            }
            SC_D.AcceptDataChange_ = true;
        }

        /// <summary>
        /// The active form is placed at the panel's top-left corner and sized to its client area.
        /// With no active form, nothing happens.
        /// </summary>
        private void splitContainer3_Panel1_ClientSizeChanged(object sender, System.EventArgs e)
        {
            // The active edit form is kept filling the upper right panel whenever that panel is
            // resized.
            if (SC_ProgData.ActForm != null)
            {
                SC_ProgData.ActForm.Top = 0;
                SC_ProgData.ActForm.Left = 0;
                SC_ProgData.ActForm.Width = splitContainer3.Panel1.ClientSize.Width;
                SC_ProgData.ActForm.Height = splitContainer3.Panel1.ClientSize.Height;
            }
        }

        /// <summary>
        /// Returns the screen position and size of the 3D view's drawing control. With the designer
        /// values, the Y offset below splitContainer1's top is 315 + 3 + 1 = 319 pixels.
        /// </summary>
        public void getScreenPositionOGL(out System.Drawing.Point p, out int oWidth, out int oHeight)
        {
            // The position is computed in screen coordinates. Y moves down past the tree panel and
            // splitter, plus one pixel of border, and X moves right past the 3D view's own
            // toolbar.
            p = this.PointToScreen(splitContainer1.Location);
            p.Y += splitContainer2.SplitterDistance + splitContainer2.SplitterWidth + 1;
            p.X += SC_ProgData.formOGL.toolStrip1.Width + 1;
            // Width and height are taken from the drawing control itself, not from the panel that
            // hosts the 3D form.
            oWidth = SC_ProgData.formOGL.OGL.OGLControl.Width;
            oHeight = SC_ProgData.formOGL.OGL.OGLControl.Height;
        }

        /// <summary>
        /// This builds the full path from the root, for example "Project/Case 1/Building" for a
        /// node two levels down.
        /// </summary>
        public void Actualize_LabelActData(TreeNode tn)
        {
            // A root node has no Parent, so for the root the label is just its own text.
            string s = "";
            s = tn.Text;
            while (tn.Parent != null)
            {
                tn = tn.Parent;
                s = tn.Text + "/" + s;
            }
            toolStripLabel_ActData.Text = s;
        }

        /// <summary>
        /// Every selection change in the tree updates the path label on the main toolbar.
        /// </summary>
        private void linkedTreeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            Actualize_LabelActData(e.Node);
        }

        /// <summary>
        /// The Input menu is rebuilt each time it opens. The project node and the active case node
        /// come first. The active case's children are then added at the same top level, not under
        /// the case entry, each with its own subtree.
        /// </summary>
        private void dataCase1ToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {
            dataCase1ToolStripMenuItem.DropDownItems.Clear();
            LinkedToolStripMenuItem tTN = new LinkedToolStripMenuItem(SC_ProgData.d.dProjectData.TN.Text, SC_ProgData.d.dProjectData.TN, imageList_TreeView.Images[SC_ProgData.d.dProjectData.TN.ImageIndex], dataCase1ToolStripMenuItem);
            tTN.ImageTransparentColor = Color.White;
            dataCase1ToolStripMenuItem.DropDownItems.Add(tTN);
            tTN = new LinkedToolStripMenuItem(SC_ProgData.VariantAct.TN.Text, SC_ProgData.VariantAct.TN, imageList_TreeView.Images[SC_ProgData.VariantAct.TN.ImageIndex], dataCase1ToolStripMenuItem);
            tTN.ImageTransparentColor = Color.White;
            dataCase1ToolStripMenuItem.DropDownItems.Add(tTN);
            setMenuNavigateCase(dataCase1ToolStripMenuItem, SC_ProgData.VariantAct.TN);
        }

        private void toolStripMenuItemEmissionSources_Click(object sender, EventArgs e)
        {
            SC_ProgData.start_DB_Universal(4, true, null);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            SC_ProgData.start_DB_Universal(6, true, null);
        }

        /// <summary>
        /// Called at both the start and the end of a calculation, and isWUFIplusCalculating decides
        /// which one it is. menuStrip1.Items[0] is the File menu, the first item the designer adds.
        /// </summary>
        public void WUFIplusCalculationStartedEnded()
        {
            // In batch mode the controls are hidden anyway, so the enable/disable step is skipped.
            if (SC_ProgData.coBatchMode) return;
            // The File menu, main toolbar and scope combo box are disabled while a calculation
            // runs and re-enabled when it ends.
            bool onoff = !SC_ProgData.isWUFIplusCalculating;
            menuStrip1.Items[0].Enabled = onoff;
            toolStrip_main.Enabled = onoff;
            toolStripComboBox_CalcScope.Enabled = onoff;
            // The 3D view form receives the same start/end notification.
            SC_ProgData.formOGL.WUFIplusCalculationStartedEnded();
            // The recovery timer is adjusted at each start and end of a calculation.
            SC_ProgData.setTimerRecovery();
           
        }


        #region WM_...
        protected override void WndProc(ref Message m)
        {
            // WM_QUERYENDSESSION (0x11) is sent when Windows is about to log off or shut down.
            // Only a flag is set here; FormClosing reads it to refuse closing while a calculation
            // is running.
            const int WM_QUERYENDSESSION = 17;
            // 0x4A is the Win32 WM_COPYDATA message. Its lParam points to a COPYDATASTRUCT.
            const int WM_COPYDATA = 0x4A;
            if (m.Msg == WM_QUERYENDSESSION)
            {
                systemShutdown = true;
            }
            else
            {
                // WM_COPYDATA carries a file path sent by the SketchUp plugin. It is acted on only
                // when SketchUp use is enabled in the options and no calculation or batch run is
                // active.
                if (m.Msg == WM_COPYDATA)
                {
                    if (SC_ProgData.Options.SKP.Use_SketchUP.Val)
                    {
                        if (!SC_ProgData.isWUFIplusCalculating && !SC_ProgData.coBatchMode)
                        {
                            // GetLParam unmarshals the structure at lParam into a new
                            // COPYDATASTRUCT, using the type read from the empty instance.
                            COPYDATASTRUCT cd;
                            cd = new COPYDATASTRUCT();
                            Type copyDataStruct = cd.GetType();
                            // lpData is marshalled as an ANSI string, as declared in
                            // COPYDATASTRUCT, so the sender must pass a null-terminated
                            // single-byte path.
                            cd = (COPYDATASTRUCT)m.GetLParam(copyDataStruct);
                            string fi = cd.lpData;
                            // A path that does not exist skips only the load. The info button and
                            // the Data_Changed refreshes below still run.
                            if (File.Exists(fi))
                            {
                                SC_ProgData.fileName = fi;
                                SC_ProgData.LoadData(null);
                            }
                            setImage_toolStripButton_HideShowInfoWindow();
                            SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                            SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                            if (fbm != null)
                            {
                                fbm.Refresh();
                                fbm.calculate(args);
                            }
                        }
                    }
                }

            }
            // The base handler is always called, so the messages handled above are also processed
            // normally.
            base.WndProc(ref m);
        }


        /// <summary>
        /// Decides whether the window may close. Every refusal path sets e.Cancel, and in
        /// interactive mode the unsaved-data prompt comes last.
        /// </summary>
        private void Form_MainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing during a calculation has three outcomes: during a system shutdown it is
            // refused, during an all-cases run it is refused, and otherwise the user is asked.
            if (SC_ProgData.isWUFIplusCalculating)
            {
                if (systemShutdown)
                {
                    // The flag is reset so that a later manual close is not mistaken for a
                    // shutdown.
                    systemShutdown = false;
                    e.Cancel = true;
                    MessageBox.Show(SC_D.tr("WUFI Plus calculations in-progress: Do not shut down computer!"), SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (SC_WUFIplus.coContinueCalcWUFICases)
                    {
                        e.Cancel = true;
                        MessageBox.Show(SC_D.tr("WUFI Plus performs calculations for all cases. End the calculations first."), SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The inner loop is paused while the question is shown and restored unchanged
                    // if the user answers No.
                    bool KeepLoop = SC_WUFIplus.coInnerLoopDo;
                    SC_WUFIplus.coInnerLoopDo = false;
                    if (MessageBox.Show(SC_D.tr("WUFI Plus performs calculations. Do you want cancel the calculation and program now ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SC_WUFIplus.coContinue = false;
                        SC_WUFIplus.coInnerLoopDo = false;
                        SC_WUFIplus.coContinueCalcWUFICases = false;
                        if (SC_WUFIplus.coThread)
                        {
                            SC_WUFIplus.ShowHide_InfoWaitingCalcEnd(true, false);
                        }
                        if (SC_WUFIplus.coThread)
                        {
                            // The UI thread polls the calculation thread in one millisecond joins
                            // until isWUFIplusCalculating becomes false. The flag, not the thread
                            // state, ends the loop.
                            while (SC_ProgData.isWUFIplusCalculating)
                            {
                                // Join(1) waits at most one millisecond, so the loop keeps
                                // rechecking the flag while the thread is alive. Once the thread
                                // has ended, the loop tests the flag alone.
                                if (SC_WUFIplus.CalcThread.IsAlive) SC_WUFIplus.CalcThread.Join(1);
                            }
                        }
                        SC_D.DataChanged = true;
                        // e.Cancel stays true here. In interactive mode the close is then finished
                        // further down with Application.Exit once the save prompt has been
                        // answered.
                        e.Cancel = true;
                        // In batch mode the batch form is told about the user abort. fbm exists
                        // there because the batch path created it.
                        if (SC_ProgData.coBatchMode) fbm.UserAbort();
                    }
                    else
                    {
                        SC_WUFIplus.coInnerLoopDo = KeepLoop;
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // In batch mode no save prompt appears, and the close goes ahead unless the
            // calculation branch above set e.Cancel.
            if (SC_ProgData.coBatchMode)
            {
                
            }
            else
            {
                // Recovery copies are deleted only after the user has chosen to continue past the
                // unsaved-data prompt. If the user cancels the prompt, the window stays open and
                // the copies remain.
                if (SC_ProgData.WarningDataChanged_CanContinue(saveFileDialog1))
                {
                    // Missing translations are written out only on the path where the user agreed
                    // to continue.
                    SC_D.OutputMissedTranslation();
                    SC_ProgData.deleteAllRecovery();
                    // This branch is reached only after a running calculation was cancelled.
                    // DataChanged is cleared so that Application.Exit does not ask about saving a
                    // second time.
                    if (e.Cancel)
                    {
                        SC_D.DataChanged = false;
                        Application.Exit();
                    }
                }
                else e.Cancel = true;
            }
        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Handler of the info toolbar's speed/results toggle. The designer wires it to
        /// toolStripButton_ShowResultsCalc.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The button text names the mode a click would switch to, not the current mode.
            SC_WUFIplus.coShowResults = !SC_WUFIplus.coShowResults;
            if (SC_WUFIplus.coShowResults) toolStripButton_ShowResultsCalc.Text = SC_D.tr("Maximum speed"); else toolStripButton_ShowResultsCalc.Text = SC_D.tr("Show results");
        }

        #endregion
        /// <summary>
        /// Splitter position to restore when the info panel is shown again. It is stored whenever
        /// setImage_toolStripButton_HideShowInfoWindow runs while coSetHeightInfoPanel is true, as
        /// it is at start.
        /// </summary>
        int Splitter3LastDistance;
        private void setImage_toolStripButton_HideShowInfoWindow()
        {
            // Panel2 counts as open when it is more than 3 pixels taller than its minimum size.
            // The button then shows the hide icon (11), otherwise the show icon (12).
            if (splitContainer3.Panel2.Height > splitContainer3.Panel2MinSize + 3) toolStripButton_HideShowInfoWindow.Image = imageList_H.Images[11]; else toolStripButton_HideShowInfoWindow.Image = imageList_H.Images[12];
            // The splitter position is remembered only for resizes made by the user. While
            // coSetHeightInfoPanel is false after a button click, the position the button itself
            // produced is not stored.
            if (coSetHeightInfoPanel) Splitter3LastDistance = splitContainer3.SplitterDistance;
        }

        /// <summary>
        /// Runs only while the form is visible. The icon update comes first, while
        /// coSetHeightInfoPanel may still be false after a button click. The flag is set to true
        /// afterwards, so later user drags are stored again.
        /// </summary>
        private void splitContainer3_Panel2_Resize(object sender, EventArgs e)
        {
            if (Visible)
            {
                setImage_toolStripButton_HideShowInfoWindow();
                coSetHeightInfoPanel = true;
            }
        }

        /// <summary>
        /// False only from a hide/show button click until the next panel resize. While it is false,
        /// the splitter position is not remembered.
        /// </summary>
        private bool coSetHeightInfoPanel = true;
        /// <summary>
        /// The button toggles between collapsing the info panel to its minimum height and restoring
        /// the last splitter position the user set.
        /// </summary>
        private void toolStripButton_HideShowInfoWindow_Click(object sender, EventArgs e)
        {
            coSetHeightInfoPanel = false;
            // With the default Panel2MinSize of 25, the panel counts as open above 28 pixels.
            // Closing moves the splitter to Height minus 25, and opening returns it to
            // Splitter3LastDistance.
            if (splitContainer3.Panel2.Height > splitContainer3.Panel2MinSize + 3) splitContainer3.SplitterDistance = splitContainer3.Height - splitContainer3.Panel2MinSize; else splitContainer3.SplitterDistance = Splitter3LastDistance;
        }
        /// <summary>
        /// True while the start, cancel and results buttons are in their calculable idle state.
        /// CalculationEnded clears it, so the next check redraws them.
        /// </summary>
        private bool coButtonsCalcVisible = false;
        /// <summary>
        /// In the hygrothermal and DIN 4108-2 scopes, coButtonsCalcVisible stops the buttons from
        /// being reset on every data check while they are already shown. Passive-house scope shows
        /// only the shading button.
        /// </summary>
        public void setButtonsCalcAfterCheck()
        {
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                // Setting coSplitterStarted here also allows later moves of the comment splitter
                // to be saved to the options.
                coSplitterStarted = true;
                // Index 4 of imageList_H is the start icon and 13 is the abort icon. They are
                // reset on every call in these two scopes, which also replaces the pause or
                // continue icon set by StartCalc_.
                toolStripButton_StartCalc.Image = imageList_H.Images[4];
                toolStripButton_AbortCalc.Image = imageList_H.Images[13];
                toolStripButton_StartCalc.Text = SC_D.tr("Start");
                if (SC_ProgData.OKcalc)
                {
                    if (!coButtonsCalcVisible)
                    {
                        toolStripButton_StartCalc.Visible = true;
                        toolStripButton_AbortCalc.Enabled = false;
                        toolStripButton_AbortCalc.Visible = true;
                        toolStripButton_ShowResultsCalc.Enabled = false;
                        toolStripButton_ShowResultsCalc.Visible = true;

                        toolStripLabel_StartDateCalc.Visible = false;
                        myToostripProgressBar_Calc.Visible = false;
                        toolStripLabel_EndDateCalc.Visible = false;
                        toolStripSeparator6.Visible = true;
                        toolStripSeparator5.Visible = true;
                        toolStripSeparator8.Visible = false;
                        toolStripButton_MainResultsSuccesion.Visible = true;
                    }
                }
                else
                {
                    // When the project is not calculable, every calculation control and separator
                    // is hidden. coButtonsCalcVisible is cleared, so the next calculable check
                    // shows them again.
                    toolStripButton_StartCalc.Visible = false;
                    toolStripButton_AbortCalc.Visible = false;
                    toolStripButton_ShowResultsCalc.Visible = false;
                    toolStripLabel_StartDateCalc.Visible = false;
                    toolStripLabel_EndDateCalc.Visible = false;
                    myToostripProgressBar_Calc.Visible = false;
                    coButtonsCalcVisible = false;
                    toolStripSeparator6.Visible = false;
                    toolStripSeparator5.Visible = false;
                    toolStripSeparator8.Visible = false;
                    toolStripButton_MainResultsSuccesion.Visible = false;
                }
                toolStripLabel_ThermalCalc.Visible = false;
                // The flag follows OKcalc, so the next call with OKcalc true and the buttons
                // already shown leaves their current state alone.
                coButtonsCalcVisible = SC_ProgData.OKcalc;
            }
            else
            if (SC_ProgData.Scope_PassiveHouse())
            {
                // In passive-house scope most calculation controls are hidden. Only the start
                // button may appear, relabelled for shading.
                bool fal = false;
                toolStripButton_MainResultsSuccesion.Visible = fal;
                toolStripButton_StartCalc.Text = SC_D.tr("Calculate WUFI shading");
                // With no calculation case, only the start icon is reset, and the button keeps its
                // current visibility.
                if (SC_ProgData.VariantCalc != null)
                {
                    // The shading button appears only when the case can be calculated and monthly
                    // WUFI shading is selected. Without preprocessed shading its label gets the
                    // suffix "(control)".
                    toolStripButton_StartCalc.Visible = SC_ProgData.OKcalc && SC_ProgData.VariantCalc.PH_Variant.UseWUFIShadingMeanMonth.Val;
                    if (!SC_ProgData.VariantCalc.coPreprocessShadingPH) toolStripButton_StartCalc.Text += " (" + SC_D.tr("control") + ")";
                }
                else toolStripButton_StartCalc.Image = imageList_H.Images[4];
                toolStripButton_AbortCalc.Visible = fal;
                toolStripButton_ShowResultsCalc.Visible = fal;
                toolStripSeparator5.Visible = fal;
                toolStripSeparator8.Visible = fal;
                myToostripProgressBar_Calc.Visible = fal;
                coButtonsCalcVisible = false;
            }

        }

        /// <summary>
        /// Batch form. Only the batch path of the constructor sets it, and it is null otherwise.
        /// </summary>
        public Form_BatchMode fbm = null;

        /// <summary>
        /// While a calculation runs, this method does not start anything. It toggles between pause
        /// and continue by flipping coInnerLoopDo and swapping the icon between image 5 and image
        /// 8.
        /// </summary>
        public void StartCalc_()
        {
            // CalcThermalHygrothermal value 2 requires the passive-house requirement check to
            // pass, otherwise the calculation is not started.
            if (SC_ProgData.VariantCalc.CalcThermalHygrothermal.Val == 2)
            {
                if (!SC_ProgData.CheckIfMeetPHRequirements10Percent_())
                {
                    return;
                }
            }
            // While a calculation runs, the start button acts as a pause/continue toggle, so no
            // new run is started.
            if (SC_ProgData.isWUFIplusCalculating)
            {
                SC_WUFIplus.coInnerLoopDo = !SC_WUFIplus.coInnerLoopDo;
                if (SC_WUFIplus.coInnerLoopDo)
                {
                    toolStripButton_StartCalc.Image = imageList_H.Images[5];
                    toolStripButton_StartCalc.Text = SC_D.tr("Pause");
                }
                else
                {
                    toolStripButton_StartCalc.Image = imageList_H.Images[8];
                    toolStripButton_StartCalc.Text = SC_D.tr("Continue");
                }
            }
            else
            {
                // CanStartCalculation on the active case gates everything below. A false result
                // leaves the buttons unchanged.
                if (SC_ProgData.VariantAct.CanStartCalculation())
                {
                    // Pending edits in the active form are applied first, so the temporary
                    // calculation file is written from current data.
                    SC_ProgData.ActForm.DoDefault(Num_BaseDialogDefault.Apply);
                    // The calculation starts only if the temporary directory exists or can be
                    // created and the temporary file was written. Otherwise the method returns
                    // silently with the buttons unchanged.
                    if (SC_WUFIplus.CheckCreateTmpDirectory())
                    {
                        if (SC_WUFIplus.setFileCalcTmp(true, SC_ProgData.VariantAct))
                        {
                            // In DIN 4108-2 scope the thermal-only label is shown. The date labels
                            // take the scope's start and end from SC_ProgData rather than from the
                            // case.
                            if (SC_ProgData.Scope_DIN4108_2())
                            {
                                toolStripLabel_ThermalCalc.Visible = true;
                                toolStripLabel_StartDateCalc.Text = SC_WUFIplus.DateTime_String(SC_ProgData.StartCalc_DIN4108_2);
                                toolStripLabel_EndDateCalc.Text = SC_WUFIplus.DateTime_String(SC_ProgData.EndCalc_DIN4108_2);
                            }
                            else
                            {
                                toolStripLabel_ThermalCalc.Visible = SC_ProgData.VariantCalc.OnlyThermalCalculation();
                                string s = SC_WUFIplus.DateTime_String(SC_ProgData.VariantAct.CalcStart.Val);
                                // A preliminary time above 1e-7 counts as set. The start label
                                // then shows a range, "preliminary start - start".
                                if (SC_ProgData.VariantAct.PreliminaryCalcTime.Val > 0.0000001) s = SC_WUFIplus.DateTime_String(SC_ProgData.VariantAct.DT_CalcStartPreliminaryCalc) + " - " + s;
                                toolStripLabel_StartDateCalc.Text = s;
                                toolStripLabel_EndDateCalc.Text = SC_WUFIplus.DateTime_String(SC_ProgData.VariantAct.CalcEnd.Val);
                            }
                            // The toolbar switches to its running state only outside batch mode,
                            // where these buttons are on screen.
                            if (SC_ProgData.coNotBatchMode)
                            {
                                if (SC_WUFIplus.coShowResults) toolStripButton_ShowResultsCalc.Text = SC_D.tr("Maximum speed"); else toolStripButton_ShowResultsCalc.Text = SC_D.tr("Show results");
                                toolStripButton_StartCalc.Image = imageList_H.Images[5];
                                toolStripButton_StartCalc.Text = SC_D.tr("Pause");
                                toolStripButton_AbortCalc.Enabled = true;
                                toolStripButton_MainResultsSuccesion.Visible = false;
                                toolStripButton_ShowResultsCalc.Visible = true;
                                toolStripButton_ShowResultsCalc.Enabled = true;
                                toolStripLabel_StartDateCalc.Visible = true;
                                myToostripProgressBar_Calc.Visible = true;
                                toolStripLabel_EndDateCalc.Visible = true;
                            }
                            // The run starts only after the buttons and labels have been put into
                            // their running state.
                            SC_WUFIplus.Start_and_Calculate_WUFIplus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// In the hygrothermal and DIN 4108-2 scopes, this button starts, pauses or continues a
        /// calculation. In passive-house scope it runs the shading preprocessing, and in any other
        /// scope it does nothing.
        /// </summary>
        private void toolStripButton_StartCalc_Click(object sender, EventArgs e)
        {
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                if (!SC_ProgData.isWUFIplusCalculating)
                {
                    // Scope 4 is the all-cases scope, for which the warning about overwriting
                    // results from another scope is skipped.
                    if (SC_ProgData.Options.CalculationScope.Val != 4)  // alle Falle
                    {
                        // A LastCalculationScope of 0 means no earlier result, so no question is
                        // asked.
                        if (SC_ProgData.VariantCalc.LastCalculationScope.Val > 0)
                        {
                            // For example, a case last calculated in scope 2 with the combo box
                            // now on scope 3 asks before continuing. Equal scopes ask nothing.
                            if (SC_ProgData.VariantCalc.LastCalculationScope.Val != SC_ProgData.Options.CalculationScope.Val)
                            {
                                string s = SC_D.tr("Last calculation scope") + ": " + SC_ProgData.VariantCalc.LastCalculationScope.ToString() + ".\n\n" +
                                           SC_D.tr("Current calculation scope") + ": " + SC_ProgData.Options.CalculationScope.ToString() + ".\n\n" +
                                            SC_D.tr("Last results will be overriden. Continue anyway ?");
                                if (SC_D.ShowMessage(s, entext.ProbablyContinue, MessageBoxIcon.Asterisk, MessageBoxButtons.YesNo) == DialogResult.No) return;
                            }
                        }
                    }
                }
                // ListS is cleared on every click that reaches this point, including a click that
                // only pauses or continues.
                ListS.Clear();
                StartCalc_();
            }
            else
            {
                if (SC_ProgData.Scope_PassiveHouse())
                {
                    // In passive-house scope the button runs the shading preprocessing
                    // synchronously and then refreshes the active form and the data state.
                    SC_ProgData.VariantCalc.CalcPreprocessPHShading();
                    SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.Actualize);
                    SC_ProgData.Data_Changed(this, SC_ProgData.VariantCalc);
                }
            }
        }

        private void toolStripButton_AbortCalc_Click(object sender, EventArgs e)
        {
            // The calculation is paused while the confirmation is shown. A No answer restores the
            // previous pause state.
            bool KeepLoop = SC_WUFIplus.coInnerLoopDo;
            SC_WUFIplus.coInnerLoopDo = false;
            if (MessageBox.Show(SC_D.tr("You have activated 'Cancel'. Do you want cancel the calculation now ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SC_WUFIplus.coContinue = false;
                SC_WUFIplus.coContinueCalcWUFICases = false;
                if (SC_WUFIplus.coThread)
                {
                    SC_WUFIplus.ShowHide_InfoWaitingCalcEnd(true, false);
                }
            }
            else SC_WUFIplus.coInnerLoopDo = KeepLoop;
            ListS.Add(SC_D.tr("Calculation cancelled by user") + ".");
        }
        /// <summary>
        /// ListS collects the messages shown in the summary after an all-cases run. It is cleared
        /// before each run.
        /// </summary>
        private List<string> ListS = new List<string>();

        /// <summary>
        /// True when the warnings/results button offers warnings. The scope handler and setResLed_
        /// force it back to true.
        /// </summary>
        public bool coShowResultsWarnings = false;
        public bool coLastShowResultsWarnings = false;

        /// <summary>
        /// This can be called when a calculation finishes. BeginInvoke queues the UI updates on the
        /// form's thread and returns without waiting for them.
        /// </summary>
        public void CalculationEnded()
        {
            coButtonsCalcVisible = false;
            // coButtonsCalcVisible is cleared first so that setButtonsCalcAfterCheck resets the
            // buttons to their idle state.
            BeginInvoke(new Procedure_NoParams(setButtonsCalcAfterCheck));
            // BeginInvoke posts to this form's message queue, so the tree refresh runs after the
            // button reset, in call order.
            BeginInvoke(new Procedure_1bool(SC_ProgData.setTreeView), true);
            // The summary entry is added immediately on the calling thread, not through
            // BeginInvoke.
            ListS.Add("Calculated OK");
        }

        public void CalculationEnded_PH()
        {
            // When a passive-house calculation ends, AfterCheckData is only queued on the form's
            // thread.
            BeginInvoke(new Procedure_NoParams(SC_ProgData.AfterCheckData));
        }

        public void setProgress(double percent)
        {
            // Values above 100 are clamped. The bar truncates while the caption rounds, so 99.7
            // shows a bar value of 99 and a caption of "100 %". Values below 0 are not clamped.
            if (percent > 100) percent = 100;
            int Percent = (int)percent;
            myToostripProgressBar_Calc.Value = Percent;
            myToostripProgressBar_Calc.Caption = SC_WUFIplus.sActDateTime + " (" + percent.ToString("#0") + " %)";
            // The strip is refreshed immediately so that progress is painted even while the
            // message loop is busy.
            toolStrip3.Refresh();
        }

        /// <summary>
        /// Hides every item, including both separators, and empties the tree context menu, so
        /// ShowButtonsToolStripProject_ starts from nothing.
        /// </summary>
        public void HideAllButtonsToolStripProject()
        {
            foreach (ToolStripItem tsi in toolStrip_Project.Items) tsi.Visible = false;
            contextMenuStrip_TreeNode.Items.Clear();
        }

        /// <summary>
        /// Caption must have at least as many entries as NrButtons, matched by position. Each
        /// button also gets a context menu entry that calls the same click handler.
        /// </summary>
        public void ShowButtonsToolStripProject_(Num_ButtonsToolStripProject[] NrButtons, params string[] Caption)
        {
            // Every value in NrButtons must be one that getToolStripButton handles, NewCopy or
            // Delete. Any other value returns null, and the ToolTipText assignment then fails.
            ToolStripButton tsb = null;
            LinkedToolStripMenuItem lTsb = null;
            int N = 0;
            foreach (Num_ButtonsToolStripProject n in NrButtons)
            {
                tsb = getToolStripButton(n);
                tsb.ToolTipText = SC_D.tr(Caption[N]);
                lTsb = new LinkedToolStripMenuItem(tsb.ToolTipText, tsb);
                lTsb.pData = tsb;
                // Each context entry carries its button in pData and raises
                // toolStripButton_NewCopy_Click after it has been clicked.
                lTsb.AfterMenuClicked_ += new LinkedToolStripMenuItem.AfterMenuItemClicked(toolStripButton_NewCopy_Click);
                contextMenuStrip_TreeNode.Items.Add(lTsb);
                tsb.Visible = true;
                N++;
            }


        }

        /// <summary>
        /// Enum values without a case return null.
        /// </summary>
        public ToolStripButton getToolStripButton(Num_ButtonsToolStripProject NrButton)
        {
            ToolStripButton tsb = null;
            switch (NrButton)
            {
                case Num_ButtonsToolStripProject.NewCopy: tsb = toolStripButton_NewCopy; break;
                case Num_ButtonsToolStripProject.Delete: tsb = toolStripButton_Delete; break;
            }
            return tsb;
        }

        /// <summary>
        /// Keeps its previous value when the sender is neither of the two project buttons.
        /// </summary>
        public Num_ButtonsToolStripProject NrButtonLastClicked;

        private void toolStripButton_NewCopy_Click(object sender, EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            // The last clicked button is recorded before doDefault runs. Both the New/Copy and
            // Delete buttons route through NewCopy, and the receiver tells them apart by
            // NrButtonLastClicked.
            if (sender == toolStripButton_NewCopy) NrButtonLastClicked = Num_ButtonsToolStripProject.NewCopy;
            else if (sender == toolStripButton_Delete) NrButtonLastClicked = Num_ButtonsToolStripProject.Delete;
            // The selected node's pData must be a C_Basic. Otherwise the as-cast yields null and
            // the call fails, and a null selection fails in the same way.
            LinkedTreeNode ltn = (LinkedTreeNode)SC_ProgData.Linked_TreeView.SelectedNode;
            (ltn.pData as C_Basic).doDefault(Num_doDefault.NewCopy);


        }

        private void dViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(Form_Edit_NameAndData.Num_FormShow.GeneralProgData, SC_ProgData.Options, SC_ProgData.formOGL.OGL, null, 2);
            fenad.ShowDialog();
        }

        /// <summary>
        /// Both project dialogs are pointed at the same directory from the options.
        /// </summary>
        public void ActualizeInitialProjectDirectories()
        {
            openFileDialog1.InitialDirectory = SC_ProgData.Options.InitialProjectDirectory_.s;
            saveFileDialog1.InitialDirectory = SC_ProgData.Options.InitialProjectDirectory_.s;
        }

        /// <summary>
        /// Tree context menu. It is built in the constructor and filled by
        /// ShowButtonsToolStripProject_.
        /// </summary>
        private ContextMenuStrip contextMenuStrip_TreeNode;
        /// <summary>
        /// Node being dragged. ItemDrag sets it and CheckDrop reads it, and it keeps its value
        /// after the drag ends.
        /// </summary>
        LinkedTreeNode sourceNode;

        /// <summary>
        /// iAction 1 (DragOver) only sets the cursor effect. iAction 2 (DragDrop) also moves the
        /// component. A drop is accepted only between components of the same case and the same
        /// zone.
        /// </summary>
        private void CheckDrop(System.Windows.Forms.DragEventArgs e, int iAction)
        {
            // DragEventArgs carry screen coordinates, so they are converted to tree client
            // coordinates before the hit test.
            System.Drawing.Point treepoint = linkedTreeView1.PointToClient(new System.Drawing.Point(e.X, e.Y));
            LinkedTreeNode targetNode = (LinkedTreeNode)linkedTreeView1.GetNodeAt(treepoint);
            // The effect starts as None, so any rejected target shows the no-drop cursor.
            e.Effect = DragDropEffects.None;
            if (targetNode != null && sourceNode != null && targetNode.pData is d_Component)
            {
                if (sourceNode.pData is d_Component)
                {
                    d_Component dsource = (d_Component)sourceNode.pData;
                    d_Component dtarget = (d_Component)targetNode.pData;
                    if (dsource.pVar == dtarget.pVar && dsource.IdentNrZone.Val == dtarget.IdentNrZone.Val) // Drop to same level in same variant
                    {
                        if (iAction == 1) e.Effect = DragDropEffects.Move;
                        else if (iAction == 2)
                        {
                            e.Effect = System.Windows.Forms.DragDropEffects.Move;
                            // Dropping a node on itself, or at the same index, changes nothing.
                            if (targetNode.Index != sourceNode.Index)
                            {
                                // Remove the node from the treeview, and insert it into the new location.
                                System.Windows.Forms.TreeNode parent = sourceNode.Parent;
                                if (parent != null)
                                {
                                    // Example: with components A, B and C at tree and list
                                    // positions 0, 1 and 2, dropping A on C gives i1 = 2 and i2 =
                                    // 2. Removing A leaves B, C, and inserting at 2 gives B, C, A
                                    // in both. Dropping C on A gives C, A, B.
                                    int i1 = targetNode.Index;
                                    // The target's list index is read before the source is
                                    // removed. The source is then inserted at that index, so the
                                    // model list and the tree are reordered in the same way.
                                    int i2 = dtarget.pVar.Building.ListComponent.IndexOf(targetNode.pData);
                                    dtarget.pVar.Building.ListComponent.Remove(sourceNode.pData);
                                    dtarget.pVar.Building.ListComponent.Insert(i2, sourceNode.pData);
                                    parent.Nodes.Remove(sourceNode);
                                    parent.Nodes.Insert(i1, sourceNode);
                                    // The building's Delete default action is called after the
                                    // reorder. Its effect is defined in the building class.
                                    dtarget.pVar.Building.doDefault(Num_doDefault.Delete);
                                    // The moved node becomes the selection again after it has been
                                    // reinserted.
                                    linkedTreeView1.SelectedNode = sourceNode;

                                }
                            }
                        }
                    }
                }
            }
        }

        private void linkedTreeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // e.Item must be a LinkedTreeNode for this cast. Any dragged node is recorded, even
            // one that is not a component, but only component nodes start a drag.
            sourceNode = (LinkedTreeNode)e.Item;
            if (sourceNode.pData is d_Component)
            {
                // Dragging starts only from the node that is already selected.
                if (linkedTreeView1.SelectedNode == sourceNode)
                {
                    // The payload is the item's text, which only has to pass the text check in
                    // DragEnter. CheckDrop takes the node itself from sourceNode.
                    DoDragDrop(e.Item.ToString(), DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// The designer also wires this handler to the DragEnter event of the Reopen menu item.
        /// </summary>
        private void linkedTreeView1_DragEnter(object sender, DragEventArgs e)
        {
            // Any text payload is accepted on enter. The real target check is done in CheckDrop
            // during DragOver.
            if (e.Data.GetDataPresent(DataFormats.Text)) e.Effect = DragDropEffects.Move; else e.Effect = DragDropEffects.None;
        }

        private void linkedTreeView1_DragDrop(object sender, DragEventArgs e)
        {
            CheckDrop(e, 2);
        }
        private void linkedTreeView1_DragOver(object sender, DragEventArgs e)
        {
            CheckDrop(e, 1);
        }

        private void linkedTreeView1_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseEventArgs on the tree are already in tree client coordinates, so no conversion
            // is needed before GetNodeAt.
            Point p = new Point((int)e.X, (int)e.Y);
            TreeNode tn = linkedTreeView1.GetNodeAt(p);
            // A node is selected on any mouse button, so a right click opens the context menu for
            // the node under the cursor.
            if (tn != null) linkedTreeView1.SelectedNode = tn;
        }
        private void wUFIplusPluginIntoGoogleSketchupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // WarnVersionExit can end the handler before the administrator check.
            if (SC_ProgData.WarnVersionExit()) return;
            // Without administrator rights the hint is shown only when SketchUp use is still
            // disabled. The options dialog opens in every case.
            if (!SC_ProgData.UserHasAdminRights())
            {
                if (!SC_ProgData.Options.SKP.Use_SketchUP.Val)
                {
                    MessageBox.Show(SC_D.tr("This program must be runned as administrator to install Plugin") + ".", SC_D.tr("Info"), MessageBoxButtons.OK);
                }
            }
            // The dialog edits only the SKP section of the options.
            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(SC_ProgData.Options.SKP, null);
            fenad.ShowDialog();
        }

        private void Form_MainWindow_Resize(object sender, EventArgs e)
        {
            // Any open edit table popup is closed and released whenever the main window is
            // resized.
            if (SC_EditTable.form != null)
            {
                SC_EditTable.form.Visible = false;
                SC_EditTable.form.Close();
                SC_EditTable.form.Dispose();
                SC_EditTable.form = null;
            }
        }

        /// <summary>
        /// Opens a web page through SC_D.StartInternetPage. The forum item below does the same with
        /// its own address.
        /// </summary>
        private void wUFIWikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SC_D.StartInternetPage("www.wiki.example", true);
        }

        private void wUFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SC_D.StartInternetPage("www.forum.example", true);
        }

        private void toolStripButton_StartCalc_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click starts all cases one after another in hygrothermal scope. coThread is
            // cleared for the loop and restored at the end.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && SC_ProgData.Scope_WUFIplus())
            {
                SC_WUFIplus.coThread = false;
                // The continue flag is set before the loop. A Cancel answer here, or the cancel
                // button, clears it, and the remaining cases are then skipped without asking.
                SC_WUFIplus.coContinueCalcWUFICases = true;
                int N = 0;
                int Ncancel = 0;
                ListS.Clear();
                bool yes;
                // The tree selection is saved because each started case moves the selection to the
                // project node.
                TreeNode actTN = SC_ProgData.Linked_TreeView.SelectedNode;
                foreach (d_Variant v in SC_ProgData.d.ListVariant)
                {
                    yes = true;
                    if (SC_WUFIplus.coContinueCalcWUFICases)
                    {
                        // Cases not set to a new calculation need confirmation. Cancel stops all
                        // remaining cases, No skips only this case, and Yes switches it to a new
                        // calculation.
                        if (v.NewContinueCalculation.Val != 1)
                        {
                            DialogResult dr = MessageBox.Show(v.ToString() + "\n" + SC_D.tr("has not valid mode for calculation of all cases.") + "\n" + SC_D.tr("Change to new calculation ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (dr == DialogResult.Cancel) { yes = false; SC_WUFIplus.coContinueCalcWUFICases = false; ListS.Add(SC_D.tr("Cancelled by user") + "."); }
                            else if (dr == DialogResult.No) { yes = false; ListS.Add(v.ToString() + "\n" + SC_D.tr("Cancelled by user") + "."); }
                        }
                        if (yes)
                        {
                            v.NewContinueCalculation.Val = 1;
                            // N counts every case that got past the question, including cases that
                            // then fail the data check. For example, with three cases and No for
                            // the second, the third is listed as Case: 2.
                            N++;
                            // From the second case on, a blank line separates the case entries in
                            // the summary.
                            if (N > 1) ListS.Add(" \n");
                            ListS.Add(SC_D.tr("Case") + ": " + N.ToString() + " " + v.Name.s);
                            // The case is made active, and OKcalc is read only after Data_Changed
                            // has run for it.
                            SC_ProgData.setVariantAct(v);
                            SC_ProgData.Data_Changed(this, v);
                            // Cases that fail the data check are not started. Their object names
                            // and errors are added to the summary instead.
                            if (SC_ProgData.OKcalc)
                            {
                                SC_ProgData.Linked_TreeView.SelectedNode = SC_ProgData.d.dProjectData.TN;
                                StartCalc_();
                            }
                            else
                            {
                                Ncancel++;
                                ListS.Add(SC_D.tr("Error") + ":");
                                foreach (string s1 in SC_ProgData.ObjectNamesList) ListS.Add(s1);
                                foreach (string s1  in SC_ProgData.errorList) ListS.Add(s1);
                            }
                        }
                    }
                }
                // All summary lines are joined with newlines into a single message box at the end.
                string Sout = "";
                foreach (string s in ListS)
                {
                    Sout += s + "\n";
                }
                MessageBox.Show(Sout, SC_D.tr("Info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The tree selection from before the run is restored.
                SC_ProgData.Linked_TreeView.SelectedNode = actTN;
                SC_WUFIplus.coThread = SC_WUFIplus.coThreadPossible;
                ListS.Clear();
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(Form_Edit_NameAndData.Num_FormShow.GeneralProgData, SC_ProgData.Options, SC_ProgData.formOGL.OGL, null, 3);
            fenad.ShowDialog();
        }

        public void seTexttoolStripButtonShowwarningResults()
        {
            // tip holds the untranslated text key, which is translated when it is assigned to the
            // button.
            string tip = "";
            // When coShowResultsWarnings is true the button offers the warnings, otherwise the
            // last main results.
            if (coShowResultsWarnings)
            {
                tip = "Show warnings";
                toolStripButtonShowwarningResults.ToolTipText = SC_D.tr("Show warnings / comments");
            }
            else
            {
                tip = "Show results";
                toolStripButtonShowwarningResults.ToolTipText = SC_D.tr("Show last main results");
            }
            toolStripButtonShowwarningResults.Text = SC_D.tr(tip);
        }

        private void toolStripButtonShowwarningResults_Click(object sender, EventArgs e)
        {
            // Each click switches between warnings and last results, updates the button text and
            // redraws the info panel.
            coShowResultsWarnings = !coShowResultsWarnings;
            seTexttoolStripButtonShowwarningResults();
            SC_ProgData.FormInfoInMainWindow_.RefeshErrorResults();
        }

        public void LanChanged()
        {
            setComboboxCalculationScope(false);
        }

        private void toolStripButtonAssignData_Click(object sender, EventArgs e)
        {
            Form_AssignData form = new Form_AssignData();
            form.ShowDialog();
        }

        private void eDITTESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            // Index 3 opens the climate database positioned at the catalogue number of the active
            // case's climate.
            SC_ProgData.start_DB_Universal(3, true, null, SC_ProgData.VariantAct.Climate.WUFI_DB.CatalogueNr_DB.Val);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            // Passing null opens the export/import dialog without loaded data. The import handler
            // below passes the data read from a file.
            Form_DBImportExportXML fii = new Form_DBImportExportXML(null);
            fii.ShowDialog();
        }
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            if (SC_ProgData.WarnVersionExit()) return;
            // Cancelling the file dialog skips the whole import, including the loader flag
            // changes.
            if (openFileDialogImportDBXML.ShowDialog() == DialogResult.OK)
            {
                // These loader flags apply to the XML import below. coLoadingProcess is reset
                // after loading, whether or not the load succeeded.
                SC_LS.coAddInfoDataVersion = true;
                SC_LS.coAddInfoSystemUnit = true;
                SC_LS.coLoadingProcess = true;
                SC_LS.NumGetObjects = Num_GetObjects.ImportExportDBXML;
                d_DataExportImportDB dRead = new d_DataExportImportDB();
                // The root element name and the number 49 are passed through to the loader
                // unchanged. The file is rejected unless the loader reports coOK.
                SC_LS.LoadData(true, dRead, null, openFileDialogImportDBXML.FileName, false, "WUFIplus_DatabaseExchangeData", 49);
                if (SC_LS.coOK)
                {
                    Form_DBImportExportXML fDBIEX = new Form_DBImportExportXML(dRead);
                    fDBIEX.ShowDialog();
                }
                else MessageBox.Show(SC_LS.ErText, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SC_LS.coLoadingProcess = false;
            }
        }
        private void toolStripMenuItemManualWp_Click(object sender, EventArgs e)
        {
            // Both manual items route to SC_ProgData.setHelp, each with its own HelpNr.
            SC_ProgData.setHelp(HelpNr.toolStripMenuItemManualWp);
        }

        private void toolStripMenuItemManualPH_Click(object sender, EventArgs e)
        {
            SC_ProgData.setHelp(HelpNr.toolStripMenuItemManualPH);
        }

        private void Form_MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true in the designer, so this form sees key presses before the focused
            // control does.
            SC_ProgData.setHelp((object)this, ref e);
        }

        public void timerSaveRecovery_Tick(object sender, EventArgs e)
        {
            // Each tick writes a recovery copy through SC_ProgData.saveDataRecovery.
            SC_ProgData.saveDataRecovery();
        }

        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The Recover data submenu is refilled every time the File menu opens.
            SC_ProgData.setMenuSubStrings(toolStripMenuItem11);
        }

        private void toolStripMenuItem11_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same guard pattern as the Reopen handler: change acceptance off, menu closed and the
            // unsaved-data prompt shown, then acceptance back on in every branch.
            SC_D.AcceptDataChange_ = false;
            fileToolStripMenuItem.HideDropDown();
            if (SC_ProgData.WarningDataChanged_CanContinue(saveFileDialog1))
            {
                bool bb;
                // bb reports whether a recovery copy was loaded. Only then are the scope combo box
                // and the views refreshed.
                SC_ProgData.SubMenuClicked(e.ClickedItem, out bb);
                if (bb)
                {
                    setComboboxCalculationScope(false);
                    SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                    SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);
                }
            }
            SC_D.AcceptDataChange_ = true;
        }

        /// <summary>
        /// The help toolbar button routes here and builds an F1 key event, so it shows the same
        /// context help as pressing F1.
        /// </summary>
        private void Form_MainWindow_KeyDown(object sender, System.EventArgs e)
        {
            // The F1 event is built locally and passed by ref, the same way the key handler passes
            // the real event.
            KeyEventArgs k = new KeyEventArgs(Keys.F1);
            SC_ProgData.setHelp(this, ref k);
        }

        public void setParentFormForForms()
        {
            // The layout is rebuilt only when the comment option has changed since the last call.
            // Values 1 and 4 hide the comment pane, 2 puts it to the right, and any other value
            // puts it below.
            if (SC_ProgData.Option_CommentsOnForms != SC_ProgData.Options.OptionsView.CommentsOnForms.Val)
            {
                // The old parent is kept so that the step below can decide whether the active form
                // must be moved.
                Control oldParent = SC_ProgData.parentControlForms;
                // The cache is updated before the layout is built, so a second call with the same
                // option goes straight to the two final steps.
                SC_ProgData.Option_CommentsOnForms = SC_ProgData.Options.OptionsView.CommentsOnForms.Val;
                if (SC_ProgData.Option_CommentsOnForms == 1 || SC_ProgData.Option_CommentsOnForms == 4)
                {
                    splitContainer4.Visible = false;
                    SC_ProgData.parentControlForms = splitContainer3.Panel1;
                }
                else
                {
                    if (SC_ProgData.Option_CommentsOnForms == 2) splitContainer4.Orientation = Orientation.Vertical; else splitContainer4.Orientation = Orientation.Horizontal;
                    splitContainer4.Visible = true;
                    SC_ProgData.parentControlForms = splitContainer4.Panel1;
                    // The inline comment text box is registered only when its pane is visible. The
                    // hidden layouts leave the previous registration in place.
                    SC_ProgData.actLinkedTextBoxformComment = linkedTextBoxCommentsOnForm;
                }
                // The active form is moved to its new parent only if the parent actually changed,
                // and it is then shown and brought to the front.
                if (((SC_ProgData.ActForm != null) && (oldParent != SC_ProgData.parentControlForms)))
                {
                    SC_ProgData.ActForm.Parent = SC_ProgData.parentControlForms;
                    SC_ProgData.ActForm.Show();
                    SC_ProgData.ActForm.BringToFront();
                }
                // The free-floating comment window exists only for option 1 and is closed for
                // every other value.
                if (SC_ProgData.Option_CommentsOnForms != 1)
                {
                    if (SC_ProgData.formComments != null) { SC_ProgData.formComments.Close();}
                    SC_ProgData.formComments = null;
                }
            }
            // These two steps run on every call, whether or not the layout changed.
            SC_ProgData.FormOnTopChanged();
            setButtonComments();
        }

        /// <summary>
        /// AddInfo slots 4 and 5 store the comment pane size measured from the right or bottom
        /// edge. With a width of 784 and a stored 150, the splitter goes to 634.
        /// </summary>
        public void setSplitterCommentDistance()
        {
            // Only options 2 and 3 place the splitter. All other values leave it where it is.
            int CommOnForm = SC_ProgData.Options.OptionsView.CommentsOnForms.Val;
            if (CommOnForm == 2)
            {
                splitContainer4.SplitterDistance = splitContainer4.Width - SC_ProgData.Options.OptionsView.AddInfo.iVal(4);
            }
            else if (CommOnForm == 3)
            {
                splitContainer4.SplitterDistance = splitContainer4.Height - SC_ProgData.Options.OptionsView.AddInfo.iVal(5);
            }
        }

        private void setButtonComments()
        {
            // The comments button and its separator are shown only for option 1, the free-floating
            // comment window.
            bool on = SC_ProgData.Options.OptionsView.CommentsOnForms.Val == 1;
            toolStripButtonComments.Visible = on;
            toolStripSeparator17.Visible = on;
        }

        private void toolStripButtonComments_Click(object sender, EventArgs e)
        {
            SC_ProgData.ActivateFreeFloatingCommentsIfNecessary();
        }

        private void linkedTextBoxCommentsOnForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse down in the inline comment box calls setdataComments(true), and leaving the
            // box calls it with false.
            SC_ProgData.setdataComments(true);
        }

        private void linkedTextBoxCommentsOnForm_Leave(object sender, EventArgs e)
        {
            SC_ProgData.setdataComments(false);
        }

        /// <summary>
        /// Set by a mouse down on splitContainer3 or splitContainer4, since the designer wires both
        /// to splitContainer4_MouseDown. setButtonsCalcAfterCheck also sets it.
        /// </summary>
        public bool coSplitterStarted = false;
        private void splitContainer4_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Moves are stored only after coSplitterStarted is set, so the layout changes made
            // during start-up do not overwrite the saved sizes.
            if (coSplitterStarted)
            {
                int CommOnForm = SC_ProgData.Options.OptionsView.CommentsOnForms.Val;
                if (CommOnForm == 2)
                {
                    // Example with the designer size: width 784 and distance 631 store 153.
                    // setSplitterCommentDistance later turns 153 back into 631 at the same width,
                    // or into 831 if the container has grown to 984.
                    SC_ProgData.Options.OptionsView.AddInfo.Exchange(4, splitContainer4.Width - splitContainer4.SplitterDistance);
                }
                else if (CommOnForm == 3)
                {
                    SC_ProgData.Options.OptionsView.AddInfo.Exchange(5, splitContainer4.Height - splitContainer4.SplitterDistance);
                }
            }
        }

        /// <summary>
        /// Any mouse down on either splitter container allows later splitter moves to be saved.
        /// </summary>
        private void splitContainer4_MouseDown(object sender, MouseEventArgs e)
        {
            coSplitterStarted = true;
        }

        /// <summary>
        /// Starts true, so events raised while the constructor fills the scope combo box are
        /// ignored. The constructor and setLastCalcScope clear it.
        /// </summary>
        public bool coIgnoreComboBoxScope = true;
        private void eXPORTINTONEWDATABASEToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void updateMaterialsassembliesToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(Form_Edit_NameAndData.Num_FormShow.GeneralProgData, SC_ProgData.Options, SC_ProgData.formOGL.OGL, null, 4);
            fenad.ShowDialog();
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            Form_Edit_NameAndData fenad = new Form_Edit_NameAndData(Form_Edit_NameAndData.Num_FormShow.GeneralProgData, SC_ProgData.Options, SC_ProgData.formOGL.OGL, null, 5);
            fenad.ShowDialog();
        }

        private void toolStripMenuItem11_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void toolStrip_Project_DoubleClick(object sender, EventArgs e)
        {
           
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// The field order and types follow the Win32 COPYDATASTRUCT layout so that m.GetLParam can
        /// unmarshal the message sent with WM_COPYDATA.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// dwData carries a value chosen by the sender, and this form does not read it.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// cbData holds the byte count of lpData. The LPStr marshalling below reads up to the
            /// terminating null instead.
            /// </summary>
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Container for components the designer creates with it, such as the image lists and the
        /// recovery timer. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The component container is disposed only on an explicit dispose. The base form then
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout and event wiring. Several handlers are wired to items with
        /// different names: the help button calls the EventArgs Form_MainWindow_KeyDown, Passive
        /// calls toolStripMenuItem13_Click, HVAC device calls climateToolStripMenuItem_Click, the
        /// speed toggle calls toolStripButton1_Click, Scope/Sequence calls toolStripButton2_Click,
        /// and Delete calls toolStripButton_NewCopy_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MainWindow));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip_main = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox_CalcScope = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_UnitSystem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAssignData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonComments = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_ActData = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataCase1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPassive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.constructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Line = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemEmissionSources = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4_Line = new System.Windows.Forms.ToolStripSeparator();
            this.HVACDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorProtectedDB = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditProtectedDB = new System.Windows.Forms.ToolStripMenuItem();
            this.eXPORTINTONEWDATABASEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.updateMaterialsassembliesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemManualWp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemManualPH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.wUFIWikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wUFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.linkedTreeView1 = new TallaNia.LinkedTreeView(this.components);
            this.imageList_TreeView = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip_Project = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_NewCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.linkedTextBoxCommentsOnForm = new TallaNia.LinkedTextBox();
            this.panelInfoMainWindow_Right = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_HideShowInfoWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_StateDataResults = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonShowwarningResults = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_StartCalc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AbortCalc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ShowResultsCalc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_StartDateCalc = new System.Windows.Forms.ToolStripLabel();
            this.myToostripProgressBar_Calc = new TallaNia.MyToostripProgressBar();
            this.toolStripLabel_EndDateCalc = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_MainResultsSuccesion = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_ThermalCalc = new System.Windows.Forms.ToolStripLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.imageList_H = new System.Windows.Forms.ImageList(this.components);
            this.imageListSources = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialogImportDBXML = new System.Windows.Forms.OpenFileDialog();
            this.imageList_ComponentIcons = new System.Windows.Forms.ImageList(this.components);
            this.timerSaveRecovery = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogJSON = new System.Windows.Forms.SaveFileDialog();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip_main.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip_Project.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 601);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(970, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel1.Text = "Status";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip_main);
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1170, 50);
            this.panel1.TabIndex = 8;
            // 
            // toolStrip_main
            // 
            this.toolStrip_main.AllowItemReorder = true;
            this.toolStrip_main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton,
            this.toolStripSeparator,
            this.toolStripLabel2,
            this.toolStripComboBox_CalcScope,
            this.toolStripSeparator10,
            this.toolStripLabel_UnitSystem,
            this.toolStripSeparator9,
            this.toolStripButtonAssignData,
            this.toolStripSeparator17,
            this.toolStripButtonComments,
            this.toolStripSeparator12,
            this.toolStripLabel_ActData});
            this.toolStrip_main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_main.Location = new System.Drawing.Point(0, 24);
            this.toolStrip_main.Name = "toolStrip_main";
            this.toolStrip_main.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip_main.Size = new System.Drawing.Size(1170, 26);
            this.toolStrip_main.Stretch = true;
            this.toolStrip_main.TabIndex = 8;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 23);
            this.newToolStripButton.Text = "&New project";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click_1);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 23);
            this.openToolStripButton.Text = "&Open";
            this.openToolStripButton.ToolTipText = "Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 23);
            this.saveToolStripButton.Text = "&Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 23);
            this.helpToolStripButton.Text = "Help";
            this.helpToolStripButton.Click += new System.EventHandler(this.Form_MainWindow_KeyDown);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(39, 23);
            this.toolStripLabel2.Text = "Scope";
            // 
            // toolStripComboBox_CalcScope
            // 
            this.toolStripComboBox_CalcScope.CausesValidation = false;
            this.toolStripComboBox_CalcScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_CalcScope.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBox_CalcScope.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripComboBox_CalcScope.Name = "toolStripComboBox_CalcScope";
            this.toolStripComboBox_CalcScope.Size = new System.Drawing.Size(410, 26);
            this.toolStripComboBox_CalcScope.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_CalcScope_SelectedIndexChanged);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel_UnitSystem
            // 
            this.toolStripLabel_UnitSystem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel_UnitSystem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_UnitSystem.Image")));
            this.toolStripLabel_UnitSystem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel_UnitSystem.Name = "toolStripLabel_UnitSystem";
            this.toolStripLabel_UnitSystem.Size = new System.Drawing.Size(23, 23);
            this.toolStripLabel_UnitSystem.Text = "xx";
            this.toolStripLabel_UnitSystem.Click += new System.EventHandler(this.generalToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripButtonAssignData
            // 
            this.toolStripButtonAssignData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAssignData.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAssignData.Image")));
            this.toolStripButtonAssignData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAssignData.Name = "toolStripButtonAssignData";
            this.toolStripButtonAssignData.Size = new System.Drawing.Size(72, 23);
            this.toolStripButtonAssignData.Text = "Assign data";
            this.toolStripButtonAssignData.Click += new System.EventHandler(this.toolStripButtonAssignData_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripButtonComments
            // 
            this.toolStripButtonComments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonComments.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonComments.Image")));
            this.toolStripButtonComments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonComments.Name = "toolStripButtonComments";
            this.toolStripButtonComments.Size = new System.Drawing.Size(71, 23);
            this.toolStripButtonComments.Text = "Comments";
            this.toolStripButtonComments.Click += new System.EventHandler(this.toolStripButtonComments_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripLabel_ActData
            // 
            this.toolStripLabel_ActData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel_ActData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel_ActData.Name = "toolStripLabel_ActData";
            this.toolStripLabel_ActData.Size = new System.Drawing.Size(28, 23);
            this.toolStripLabel_ActData.Text = "xxx";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowItemReorder = true;
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dataCase1ToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.databaseToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(1170, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.TabStop = true;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripMenuItem6,
            this.loadToolStripMenuItem,
            this.toolStripMenuItem7,
            this.toolStripSeparator16,
            this.toolStripMenuItem11,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveasToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newToolStripMenuItem.Text = "New project";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripButton_Click_1);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(177, 6);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.loadToolStripMenuItem.Text = "Open";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem7.Text = "Reopen..";
            this.toolStripMenuItem7.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItem7_DropDownItemClicked);
            this.toolStripMenuItem7.DragEnter += new System.Windows.Forms.DragEventHandler(this.linkedTreeView1_DragEnter);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.CheckOnClick = true;
            this.toolStripMenuItem11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem11.Text = "Recover data..";
            this.toolStripMenuItem11.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItem11_DropDownItemClicked);
            this.toolStripMenuItem11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItem11_MouseDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // dataCase1ToolStripMenuItem
            // 
            this.dataCase1ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.dataCase1ToolStripMenuItem.Name = "dataCase1ToolStripMenuItem";
            this.dataCase1ToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dataCase1ToolStripMenuItem.Text = "Input";
            this.dataCase1ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.dataCase1ToolStripMenuItem_DropDownOpening);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalToolStripMenuItem,
            this.colorsToolStripMenuItem,
            this.dViewToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripMenuItem12,
            this.toolStripMenuItemPassive,
            this.toolStripMenuItem3,
            this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // generalToolStripMenuItem
            // 
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.generalToolStripMenuItem.Text = "General";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.generalToolStripMenuItem_Click);
            // 
            // colorsToolStripMenuItem
            // 
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.colorsToolStripMenuItem.Text = "Colors";
            this.colorsToolStripMenuItem.Click += new System.EventHandler(this.colorsToolStripMenuItem_Click);
            // 
            // dViewToolStripMenuItem
            // 
            this.dViewToolStripMenuItem.Name = "dViewToolStripMenuItem";
            this.dViewToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.dViewToolStripMenuItem.Text = "View";
            this.dViewToolStripMenuItem.Click += new System.EventHandler(this.dViewToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem4.Text = "Usibility";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem12.Text = "Export";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // toolStripMenuItemPassive
            // 
            this.toolStripMenuItemPassive.Name = "toolStripMenuItemPassive";
            this.toolStripMenuItemPassive.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItemPassive.Text = "Passive";
            this.toolStripMenuItemPassive.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(161, 6);
            // 
            // wUFIplusPluginIntoGoogleSketchupToolStripMenuItem
            // 
            this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem.Name = "wUFIplusPluginIntoGoogleSketchupToolStripMenuItem";
            this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem.Text = "SketchUp plugin";
            this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem.Click += new System.EventHandler(this.wUFIplusPluginIntoGoogleSketchupToolStripMenuItem_Click);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialsToolStripMenuItem,
            this.constructionsToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.toolStripMenuItem_Line,
            this.toolStripMenuItemEmissionSources,
            this.toolStripMenuItem5,
            this.toolStripMenuItem4_Line,
            this.HVACDeviceToolStripMenuItem,
            this.toolStripSeparator13,
            this.toolStripMenuItem8,
            this.toolStripSeparator14,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripSeparatorProtectedDB,
            this.MenuEditProtectedDB,
            this.eXPORTINTONEWDATABASEToolStripMenuItem,
            this.toolStripSeparator18,
            this.updateMaterialsassembliesToolStripMenuItem});
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.databaseToolStripMenuItem.Text = "Database";
            // 
            // materialsToolStripMenuItem
            // 
            this.materialsToolStripMenuItem.Name = "materialsToolStripMenuItem";
            this.materialsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.materialsToolStripMenuItem.Text = "Materials";
            this.materialsToolStripMenuItem.Click += new System.EventHandler(this.materialsToolStripMenuItem_Click);
            // 
            // constructionsToolStripMenuItem
            // 
            this.constructionsToolStripMenuItem.Name = "constructionsToolStripMenuItem";
            this.constructionsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.constructionsToolStripMenuItem.Text = "Assemblies";
            this.constructionsToolStripMenuItem.Click += new System.EventHandler(this.constructionsToolStripMenuItem_Click);
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.windowsToolStripMenuItem.Text = "Windows";
            this.windowsToolStripMenuItem.Click += new System.EventHandler(this.windowsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Line
            // 
            this.toolStripMenuItem_Line.Name = "toolStripMenuItem_Line";
            this.toolStripMenuItem_Line.Size = new System.Drawing.Size(246, 6);
            // 
            // toolStripMenuItemEmissionSources
            // 
            this.toolStripMenuItemEmissionSources.Name = "toolStripMenuItemEmissionSources";
            this.toolStripMenuItemEmissionSources.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItemEmissionSources.Text = "Emission sources";
            this.toolStripMenuItemEmissionSources.Click += new System.EventHandler(this.toolStripMenuItemEmissionSources_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem5.Text = "Day profiles";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem4_Line
            // 
            this.toolStripMenuItem4_Line.Name = "toolStripMenuItem4_Line";
            this.toolStripMenuItem4_Line.Size = new System.Drawing.Size(246, 6);
            // 
            // HVACDeviceToolStripMenuItem
            // 
            this.HVACDeviceToolStripMenuItem.Name = "HVACDeviceToolStripMenuItem";
            this.HVACDeviceToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.HVACDeviceToolStripMenuItem.Text = "HVAC device";
            this.HVACDeviceToolStripMenuItem.Click += new System.EventHandler(this.climateToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(246, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem8.Text = "Climates";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(246, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem9.Text = "Export into XML-file";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(249, 22);
            this.toolStripMenuItem10.Text = "Import from XML-file";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripSeparatorProtectedDB
            // 
            this.toolStripSeparatorProtectedDB.Name = "toolStripSeparatorProtectedDB";
            this.toolStripSeparatorProtectedDB.Size = new System.Drawing.Size(246, 6);
            this.toolStripSeparatorProtectedDB.Visible = false;
            // 
            // MenuEditProtectedDB
            // 
            this.MenuEditProtectedDB.Name = "MenuEditProtectedDB";
            this.MenuEditProtectedDB.Size = new System.Drawing.Size(249, 22);
            this.MenuEditProtectedDB.Text = "EDIT PROTECTED";
            this.MenuEditProtectedDB.Visible = false;
            this.MenuEditProtectedDB.Click += new System.EventHandler(this.eDITTESTToolStripMenuItem_Click);
            // 
            // eXPORTINTONEWDATABASEToolStripMenuItem
            // 
            this.eXPORTINTONEWDATABASEToolStripMenuItem.Name = "eXPORTINTONEWDATABASEToolStripMenuItem";
            this.eXPORTINTONEWDATABASEToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.eXPORTINTONEWDATABASEToolStripMenuItem.Text = "EXPORT INTO NEW DATABASE";
            this.eXPORTINTONEWDATABASEToolStripMenuItem.Visible = false;
            this.eXPORTINTONEWDATABASEToolStripMenuItem.Click += new System.EventHandler(this.eXPORTINTONEWDATABASEToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(246, 6);
            // 
            // updateMaterialsassembliesToolStripMenuItem
            // 
            this.updateMaterialsassembliesToolStripMenuItem.Name = "updateMaterialsassembliesToolStripMenuItem";
            this.updateMaterialsassembliesToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.updateMaterialsassembliesToolStripMenuItem.Text = "Update materials/assemblies";
            this.updateMaterialsassembliesToolStripMenuItem.Click += new System.EventHandler(this.updateMaterialsassembliesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripSeparator11,
            this.toolStripMenuItemManualWp,
            this.toolStripMenuItemManualPH,
            this.toolStripSeparator15,
            this.wUFIWikiToolStripMenuItem,
            this.wUFToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(45, 20);
            this.toolStripMenuItem1.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItemManualWp
            // 
            this.toolStripMenuItemManualWp.Name = "toolStripMenuItemManualWp";
            this.toolStripMenuItemManualWp.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItemManualWp.Text = "Manual WUFIplus";
            this.toolStripMenuItemManualWp.Click += new System.EventHandler(this.toolStripMenuItemManualWp_Click);
            // 
            // toolStripMenuItemManualPH
            // 
            this.toolStripMenuItemManualPH.Name = "toolStripMenuItemManualPH";
            this.toolStripMenuItemManualPH.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItemManualPH.Text = "Manual Passive house";
            this.toolStripMenuItemManualPH.Click += new System.EventHandler(this.toolStripMenuItemManualPH_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(195, 6);
            // 
            // wUFIWikiToolStripMenuItem
            // 
            this.wUFIWikiToolStripMenuItem.Name = "wUFIWikiToolStripMenuItem";
            this.wUFIWikiToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.wUFIWikiToolStripMenuItem.Text = "WUFI Wiki";
            this.wUFIWikiToolStripMenuItem.Click += new System.EventHandler(this.wUFIWikiToolStripMenuItem_Click);
            // 
            // wUFToolStripMenuItem
            // 
            this.wUFToolStripMenuItem.Name = "wUFToolStripMenuItem";
            this.wUFToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.wUFToolStripMenuItem.Text = "WUFI Forum";
            this.wUFToolStripMenuItem.Click += new System.EventHandler(this.wUFToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(1170, 535);
            this.splitContainer1.SplitterDistance = 383;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 9;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.linkedTreeView1);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip_Project);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.splitContainer2.Size = new System.Drawing.Size(383, 535);
            this.splitContainer2.SplitterDistance = 315;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // linkedTreeView1
            // 
            this.linkedTreeView1.AllowDrop = true;
            this.linkedTreeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linkedTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkedTreeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.linkedTreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkedTreeView1.FullRowSelect = true;
            this.linkedTreeView1.HideSelection = false;
            this.linkedTreeView1.ImageIndex = 0;
            this.linkedTreeView1.ImageList = this.imageList_TreeView;
            this.linkedTreeView1.Location = new System.Drawing.Point(24, 0);
            this.linkedTreeView1.Name = "linkedTreeView1";
            this.linkedTreeView1.SelectedImageIndex = 0;
            this.linkedTreeView1.ShowRootLines = false;
            this.linkedTreeView1.Size = new System.Drawing.Size(357, 313);
            this.linkedTreeView1.TabIndex = 1;
            this.linkedTreeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.linkedTreeView1_ItemDrag);
            this.linkedTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.linkedTreeView1_AfterSelect);
            this.linkedTreeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.linkedTreeView1_DragDrop);
            this.linkedTreeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.linkedTreeView1_DragEnter);
            this.linkedTreeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.linkedTreeView1_DragOver);
            this.linkedTreeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkedTreeView1_MouseDown);
            // 
            // imageList_TreeView
            // 
            this.imageList_TreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_TreeView.ImageStream")));
            this.imageList_TreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_TreeView.Images.SetKeyName(0, "Project.bmp");
            this.imageList_TreeView.Images.SetKeyName(1, "Variant.bmp");
            this.imageList_TreeView.Images.SetKeyName(2, "Building.bmp");
            this.imageList_TreeView.Images.SetKeyName(3, "Building_Zones.bmp");
            this.imageList_TreeView.Images.SetKeyName(4, "zone.bmp");
            this.imageList_TreeView.Images.SetKeyName(5, "Thermal_Bridges.bmp");
            this.imageList_TreeView.Images.SetKeyName(6, "Attached_Zones.bmp");
            this.imageList_TreeView.Images.SetKeyName(7, "Technics.bmp");
            this.imageList_TreeView.Images.SetKeyName(8, "Economy.bmp");
            this.imageList_TreeView.Images.SetKeyName(9, "Ecology.bmp");
            this.imageList_TreeView.Images.SetKeyName(10, "Cellar.bmp");
            this.imageList_TreeView.Images.SetKeyName(11, "Non_Heated_room.bmp");
            this.imageList_TreeView.Images.SetKeyName(12, "wintergarten.bmp");
            this.imageList_TreeView.Images.SetKeyName(13, "Not_relevant_components.bmp");
            this.imageList_TreeView.Images.SetKeyName(14, "Aufestanderter_Fussboden.bmp");
            this.imageList_TreeView.Images.SetKeyName(15, "UnheatedRoofSpace.bmp");
            this.imageList_TreeView.Images.SetKeyName(16, "SmallUnHeatedRoom.bmp");
            this.imageList_TreeView.Images.SetKeyName(17, "VentilatedSpaceFlatRoof.bmp");
            this.imageList_TreeView.Images.SetKeyName(18, "fenster.bmp");
            this.imageList_TreeView.Images.SetKeyName(19, "Opening.bmp");
            this.imageList_TreeView.Images.SetKeyName(20, "Component_NotRel.bmp");
            this.imageList_TreeView.Images.SetKeyName(21, "ledon_green.bmp");
            this.imageList_TreeView.Images.SetKeyName(22, "ledon_yellow.bmp");
            this.imageList_TreeView.Images.SetKeyName(23, "ledon_red.bmp");
            this.imageList_TreeView.Images.SetKeyName(24, "HeizungBereich.bmp");
            this.imageList_TreeView.Images.SetKeyName(25, "LueftungStrang.bmp");
            this.imageList_TreeView.Images.SetKeyName(26, "Luftung.bmp");
            this.imageList_TreeView.Images.SetKeyName(27, "Trinkwarmwasser.bmp");
            this.imageList_TreeView.Images.SetKeyName(28, "WarmWasserStrang.bmp");
            this.imageList_TreeView.Images.SetKeyName(29, "Heizung.bmp");
            this.imageList_TreeView.Images.SetKeyName(30, "Cooling.bmp");
            this.imageList_TreeView.Images.SetKeyName(31, "BULBON.BMP");
            this.imageList_TreeView.Images.SetKeyName(32, "CoolingSystem.bmp");
            this.imageList_TreeView.Images.SetKeyName(33, "AdditionInnerComponents.bmp");
            this.imageList_TreeView.Images.SetKeyName(34, "Climate_1.bmp");
            this.imageList_TreeView.Images.SetKeyName(35, "Visible_Components.bmp");
            this.imageList_TreeView.Images.SetKeyName(36, "InVisible_Components.bmp");
            this.imageList_TreeView.Images.SetKeyName(37, "Foundation.bmp");
            this.imageList_TreeView.Images.SetKeyName(38, "Report.bmp");
            this.imageList_TreeView.Images.SetKeyName(39, "Thermal_Bridges.bmp");
            this.imageList_TreeView.Images.SetKeyName(40, "LightingSys.BMP");
            this.imageList_TreeView.Images.SetKeyName(41, "Objects3D.bmp");
            this.imageList_TreeView.Images.SetKeyName(42, "Object3D.bmp");
            this.imageList_TreeView.Images.SetKeyName(43, "Files_Def.bmp");
            this.imageList_TreeView.Images.SetKeyName(44, "Report.bmp");
            this.imageList_TreeView.Images.SetKeyName(45, "Climate_Steering.bmp");
            this.imageList_TreeView.Images.SetKeyName(46, "InnerSources.bmp");
            this.imageList_TreeView.Images.SetKeyName(47, "Humidification.bmp");
            this.imageList_TreeView.Images.SetKeyName(48, "Dehumidification.bmp");
            this.imageList_TreeView.Images.SetKeyName(49, "Zone_OtherParams.bmp");
            this.imageList_TreeView.Images.SetKeyName(50, "tick_green.bmp");
            this.imageList_TreeView.Images.SetKeyName(51, "HVAC_system.bmp");
            this.imageList_TreeView.Images.SetKeyName(52, "New_Device.bmp");
            this.imageList_TreeView.Images.SetKeyName(53, "Boiler.bmp");
            this.imageList_TreeView.Images.SetKeyName(54, "ElectricDevice.bmp");
            this.imageList_TreeView.Images.SetKeyName(55, "HeatPump.bmp");
            this.imageList_TreeView.Images.SetKeyName(56, "MechanicalVentilation.bmp");
            this.imageList_TreeView.Images.SetKeyName(57, "SolarSystem.bmp");
            this.imageList_TreeView.Images.SetKeyName(58, "DistrictHeating.bmp");
            this.imageList_TreeView.Images.SetKeyName(59, "HVAC_system.bmp");
            this.imageList_TreeView.Images.SetKeyName(60, "WaterStorage.bmp");
            this.imageList_TreeView.Images.SetKeyName(61, "solar.png");
            // 
            // toolStrip_Project
            // 
            this.toolStrip_Project.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_Project.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip_Project.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Project.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolStripButton_NewCopy,
            this.toolStripButton_Delete,
            this.toolStripSeparator4});
            this.toolStrip_Project.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Project.Name = "toolStrip_Project";
            this.toolStrip_Project.Size = new System.Drawing.Size(24, 313);
            this.toolStrip_Project.Stretch = true;
            this.toolStrip_Project.TabIndex = 0;
            this.toolStrip_Project.DoubleClick += new System.EventHandler(this.toolStrip_Project_DoubleClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(21, 6);
            // 
            // toolStripButton_NewCopy
            // 
            this.toolStripButton_NewCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_NewCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_NewCopy.Image")));
            this.toolStripButton_NewCopy.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_NewCopy.Name = "toolStripButton_NewCopy";
            this.toolStripButton_NewCopy.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_NewCopy.ToolTipText = "New/Copy case";
            this.toolStripButton_NewCopy.Click += new System.EventHandler(this.toolStripButton_NewCopy_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Delete.Image")));
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_Delete.ToolTipText = "Delete current case";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_NewCopy_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(21, 6);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer3.Panel1.CausesValidation = false;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel1.ClientSizeChanged += new System.EventHandler(this.splitContainer3_Panel1_ClientSizeChanged);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.panelInfoMainWindow_Right);
            this.splitContainer3.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer3.Panel2.Resize += new System.EventHandler(this.splitContainer3_Panel2_Resize);
            this.splitContainer3.Size = new System.Drawing.Size(784, 535);
            this.splitContainer3.SplitterDistance = 391;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer4_MouseDown);
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.CausesValidation = false;
            this.splitContainer4.Panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.CausesValidation = false;
            this.splitContainer4.Panel2.Controls.Add(this.linkedTextBoxCommentsOnForm);
            this.splitContainer4.Panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.splitContainer4.Size = new System.Drawing.Size(784, 391);
            this.splitContainer4.SplitterDistance = 631;
            this.splitContainer4.SplitterWidth = 2;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.Visible = false;
            this.splitContainer4.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer4_SplitterMoved);
            this.splitContainer4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer4_MouseDown);
            // 
            // linkedTextBoxCommentsOnForm
            // 
            this.linkedTextBoxCommentsOnForm.BackColor = System.Drawing.SystemColors.Control;
            this.linkedTextBoxCommentsOnForm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linkedTextBoxCommentsOnForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkedTextBoxCommentsOnForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkedTextBoxCommentsOnForm.LabelAssociated = null;
            this.linkedTextBoxCommentsOnForm.Location = new System.Drawing.Point(0, 0);
            this.linkedTextBoxCommentsOnForm.Margin = new System.Windows.Forms.Padding(5);
            this.linkedTextBoxCommentsOnForm.Multiline = true;
            this.linkedTextBoxCommentsOnForm.Name = "linkedTextBoxCommentsOnForm";
            this.linkedTextBoxCommentsOnForm.Notify_Changes = false;
            this.linkedTextBoxCommentsOnForm.Size = new System.Drawing.Size(149, 389);
            this.linkedTextBoxCommentsOnForm.TabIndex = 0;
            this.linkedTextBoxCommentsOnForm.Leave += new System.EventHandler(this.linkedTextBoxCommentsOnForm_Leave);
            this.linkedTextBoxCommentsOnForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkedTextBoxCommentsOnForm_MouseDown);
            // 
            // panelInfoMainWindow_Right
            // 
            this.panelInfoMainWindow_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfoMainWindow_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.panelInfoMainWindow_Right.Location = new System.Drawing.Point(0, 25);
            this.panelInfoMainWindow_Right.Name = "panelInfoMainWindow_Right";
            this.panelInfoMainWindow_Right.Size = new System.Drawing.Size(782, 114);
            this.panelInfoMainWindow_Right.TabIndex = 2;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_HideShowInfoWindow,
            this.toolStripSeparator7,
            this.toolStripLabel_StateDataResults,
            this.toolStripButtonShowwarningResults,
            this.toolStripSeparator6,
            this.toolStripButton_StartCalc,
            this.toolStripButton_AbortCalc,
            this.toolStripButton_ShowResultsCalc,
            this.toolStripSeparator5,
            this.toolStripLabel_StartDateCalc,
            this.myToostripProgressBar_Calc,
            this.toolStripLabel_EndDateCalc,
            this.toolStripSeparator8,
            this.toolStripButton_MainResultsSuccesion,
            this.toolStripLabel_ThermalCalc});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip3.Size = new System.Drawing.Size(782, 25);
            this.toolStrip3.TabIndex = 0;
            // 
            // toolStripButton_HideShowInfoWindow
            // 
            this.toolStripButton_HideShowInfoWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_HideShowInfoWindow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_HideShowInfoWindow.Image")));
            this.toolStripButton_HideShowInfoWindow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_HideShowInfoWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_HideShowInfoWindow.Name = "toolStripButton_HideShowInfoWindow";
            this.toolStripButton_HideShowInfoWindow.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_HideShowInfoWindow.Text = "Close / Reestablish";
            this.toolStripButton_HideShowInfoWindow.ToolTipText = "Close / Reestablish";
            this.toolStripButton_HideShowInfoWindow.Click += new System.EventHandler(this.toolStripButton_HideShowInfoWindow_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel_StateDataResults
            // 
            this.toolStripLabel_StateDataResults.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripLabel_StateDataResults.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripLabel_StateDataResults.Name = "toolStripLabel_StateDataResults";
            this.toolStripLabel_StateDataResults.Size = new System.Drawing.Size(98, 22);
            this.toolStripLabel_StateDataResults.Text = "Data state/results";
            this.toolStripLabel_StateDataResults.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripButtonShowwarningResults
            // 
            this.toolStripButtonShowwarningResults.AutoSize = false;
            this.toolStripButtonShowwarningResults.Checked = true;
            this.toolStripButtonShowwarningResults.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButtonShowwarningResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowwarningResults.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowwarningResults.Image")));
            this.toolStripButtonShowwarningResults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowwarningResults.Name = "toolStripButtonShowwarningResults";
            this.toolStripButtonShowwarningResults.Size = new System.Drawing.Size(91, 22);
            this.toolStripButtonShowwarningResults.Text = "Show warnings";
            this.toolStripButtonShowwarningResults.ToolTipText = "Show warnings";
            this.toolStripButtonShowwarningResults.Click += new System.EventHandler(this.toolStripButtonShowwarningResults_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_StartCalc
            // 
            this.toolStripButton_StartCalc.Checked = true;
            this.toolStripButton_StartCalc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButton_StartCalc.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_StartCalc.Image")));
            this.toolStripButton_StartCalc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_StartCalc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_StartCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_StartCalc.Name = "toolStripButton_StartCalc";
            this.toolStripButton_StartCalc.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton_StartCalc.Text = "Start";
            this.toolStripButton_StartCalc.ToolTipText = "Start calculation";
            this.toolStripButton_StartCalc.Click += new System.EventHandler(this.toolStripButton_StartCalc_Click);
            this.toolStripButton_StartCalc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton_StartCalc_MouseUp);
            // 
            // toolStripButton_AbortCalc
            // 
            this.toolStripButton_AbortCalc.Checked = true;
            this.toolStripButton_AbortCalc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButton_AbortCalc.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AbortCalc.Image")));
            this.toolStripButton_AbortCalc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_AbortCalc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_AbortCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AbortCalc.Name = "toolStripButton_AbortCalc";
            this.toolStripButton_AbortCalc.Size = new System.Drawing.Size(63, 22);
            this.toolStripButton_AbortCalc.Text = "Cancel";
            this.toolStripButton_AbortCalc.Click += new System.EventHandler(this.toolStripButton_AbortCalc_Click);
            // 
            // toolStripButton_ShowResultsCalc
            // 
            this.toolStripButton_ShowResultsCalc.Checked = true;
            this.toolStripButton_ShowResultsCalc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.toolStripButton_ShowResultsCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ShowResultsCalc.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ShowResultsCalc.Image")));
            this.toolStripButton_ShowResultsCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ShowResultsCalc.Name = "toolStripButton_ShowResultsCalc";
            this.toolStripButton_ShowResultsCalc.Size = new System.Drawing.Size(99, 22);
            this.toolStripButton_ShowResultsCalc.Text = "Maximum speed";
            this.toolStripButton_ShowResultsCalc.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel_StartDateCalc
            // 
            this.toolStripLabel_StartDateCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel_StartDateCalc.Name = "toolStripLabel_StartDateCalc";
            this.toolStripLabel_StartDateCalc.Size = new System.Drawing.Size(0, 22);
            this.toolStripLabel_StartDateCalc.ToolTipText = "Start Date/Time of calculation";
            // 
            // myToostripProgressBar_Calc
            // 
            this.myToostripProgressBar_Calc.AutoSize = false;
            this.myToostripProgressBar_Calc.BackColor = System.Drawing.Color.Transparent;
            this.myToostripProgressBar_Calc.Caption = "0%";
            this.myToostripProgressBar_Calc.Maximum = 100;
            this.myToostripProgressBar_Calc.Minimum = 0;
            this.myToostripProgressBar_Calc.Name = "myToostripProgressBar_Calc";
            this.myToostripProgressBar_Calc.ProgressBarColor1 = System.Drawing.Color.LemonChiffon;
            this.myToostripProgressBar_Calc.ProgressBarColor2 = System.Drawing.Color.DarkOrange;
            this.myToostripProgressBar_Calc.Size = new System.Drawing.Size(203, 21);
            this.myToostripProgressBar_Calc.Value = 0;
            // 
            // toolStripLabel_EndDateCalc
            // 
            this.toolStripLabel_EndDateCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel_EndDateCalc.Name = "toolStripLabel_EndDateCalc";
            this.toolStripLabel_EndDateCalc.Size = new System.Drawing.Size(0, 22);
            this.toolStripLabel_EndDateCalc.ToolTipText = "End Date/Time of calculation";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_MainResultsSuccesion
            // 
            this.toolStripButton_MainResultsSuccesion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_MainResultsSuccesion.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_MainResultsSuccesion.Image")));
            this.toolStripButton_MainResultsSuccesion.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_MainResultsSuccesion.Name = "toolStripButton_MainResultsSuccesion";
            this.toolStripButton_MainResultsSuccesion.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_MainResultsSuccesion.Text = "Scope/Sequence";
            this.toolStripButton_MainResultsSuccesion.ToolTipText = "Scope/Sequence";
            this.toolStripButton_MainResultsSuccesion.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripLabel_ThermalCalc
            // 
            this.toolStripLabel_ThermalCalc.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel_ThermalCalc.Name = "toolStripLabel_ThermalCalc";
            this.toolStripLabel_ThermalCalc.Size = new System.Drawing.Size(137, 15);
            this.toolStripLabel_ThermalCalc.Text = "Only thermal calculation";
            this.toolStripLabel_ThermalCalc.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "enp";
            this.openFileDialog1.Title = "Open project file";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "mwp";
            this.saveFileDialog1.SupportMultiDottedExtensions = true;
            this.saveFileDialog1.Title = "Save project file";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // imageList_H
            // 
            this.imageList_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_H.ImageStream")));
            this.imageList_H.TransparentColor = System.Drawing.Color.White;
            this.imageList_H.Images.SetKeyName(0, "Pause.bmp");
            this.imageList_H.Images.SetKeyName(1, "Abort.bmp");
            this.imageList_H.Images.SetKeyName(2, "Continue.bmp");
            this.imageList_H.Images.SetKeyName(3, "Start.bmp");
            this.imageList_H.Images.SetKeyName(4, "Start_1.bmp");
            this.imageList_H.Images.SetKeyName(5, "Pause_1.bmp");
            this.imageList_H.Images.SetKeyName(6, "StartBack_1.bmp");
            this.imageList_H.Images.SetKeyName(7, "ToStart_1.bmp");
            this.imageList_H.Images.SetKeyName(8, "ToEnd_1.bmp");
            this.imageList_H.Images.SetKeyName(9, "Forward1Step.bmp");
            this.imageList_H.Images.SetKeyName(10, "back1Step_1.bmp");
            this.imageList_H.Images.SetKeyName(11, "hideInfoWindow.bmp");
            this.imageList_H.Images.SetKeyName(12, "showInfoWindow.bmp");
            this.imageList_H.Images.SetKeyName(13, "Abort1.bmp");
            this.imageList_H.Images.SetKeyName(14, "StartGray.bmp");
            // 
            // imageListSources
            // 
            this.imageListSources.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSources.ImageStream")));
            this.imageListSources.TransparentColor = System.Drawing.Color.White;
            this.imageListSources.Images.SetKeyName(0, "InnerSource_InLayerHeat.bmp");
            this.imageListSources.Images.SetKeyName(1, "InnerSources_InLayer_Moisture.bmp");
            this.imageListSources.Images.SetKeyName(2, "InnerSource_AirChange.bmp");
            this.imageListSources.Images.SetKeyName(3, "InnerSources_InLayer.bmp");
            this.imageListSources.Images.SetKeyName(4, "MonitorRight.bmp");
            this.imageListSources.Images.SetKeyName(5, "Monitor_Lef.bmp");
            // 
            // openFileDialogImportDBXML
            // 
            this.openFileDialogImportDBXML.AddExtension = false;
            // 
            // imageList_ComponentIcons
            // 
            this.imageList_ComponentIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_ComponentIcons.ImageStream")));
            this.imageList_ComponentIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_ComponentIcons.Images.SetKeyName(0, "B0.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(1, "B1.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(2, "B2.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(3, "B3.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(4, "B4.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(5, "B5.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(6, "B6.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(7, "B7.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(8, "B8.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(9, "B9.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(10, "B10.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(11, "B11.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(12, "B12.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(13, "B13.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(14, "B14.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(15, "B15.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(16, "B16.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(17, "B17.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(18, "B18.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(19, "B19.bmp");
            this.imageList_ComponentIcons.Images.SetKeyName(20, "B20.bmp");
            // 
            // timerSaveRecovery
            // 
            this.timerSaveRecovery.Tick += new System.EventHandler(this.timerSaveRecovery_Tick);
            // 
            // saveasToolStripMenuItem
            // 
            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            this.saveasToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveasToolStripMenuItem.Text = "Save as..";
            this.saveasToolStripMenuItem.Click += new System.EventHandler(this.saveasToolStripMenuItem_Click);
            // 
            // Form_MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1170, 585);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "masterWUFI";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.Form_MainWindow_Load);
            this.Shown += new System.EventHandler(this.Form_MainWindow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_MainWindow_KeyDown);
            this.Resize += new System.EventHandler(this.Form_MainWindow_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip_main.ResumeLayout(false);
            this.toolStrip_main.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip_Project.ResumeLayout(false);
            this.toolStrip_Project.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// AllowDrop is switched on for the tree. ItemDrag, DragOver and DragDrop in this form
        /// handle reordering of components.
        /// </summary>
        private TallaNia.LinkedTreeView linkedTreeView1;
        private System.Windows.Forms.ToolStrip toolStrip_Project;
        /// <summary>
        /// Public, unlike the other containers. It splits the right side into the edit area above
        /// and the info panel below.
        /// </summary>
        public System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// Info toolbar that holds the calculation controls. setProgress refreshes it directly.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip3;
        /// <summary>
        /// Inside openFile, that method's parameter of the same name hides this field.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem constructionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4_Line;
        private System.Windows.Forms.ToolStripMenuItem HVACDeviceToolStripMenuItem;
        /// <summary>
        /// Both project buttons are public and route to toolStripButton_NewCopy_Click.
        /// </summary>
        public System.Windows.Forms.ToolStripButton toolStripButton_NewCopy;
        public System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_StateDataResults;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton_MainResultsSuccesion;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStrip toolStrip_main;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// DropDownList style, so the scope can only be picked from the list that
        /// setComboboxCalculationScope fills.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_CalcScope;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_ActData;
        private System.Windows.Forms.Panel panelInfoMainWindow_Right;
        private System.Windows.Forms.ToolStripMenuItem dataCase1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem_Line;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEmissionSources;
        /// <summary>
        /// Public. After construction it also holds the component icons from index
        /// IndexMaxIconsAtStart + 1 onward. Indexes 21 to 23 are the LED images used by setResLed_.
        /// </summary>
        public System.Windows.Forms.ImageList imageList_TreeView;
        /// <summary>
        /// Public. This form uses index 4 for start, 5 for pause, 8 for continue, 11 and 12 for
        /// hiding and showing the info panel, and 13 for abort.
        /// </summary>
        public System.Windows.Forms.ImageList imageList_H;
        private System.Windows.Forms.ToolStripButton toolStripButton_StartCalc;
        private System.Windows.Forms.ToolStripButton toolStripButton_AbortCalc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_ShowResultsCalc;
        private System.Windows.Forms.ToolStripButton toolStripButton_HideShowInfoWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_StartDateCalc;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_EndDateCalc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// The designer sets a range of 0 to 100, which matches the clamp in setProgress.
        /// </summary>
        private TallaNia.MyToostripProgressBar myToostripProgressBar_Calc;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_ThermalCalc;
        private System.Windows.Forms.ToolStripMenuItem dViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Declared as a button although named as a label. Clicking it opens the General options
        /// page.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripLabel_UnitSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem wUFIplusPluginIntoGoogleSketchupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wUFIWikiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wUFToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowwarningResults;
        private System.Windows.Forms.ToolStripButton toolStripButtonAssignData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem MenuEditProtectedDB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorProtectedDB;
        public System.Windows.Forms.ImageList imageListSources;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.OpenFileDialog openFileDialogImportDBXML;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemManualWp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemManualPH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        /// <summary>
        /// Null after the constructor has copied its images into imageList_TreeView and disposed
        /// it.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_ComponentIcons;
        /// <summary>
        /// Recovery timer whose Tick saves a recovery copy. The constructor disables it right after
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer timerSaveRecovery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripButton toolStripButtonComments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private TallaNia.LinkedTextBox linkedTextBoxCommentsOnForm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPassive;
        private System.Windows.Forms.SaveFileDialog saveFileDialogJSON;
        private System.Windows.Forms.ToolStripMenuItem eXPORTINTONEWDATABASEToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem updateMaterialsassembliesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveasToolStripMenuItem;
    }
}
