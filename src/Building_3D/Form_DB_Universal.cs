/*
 * Lets the user browse, filter, edit and pick database entries of one data kind: materials,
 * assemblies, windows, climates, emission sources, HVAC devices or day profiles. The constructor
 * fixes the kind, the base SQL query and the layout. Form load starts a 200 ms one-shot timer, and
 * its first tick reads all catalogues and builds the catalogue tree. CatalogClicked and
 * Actualize_Content then query the grid for the selected catalogue, scope and search text, drop
 * duplicate language rows, convert values to IP units if needed and reselect the last element.
 * Later timer ticks fill the info text, the thickness or file grid and the preview once a
 * selection settles. A pick is handed to the OnSelectedDataEvClosing callback as an element number
 * plus a thickness, and the form then hides instead of closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using BranoRia;
using JALLELIO;
using TallaNia;
using RS_Output;
using EvreNia;

namespace Building_3D
{
    /// <summary>
    /// The constructor registers the form in SC_ProgData.FormDBU, and a pick hides the form rather
    /// than closing it. Several fields therefore describe the current browsing state: selected
    /// catalogue, selected element and scope. Each refresh reads and updates them.
    /// </summary>
    public class Form_DB_Universal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set from the data kind in the constructor, and passed to SC_ProgData.setHelp by the Help
        /// button and by every KeyDown.
        /// </summary>
        public int HelpID;
        /// <summary>
        /// Static, so the choice outlives a single form instance. When its value is true and
        /// materials are shown, loadDB adds " AND a.Wufi_Mat" to the query. The constructor binds
        /// it to linkedCheckBox1 for materials only.
        /// </summary>
        public static Bool_N coHidematThermal = new Bool_N("Hide materials for exclusive thermal calculation", false);
        /// <summary>
        /// These static flags are bound to linkedCheckBox2 for materials (0), assemblies (1), HVAC
        /// devices (5) and day profiles (6). setVisualisation reads the check box to show or
        /// collapse the preview pane, and the timer regenerates the preview only while it is
        /// checked.
        /// </summary>
        public static Bool_N coShowVisualisation0 = new Bool_N("Show hygrothermal functions", true);
        public static Bool_N coShowVisualisation1 = new Bool_N("Show assembly", true);
        public static Bool_N coShowVisualisation5 = new Bool_N("Show data", true);
        public static Bool_N coShowVisualisation6 = new Bool_N("Show data", true);
        /// <summary>
        /// The data kind, -1 until the constructor assigns it. splitContainer2_Resize checks for a
        /// non-negative value so it ignores layout events raised inside InitializeComponent.
        /// </summary>
        public int ArtDB = -1;
        /// <summary>
        /// Passed to SC_ProgData.formDBU_Closing when the form closes. The value 2 keeps the form
        /// visible when it loses focus.
        /// </summary>
        public int nrstatus = 0;
        public int id = 0;
        /// <summary>
        /// Copied from SC_ADO.Connected once in the constructor and not read again. Every query
        /// path checks this snapshot, not the live connection.
        /// </summary>
        private bool DB_Connected;
        /// <summary>
        /// Set once in the constructor and never changed. Each base query ends inside a WHERE
        /// clause, so loadDB can append further conditions starting with " AND".
        /// </summary>
        private string BaseSQL;
        /// <summary>
        /// Scope index matching the combo box items: 0 all, 1 protected (positive IDs), 2
        /// user-defined (negative IDs). With a data source set, it is forced to 1.
        /// </summary>
        private int indexScope = 0;
        /// <summary>
        /// Number of the selected catalogue. loadDB refreshes it from the tree,
        /// AfterWrittenElementBackToDB overwrites it, and Actualize_Catalogues uses it to reselect
        /// the same node after a rebuild. For climates it starts from iAddCond[0].
        /// </summary>
        private int CatalogueNr = 0;
        /// <summary>
        /// ID of the selected element, with 0 for none. The sign tells protected (positive) from
        /// user-defined (negative), and Delete checks it. Actualize_Content reselects the grid row
        /// with this ID after every reload.
        /// </summary>
        private int El_Nr = 0;
        /// <summary>
        /// Only set for HVAC devices, from the row's Type column. Copy and Edit pass it to the
        /// editor next to El_Nr.
        /// </summary>
        private int El_Nr1 = 0;
        private bool FirstResize = true;
        /// <summary>
        /// True until the first timer tick. That tick loads the catalogues; all later ticks refresh
        /// the info and preview for the selected element.
        /// </summary>
        private bool starting = true;
        /// <summary>
        /// True from creating a new catalogue until its first label edit is accepted or cancelled.
        /// AfterLabelEdit uses it to write a new catalogue instead of renaming an existing one.
        /// </summary>
        private bool coNewCatalogEdit = false;
        /// <summary>
        /// Set when a catalogue label was left empty. linkedTreeView1_BeforeSelect then refuses
        /// every selection change until a name is entered.
        /// </summary>
        private bool CatNameEmpty = false;
        /// <summary>
        /// Climate picks go through timer1_Tick. This flag tells the tick to call the callback and
        /// hide the form, and it is cleared on every tick where it was set.
        /// </summary>
        private bool coStartSelectDataAfterTimer = false;
        /// <summary>
        /// The filtered catalogue list shown in the tree, rebuilt by Actualize_Catalogues from
        /// ListTCatalogueAll. Its first entry is always the synthetic "All" catalogue.
        /// </summary>
        private List_TCatalogue ListTCatalogue = new List_TCatalogue();
        private List_TCatalogue ListTCatalogueAll = new List_TCatalogue();
        /// <summary>
        /// Filled only during the first timer tick: its entries are renumbered, merged into
        /// ListTCatalogueAll as data-source pseudo-catalogues, and the list is then cleared.
        /// </summary>
        private List_TCatalogue ListTCatalogueDataSources = new List_TCatalogue();
        /// <summary>
        /// Receives the chosen element number and thickness. While it is null, Apply stays disabled
        /// and double-clicks and Escape do nothing.
        /// </summary>
        public Procedure_1int1double OnSelectedDataEvClosing = null;
        /// <summary>
        /// These data objects are reused for every preview.
        /// output_Component1_OnGeneratePredefinedOutput sets the ID, reads the record from the
        /// database and builds the output.
        /// </summary>
        private d_Construction dConstruction = new d_Construction();
        private d_Material dMaterial = new d_Material();
        private d_HVACdevice dHVACdevice = new d_HVACdevice(null);
        private d_PeriodDB periodDB = new d_PeriodDB(PeriodsNr.Zone_MinTemperature);
        /// <summary>
        /// Records the unit system that was active when the form was created.
        /// </summary>
        public TUnitSystem unitSystemCreated = SC_D.UnitSystem;
        private System.Windows.Forms.Panel panel_BelowButtons;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private LinkedTreeView linkedTreeView1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Scope;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_Count;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton DeleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton FindtoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton EditCataloguetoolStripButton;
        private System.Windows.Forms.ToolStripButton EdittoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.SplitContainer splitContainer_Right;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridView dataGridView_Thickness;
        private GraphEdit_Points graphEdit_Points;
        private Output_Component output_Component1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolStripButton_CatNew;
        private System.Windows.Forms.ToolStripButton toolStripButton_CatDelete;
        private LinkedCheckBox linkedCheckBox2;
        private LinkedCheckBox linkedCheckBox1;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Grid column widths indexed by column position. They are kept here because
        /// Actualize_Content clears the grid columns before each reload. setVisualisation also
        /// adjusts the name column entry, 1 + id, when the preview is toggled.
        /// </summary>
        private System.Collections.Generic.List<int> ColumnWidth = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Art_DB selects the data kind: 0 materials, 1 assemblies, 2 windows, 3 climates, 4
        /// emission sources, 5 HVAC devices, 6 day profiles. For climates, iAddCond[0] is required
        /// and gives the start catalogue. For HVAC devices and day profiles, an optional
        /// iAddCond[0] restricts the type.
        /// </summary>
        public Form_DB_Universal(int Art_DB, Procedure_1int1double OnSelectedDataEvClosing, params int[] iAddCond)
        {
            // InitializeComponent must run first, because every later line uses the controls it
            // creates.
            InitializeComponent();
            // Fonts are applied and the form is translated before kind-specific titles are set.
            // The titles are passed through SC_D.tr separately below.
            SC_D.SetFonts(this);
            splitContainer_Right.Panel2Collapsed = true;
            // Example: materials use 1118 and day profiles use 1124.
            HelpID = 1118 + Art_DB;
            // Registers this instance as the program-wide database form.
            SC_ProgData.FormDBU = this;
            output_Component1.setChoice_DB_Mode();
            if (!DesignMode)
                SC_D.Translate_Form(this);
            // The array is cloned so the caller's array stays separate from iAddCond_.
            if (iAddCond.Length != 0)
                iAddCond_ = (int[]) iAddCond.Clone();
            // The item order must match indexScope: 0 "All", 1 "Protected data", 2 "User defined".
            // loadDB and Actualize_Catalogues compare against those numbers.
            SC_D.AddItems_ComboBox(toolStripComboBox_Scope, true, new object[]{
        "All",
        "Protected data",
        "User defined"});
            // With a data source set, the scope is fixed to "Protected data" (index 1) and cannot
            // be changed.
            if (SC_DBActParams.Source_Nr == 0)
                ListTCatalogueAll.SetMinUniqeIdentNr(-1, false);
            else
            {
                ListTCatalogueAll.SetMinUniqeIdentNr(1, true);
                indexScope = 1;
                toolStripComboBox_Scope.Enabled = false;
            }
            // This snapshot decides, for the whole lifetime of the form, whether catalogues, grid
            // rows, info text and previews are read.
            DB_Connected = SC_ADO.Connected;
            // Setting SelectedIndex raises SelectedIndexChanged, but indexScope already holds the
            // same value, so the handler does nothing yet.
            toolStripComboBox_Scope.SelectedIndex = indexScope;
            // The timer runs one-shot: every tick disables it first. It is enabled in
            // Form_DB_Universal_Load and after each user selection change, so catalogue loading
            // and info refresh lag 200 ms behind.
            timer1.Interval = 200;
            timer1.Enabled = false;
            ArtDB = Art_DB;
            this.OnSelectedDataEvClosing = OnSelectedDataEvClosing;
            // Apply is enabled only when a caller waits for a selection.
            // dataGridView1_SelectionChanged re-evaluates this with the row count.
            button_Apply.Enabled = this.OnSelectedDataEvClosing != null;
            // The height of the first screen's working area is also the base for the proportional
            // splitter positions set below.
            Height = Screen.AllScreens[0].WorkingArea.Height;
            // Every grid and table column index below is written as "n + id". When the language is
            // not 1, each query selects b.Language_Nr as column 1. That shifts every later column
            // one place to the right, and id = 1 absorbs the shift. With language 1, id = 0.
            // Example: the material name is column 1 in language 1 and column 2 otherwise.
            if (SC_ADO.LangaugeNr == 1)
                id = 0;
            else
                id = 1;
            // Each kind calls SC_ADO.setDB: 0 for materials and assemblies, 1 for climates, 2 for
            // the others. It then sets a title and layout, builds BaseSQL with one column order
            // per language mode, and initialises both catalogue lists for that kind.
            if (ArtDB == 0)
            {
                SC_ADO.setDB(0);
                Text = SC_D.tr("Database: Materials");
                splitContainer3.Panel2Collapsed = true;
                WindowState = FormWindowState.Maximized;
                output_Component1.Parent = splitContainer_Right.Panel2;
                splitContainer_Right.Panel2.Controls.Add(output_Component1);
                setVisualisation();
                // Material columns are ID, name, dry thermal conductivity, bulk density and dry
                // specific heat capacity. setColumnHeaders and convertToIpifNecessary address the
                // last four as 1 + id to 4 + id.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT  a.Material_Nr, b.Name, c.Thermal_Conductivity_Dry, c.Bulk_Density, c.Specific_Heat_Capacity_Dry" +
                        " FROM Material a, Material_Language b, Material_Quantity c" +
                        " WHERE a.Material_Nr = b.Material_Nr and a.Material_Nr = c.Material_Nr and b.Language_Nr = " + SC_ADO.LangaugeNr.ToString();
                else
                    BaseSQL = "SELECT  a.Material_Nr, b.Language_Nr, b.Name, c.Thermal_Conductivity_Dry, c.Bulk_Density, c.Specific_Heat_Capacity_Dry" +
                        " FROM Material a, Material_Language b, Material_Quantity c" +
                        " WHERE a.Material_Nr = b.Material_Nr and a.Material_Nr = c.Material_Nr and (b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() +
                        " or b.Language_Nr = 1)";
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
                // linkedCheckBox1 shows the thermal filter and linkedCheckBox2 the preview toggle.
                // Only materials show both check boxes.
                linkedCheckBox1.setData(coHidematThermal);
                linkedCheckBox2.setData(coShowVisualisation0);
                linkedCheckBox1.Visible = true;
                linkedCheckBox2.Visible = true;
            }
            else if (ArtDB == 1)
            {
                SC_ADO.setDB(0);
                Text = SC_D.tr("Database: Assemblies");
                dataGridView_Thickness.Visible = false;
                splitContainer3.Panel2Collapsed = true;
                splitContainer4.Panel2Collapsed = true;
                textBox1.Parent = splitContainer4.Panel1;
                splitContainer2.SplitterDistance = (int)(0.8 * Height);
                WindowState = FormWindowState.Maximized;
                graphEdit_Points.Visible = false;
                output_Component1.Dock = DockStyle.Fill;
                output_Component1.Parent = splitContainer_Right.Panel2;
                splitContainer_Right.Panel2.Controls.Add(output_Component1);
                setVisualisation();
                // Assembly rows are ID, name and RT_Value. Only rows where the Ver_2 column is
                // true are listed.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT  a.Construction_Nr, b.Name, a.RT_Value" +
                    " FROM Construction a, Construction_Language b" +
                    " WHERE a.Construction_Nr = b.Construction_Nr and b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() + " AND Ver_2";
                else
                    BaseSQL = "SELECT  a.Construction_Nr, b.Language_Nr, b.Name, a.RT_Value" +
                    " FROM Construction a, Construction_Language b" +
                    " WHERE a.Construction_Nr = b.Construction_Nr and Ver_2 and (b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() +
                    " or b.Language_Nr = 1)";
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
                linkedCheckBox2.setData(coShowVisualisation1);
                // With only the preview check box in use, it is moved up to the first check box
                // position.
                linkedCheckBox2.Top = linkedCheckBox1.Top;
                linkedCheckBox2.Visible = true;
            }
            else if (ArtDB == 2)
            {
                // Windows have no preview pane; the lower area holds just the info text box.
                SC_ADO.setDB(2);
                Text = SC_D.tr("Database: Windows");
                Width = 1230;
                dataGridView_Thickness.Visible = false;
                splitContainer3.Panel2Collapsed = true;
                splitContainer4.Panel2Collapsed = true;
                textBox1.Parent = splitContainer4.Panel1;
                splitContainer2.SplitterDistance = (int)(0.8 * Height);
                // Window columns are ID, name, U and Ff_red. Only U is converted to IP units; the
                // frame factor has no unit.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT  a.Window_Nr, b.Name, a.U , a.Ff_red" +
                    " FROM WP_Window a, WP_Window_Language b" +
                    " WHERE a.Window_Nr = b.Window_Nr and b.Language_Nr = " + SC_ADO.LangaugeNr.ToString();
                else
                    BaseSQL = "SELECT  a.Window_Nr, b.Language_Nr, b.Name, a.U, a.Ff_red" +
                    " FROM WP_Window a, WP_Window_Language b" +
                    " WHERE a.Window_Nr = b.Window_Nr and (b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() +
                    " or b.Language_Nr = 1)";
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
            }
            else if (ArtDB == 3)
            {
                SC_ADO.setDB(1);
                SC_ProgData.Act_Map_Nr = -99;
                Text = SC_D.tr("Database: Climates");
                Width = 1050;
                // Climates keep the lower panels: the thickness grid lists climate files, textBox1
                // shows comments, and graphEdit_Points draws the locations on
                // SC_ProgData.MapClimate.
                splitContainer2.SplitterDistance = (int)(0.425 * Height);
                splitContainer3.SplitterDistance = (int)(0.1 * Height);
                splitContainer1.SplitterDistance = 300;
                splitContainer4.SplitterDistance = 280;
                output_Component1.Visible = false;
                graphEdit_Points.Dock = DockStyle.Fill;
                graphEdit_Points.Image = SC_ProgData.MapClimate;
                // Climate language rows use the column name Lan_Nr, not Language_Nr. Height, dUTC,
                // posX and posY are loaded but hidden, and getWUFI_Data reads them by position.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT  a.Loc_Nr, b.Name, Latitude, Longitude, posX, posY, Height, dUTC" +
                    " FROM ClimateLocation a, ClimateLocation_Lan b" +
                    " WHERE a.Loc_Nr = b.Loc_Nr and b.Lan_Nr = " + SC_ADO.LangaugeNr.ToString();
                else
                    BaseSQL = "SELECT  a.Loc_Nr, b.Lan_Nr, b.Name, Latitude, Longitude, posX, posY, Height, dUTC" +
                    " FROM ClimateLocation a, ClimateLocation_Lan b" +
                    " WHERE a.Loc_Nr = b.Loc_Nr and (b.Lan_Nr = " + SC_ADO.LangaugeNr.ToString() +
                    " or b.Lan_Nr = 1)";
                // This throws when no condition is passed, so callers must supply the catalogue
                // for climates.
                CatalogueNr = iAddCond[0];
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
            }
            else if (ArtDB == 4)
            {
                SC_ADO.setDB(2);
                Text = SC_D.tr("Database: Emission sources");
                Width = 1430;
                dataGridView_Thickness.Visible = false;
                splitContainer3.Panel2Collapsed = true;
                splitContainer4.Panel2Collapsed = true;
                textBox1.Parent = splitContainer4.Panel1;
                splitContainer2.SplitterDistance = (int)(0.8 * Height);
                // Emission source columns are ID, name, five values and Reference_Unit. loadDB
                // later inserts a text column, and Reference_Unit stays last.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT  a.Source_Nr, b.Name, a.Moisture, a.Heat_convective, a.Heat_radiant, a.CO2, a.HumanActivity, a.Reference_Unit" +
                    " FROM WP_EmissionSources a, WP_EmissionSources_Language b" +
                    " WHERE a.Source_Nr = b.Source_Nr and b.Language_Nr = " + SC_ADO.LangaugeNr.ToString();
                else
                    BaseSQL = "SELECT  a.Source_Nr, b.Language_Nr, b.Name, a.Moisture, a.Heat_convective, a.Heat_radiant, a.CO2, a.HumanActivity, a.Reference_Unit" +
                    " FROM WP_EmissionSources a, WP_EmissionSources_Language b" +
                    " WHERE a.Source_Nr = b.Source_Nr and (b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() +
                    " or b.Language_Nr = 1)";
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
            }
            else if (ArtDB == 5)
            {
                SC_ADO.setDB(2);
                Text = SC_D.tr("Database: HVAC Device");
                dataGridView_Thickness.Visible = false;
                splitContainer3.Panel2Collapsed = true;
                splitContainer4.Panel2Collapsed = true;
                textBox1.Parent = splitContainer4.Panel1;
                splitContainer2.SplitterDistance = (int)(0.8 * Height);
                WindowState = FormWindowState.Maximized;
                graphEdit_Points.Visible = false;
                output_Component1.Dock = DockStyle.Fill;
                output_Component1.Parent = splitContainer_Right.Panel2;
                splitContainer_Right.Panel2.Controls.Add(output_Component1);
                setVisualisation();
                // HVAC device rows carry the numeric Type. convertToIpifNecessary turns it into
                // text for the added "Device type" column.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT  a.Device_Nr, b.Name, a.Type" +
                    " FROM WP_HVAC_Device a, WP_HVAC_Device_Language b" +
                    " WHERE a.Device_Nr = b.Device_Nr and b.Language_Nr = " + SC_ADO.LangaugeNr.ToString();
                else
                    BaseSQL = "SELECT  a.Device_Nr, b.Language_Nr, b.Name, a.Type" +
                    " FROM WP_HVAC_Device a, WP_HVAC_Device_Language b" +
                    " WHERE a.Device_Nr = b.Device_Nr and (b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() +
                    " or b.Language_Nr = 1)";
                // The type filter is appended after the parenthesised language condition, so it
                // applies to both language rows.
                if (iAddCond.Length != 0)
                    BaseSQL = BaseSQL + " AND a.Type = " + iAddCond[0].ToString();
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
                linkedCheckBox2.setData(coShowVisualisation5);
                linkedCheckBox2.Top = linkedCheckBox1.Top;
                linkedCheckBox2.Visible = true;
            }
            else if (ArtDB == 6)
            {
                SC_ADO.setDB(2);
                Text = SC_D.tr("Database: Day profiles");
                Width = 1200;
                dataGridView_Thickness.Visible = false;
                splitContainer3.Panel2Collapsed = true;
                splitContainer4.Panel2Collapsed = true;
                textBox1.Parent = splitContainer4.Panel1;
                splitContainer2.SplitterDistance = (int)(0.8 * Height);
                WindowState = FormWindowState.Maximized;
                graphEdit_Points.Visible = false;
                output_Component1.Dock = DockStyle.Fill;
                output_Component1.Parent = splitContainer_Right.Panel2;
                splitContainer_Right.Panel2.Controls.Add(output_Component1);
                setVisualisation();
                // Day profile rows carry Type_Nr and Reference_Unit numbers. Both are turned into
                // text columns that loadDB appends.
                if (SC_ADO.LangaugeNr == 1)
                    BaseSQL = "SELECT a.Profile_Nr, b.Name, a.Type_Nr, a.Reference_Unit" +
                    " FROM WP_DayProfile a, WP_DayProfile_Language b" +
                    " WHERE a.Profile_Nr = b.Profile_Nr and b.Language_Nr = " + SC_ADO.LangaugeNr.ToString();
                else
                    BaseSQL = "SELECT a.Profile_Nr, b.Language_Nr, b.Name, a.Type_Nr, a.Reference_Unit" +
                    " FROM WP_DayProfile a, WP_DayProfile_Language b" +
                    " WHERE a.Profile_Nr = b.Profile_Nr and (b.Language_Nr = " + SC_ADO.LangaugeNr.ToString() +
                    " or b.Language_Nr = 1)";
                if (iAddCond.Length != 0)
                    BaseSQL = BaseSQL + " AND a.Type_Nr = " + iAddCond[0].ToString();
                ListTCatalogueAll.Init(ArtDB, 0, 0);
                ListTCatalogueDataSources.Init(ArtDB, 0, 1);
                linkedCheckBox2.setData(coShowVisualisation6);
                linkedCheckBox2.Top = linkedCheckBox1.Top;
                linkedCheckBox2.Visible = true;
            }
            // This applies the kind-specific initial splitter positions once.
            splitContainer2_Resize(null, null);
            // Shows or hides the catalogue New/Delete controls for the initial scope.
            setButtonsVisibleCatalogue();
        }

        private void setVisualisation()
        {
            // Called from the constructor, where ColumnWidth is still empty so no width changes,
            // and after every toggle of linkedCheckBox2.
            if (linkedCheckBox2.Checked)
            {
                splitContainer_Right.Panel2Collapsed = false;
                // With the preview shown, both splitters sit at one third of the form width. The
                // name column shrinks by the preview's splitter distance, and grows back by the
                // same amount when the preview is hidden. Example: with a splitter at 400, a
                // 700-pixel name column becomes 300.
                int Vstrich = Width / 3;
                splitContainer1.SplitterDistance = Vstrich;
                splitContainer_Right.SplitterDistance = Vstrich;
                output_Component1.Dock = DockStyle.Fill;
                output_Component1.Visible = true;
                // ColumnWidth holds entries only after widths have been captured once.
                if (ColumnWidth.Count > 1)
                {
                    // Reading SplitterDistance after setting it yields the value just assigned, so
                    // the shrink equals Width / 3. Example: for a 1500-pixel form, the name column
                    // loses 500 pixels.
                    ColumnWidth[1 + id] -= splitContainer_Right.SplitterDistance;
                    setColumnHeaders();
                }
            }
            else
            {
                splitContainer_Right.Panel2Collapsed = true;
                output_Component1.Visible = false;
                if (ColumnWidth.Count > 1)
                {
                    ColumnWidth[1 + id] += splitContainer_Right.SplitterDistance;
                    setColumnHeaders();
                }
            }
        }

        /// <summary>
        /// Runs after every grid reload. It sets translated headers and first-time default widths
        /// for the name column, sorts by name (except climates), and finally restores captured
        /// widths, which override the defaults.
        /// </summary>
        private void setColumnHeaders()
        {
            if (ArtDB == 0)
            {
                // The default width applies only before any widths are captured; afterwards
                // GetSet_ColumnWidth restores the user's widths.
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 300;
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                // sGener builds the header from a label, a line break and the unit text of the
                // current unit system, so headers follow IP or SI automatically.
                dataGridView1.Columns[2 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Thermal~conductivity",
				"\n",
				UNITid.Unit_Thermal_conductivity});
                dataGridView1.Columns[3 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Density",
				"\n",
				UNITid.Unit_Density});
                dataGridView1.Columns[4 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Heat~capacity",
				"\n",
				UNITid.Unit_Specific_Heat});
                dataGridView1.Sort(dataGridView1.Columns[1 + id], ListSortDirection.Ascending);
            }
            else if (ArtDB == 1)
            {
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 500;
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                dataGridView1.Columns[2 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Thermal~resistance",
				"\n",
				UNITid.Unit_Thermal_resistance});
                dataGridView1.Sort(dataGridView1.Columns[1 + id], ListSortDirection.Ascending);
            }
            else if (ArtDB == 2)
            {
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 360;
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                dataGridView1.Columns[2 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Uw",
				"\n",
				UNITid.Unit_U_Value});
                dataGridView1.Columns[3 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Frame-~factor",
				"\n",
				"[ - ]"});
                dataGridView1.Sort(dataGridView1.Columns[1 + id], ListSortDirection.Ascending);
            }
            else if (ArtDB == 3)
            {
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 450;
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                dataGridView1.Columns[2 + id].HeaderText = SC_D.tr("Latitude");
                dataGridView1.Columns[3 + id].HeaderText = SC_D.tr("Longitude");
                // Climate columns are hidden by name. Names do not move when id shifts the
                // positions.
                dataGridView1.Columns["Height"].Visible = false;
                dataGridView1.Columns["dUTC"].Visible = false;
                dataGridView1.Columns["posX"].Visible = false;
                dataGridView1.Columns["posY"].Visible = false;
            }
            else if (ArtDB == 4)
            {
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 300;
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                // Column 2 + id is the reference-unit text column that loadDB inserted. Its header
                // comes from the column name, so it is not set here.
                dataGridView1.Columns[3 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Moisture",
				"\n",
				UNITid.Unit_Mass_Moisture});
                dataGridView1.Columns[4 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Heat-~convective",
				"\n",
				UNITid.Unit_Heat_flux});
                dataGridView1.Columns[5 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Heat-~radiant",
				"\n",
				UNITid.Unit_Heat_flux});
                // Unlike the other headers, this call starts with a false argument before the
                // label.
                dataGridView1.Columns[6 + id].HeaderText = SC_D.sGener(new System.Object[]{
				false,
				"CO2",
				"\n",
				UNITid.Unit_Mass_Moisture});
                dataGridView1.Columns[7 + id].HeaderText = SC_D.sGener(new System.Object[]{
				"Human activity",
				"\n",
				UNITid.Unit_MET});
                dataGridView1.Sort(dataGridView1.Columns[1 + id], ListSortDirection.Ascending);
                // Columns from index 3 onward get a fixed width of 85.
                for (int i = 3; i < dataGridView1.Columns.Count; i++)
                    dataGridView1.Columns[i].Width = 85;
                // The last column is the raw Reference_Unit number, which is kept for conversion
                // but not shown.
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].Visible = false;
            }
            else if (ArtDB == 5)
            {
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 300;
                // No unit header is set here: the shown "Device type" column is already named by
                // loadDB.
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                // The raw Type number is hidden; the translated "Device type" column is shown
                // instead.
                dataGridView1.Columns[2 + id].Visible = false;
                dataGridView1.Columns[3 + id].Width = 250;
            }
            else if (ArtDB == 6)
            {
                if (ColumnWidth.Count < 1)
                    dataGridView1.Columns[1 + id].Width = 270;
                dataGridView1.Columns[1 + id].HeaderText = SC_D.tr("Name");
                // The raw Type_Nr and Reference_Unit are hidden. Their text versions at 4 + id and
                // 5 + id are shown, with the profile type moved to the first display position.
                dataGridView1.Columns[2 + id].Visible = false;
                dataGridView1.Columns[3 + id].Visible = false;
                dataGridView1.Columns[4 + id].Width = 230;
                dataGridView1.Columns[4 + id].DisplayIndex = 0;
                dataGridView1.Columns[5 + id].Width = 90;
            }
            // Restoring last means that, once captured, a user's resized widths win over every
            // default width set above.
            GetSet_ColumnWidth(false);
        }

        /// <summary>
        /// Only column 0 (Thickness) is converted, and the value is written back as text with up to
        /// three decimals. Example: 0.12345 becomes "0.123" and 5 becomes "5".
        /// </summary>
        private void convertToIpifNecessaryThickness(DataTable dt)
        {
            // In SI mode the table is left unchanged.
            if (SC_D.IPunits())
            {
                int iCount = dt.Rows.Count;
                for (int i = 0; i < iCount; i++)
                {
                    // A row whose value is not a double, for example DBNull, throws on the cast
                    // and is left unconverted.
                    try
                    {
                        dt.Rows[i][0] = SC_D.convert(UNITid.Unit_Thickness, (double)dt.Rows[i][0], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                    }
                    catch
                    {
                        continue;
                    }

                }
            }
        }

        /// <summary>
        /// Rewrites display values in place, before the table is bound. Numbers become IP-unit
        /// strings with "#0.###", and the kind-specific text columns that loadDB added are filled.
        /// Climates (3) pass through unchanged.
        /// </summary>
        private void convertToIpifNecessary(DataTable dt)
        {
            if (dt == null)
                return;
            // Rows are counted once. No rows are added or removed in this method, so the count
            // stays valid.
            int iCount = dt.Rows.Count;
            if (SC_D.IPunits())
            {
                if (ArtDB == 0)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        try
                        {
                            // The three material values each use their own unit. A failure on one
                            // cell skips the rest of that row.
                            dt.Rows[i][2 + id] = SC_D.convert(UNITid.Unit_Thermal_conductivity, (double)dt.Rows[i][2 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                            dt.Rows[i][3 + id] = SC_D.convert(UNITid.Unit_Density, (double)dt.Rows[i][3 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                            dt.Rows[i][4 + id] = SC_D.convert(UNITid.Unit_Specific_Heat, (double)dt.Rows[i][4 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
                else if (ArtDB == 1)
                {
                    // TryParse is used here rather than a cast, so rows with unparsable RT_Value
                    // are skipped without an exception.
                    for (int i = 0; i < iCount; i++)
                    {
                        string s = dt.Rows[i][2 + id].ToString();
                        double s1;

                        if (Double.TryParse(s, out s1))
                            dt.Rows[i][2 + id] = SC_D.convert(UNITid.Unit_Thermal_resistance, s1, TUnitSystem.UnitBuildSystem).ToString("#0.###");
                    }
                }

                else if (ArtDB == 2)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        try
                        {
                            dt.Rows[i][2 + id] = SC_D.convert(UNITid.Unit_U_Value, (double)dt.Rows[i][2 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }

                else if (ArtDB == 4)
                {
                    // The raw Reference_Unit is the last column because loadDB inserts the text
                    // column before it.
                    int iiCol = dt.Columns.Count - 1;

                    UNITid a1, a2, a3;
                    for (int i = 0; i < iCount; i++)
                    {
                        // Reference unit 1 means per person; any other value means per area.
                        if (Convert.ToInt32(dt.Rows[i][iiCol]) == 1)
                        {
                            a1 = UNITid.Unit_Specific_Mass_Person;
                            a2 = UNITid.Unit_Heat_flux_Person;
                            a3 = UNITid.Unit_MET;
                        }
                        else
                        {
                            a1 = UNITid.Unit_Specific_Mass_Area;
                            a2 = UNITid.Unit_Heat_flux_Area;
                            a3 = UNITid.Unit_MET;
                        }
                        // One failing column leaves the remaining columns of that row unconverted.
                        try
                        {
                            // Moisture and CO2 share the mass unit a1, and both heat flows share
                            // a2. Example: a per-person row converts Moisture with
                            // Unit_Specific_Mass_Person.
                            dt.Rows[i][3 + id] = SC_D.convert(a1, (double)dt.Rows[i][3 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                            dt.Rows[i][4 + id] = SC_D.convert(a2, (double)dt.Rows[i][4 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                            dt.Rows[i][5 + id] = SC_D.convert(a2, (double)dt.Rows[i][5 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                            dt.Rows[i][6 + id] = SC_D.convert(a1, (double)dt.Rows[i][6 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                            dt.Rows[i][7 + id] = SC_D.convert(a3, (double)dt.Rows[i][7 + id], TUnitSystem.UnitBuildSystem).ToString("#0.###");
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
            }
            // The reference-unit text is filled regardless of the unit system. The raw value can
            // arrive as long or int.
            if (ArtDB == 4)
            {
                // This pass also runs in SI mode, because the text column added by loadDB is
                // otherwise empty.
                int iiCol = dt.Columns.Count - 1;
                string s1 = SC_D.tr("Person"), s2 = SC_D.tr("Area") + " " + SC_D.sUnit(UNITid.Unit_area, true);
                int ir;
                for (int i = 0; i < iCount; i++)
                {
                    // The boxed value must be unboxed as its exact type, so long and int take
                    // separate casts.
                    if (dt.Rows[i][iiCol] is long)
                        ir = (int)(long)dt.Rows[i][iiCol];
                    else
                        ir = (int)dt.Rows[i][iiCol];
                    if (ir == 1)
                        dt.Rows[i][2 + id] = s1;
                    else
                        dt.Rows[i][2 + id] = s2;
                }
            }
            else if (ArtDB == 5)
            {
                for (int i = 0; i < iCount; i++)
                {
                    // An unknown type number leaves the text cell empty for that row.
                    try
					{
						// The raw Type at 2 + id is looked up in the equipment type list, and its
						// name goes into the "Device type" column at 3 + id.
						dt.Rows[i][3 + id] = SC_D.getListDatafromNr_Name(SC_ProgData.indexListPH_TypeEquipmentDB, SC_ADO.getInt(dt.Rows[i][2 + id]));
					}
                    catch
                    {
                        continue;
                    }
                }
            }
            else if (ArtDB == 6)
            {
                for (int i = 0; i < iCount; i++)
                {
                    try
					{
						// The raw Type_Nr at 2 + id gives the profile type name for column 4 + id.
						// The raw Reference_Unit at 3 + id gives both a display name and a UNITid.
						dt.Rows[i][4 + id] = SC_D.getListDatafromNr_Name(SC_ProgData.IndexListTypeDayProfile, SC_ADO.getInt(dt.Rows[i][2 + id]));
						//Reference unit
						UNITid a=(UNITid)SC_D.getListDatafromNr_Object(SC_ProgData.IndexList_ReferenceUnitDayProfile, SC_ADO.getInt(dt.Rows[i][3 + id]), 2);
						string s="";
						// The unit suffix is omitted for Unit_none.
						if(a !=UNITid.Unit_none)
							s=" "+SC_D.sUnit(a, true);
						// The reference-unit text is the list name plus the unit suffix, written
						// into column 5 + id.
						dt.Rows[i][5 + id] = SC_D.getListDatafromNr_Name(SC_ProgData.IndexList_ReferenceUnitDayProfile, SC_ADO.getInt(dt.Rows[i][3 + id]))+s;
					}
                    catch
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the element query from BaseSQL and the current filters, binds the result to
        /// dataGridView1 and updates the catalogue Delete button. With no tree selection or no
        /// connection, the grid is left as it is and only Delete is disabled.
        /// </summary>
        private void loadDB()
        {
            LinkedTreeNode TN = (LinkedTreeNode) linkedTreeView1.SelectedNode;

            if (TN != null)
            {
                if (DB_Connected)
                {
                    // A fresh copy of BaseSQL is taken on each call, so filters never pile up
                    // across reloads.
                    string SqlString1 = BaseSQL;
                    if (ArtDB == 0 && coHidematThermal.Val)
                    {
                        SqlString1 += " AND a.Wufi_Mat";
                    }
                    // Each tree node carries its TCatalogue in pData. The selection defines which
                    // catalogue, data source or map filter applies.
                    TCatalogue TC = (TCatalogue) TN.pData;
                    CatalogueNr = TC.CatalogueNr.Val;

                    // Positive IDs are protected data and negative IDs are user-defined, the same
                    // sign rule used for catalogues.
                    if (indexScope == 1)
                        SqlString1 += " AND a." + SC_DBActParams.sIDNr[ArtDB] + " > 0";
                    else if (indexScope == 2)
                        SqlString1 += " AND a." + SC_DBActParams.sIDNr[ArtDB] + " < 0";
                    // Single quotes are doubled to keep the SQL literal closed. % and _ in the
                    // search text still act as LIKE wildcards.
                    if (toolStripTextBox1.Text != "")
                        SqlString1 += " AND Name LIKE '%" + toolStripTextBox1.Text.Replace("'", "''") + "%'";
                    // SpecialType 1 filters by data source and SpecialType 2 by map. Otherwise the
                    // element must be linked to the catalogue. Catalogue 0 ("All") adds no filter.
                    if (TC.SpecialType == 1)
                    {
                        SqlString1 += " AND a.Datasource_Nr = " + TC.DataSource_Nr.Val.ToString();
                    }
                    else if (TC.SpecialType == 2)
                    {
                        SqlString1 += " AND a.Map_Nr = " + TC.CatalogueNr.Val.ToString();
                    }
                    else if (CatalogueNr != 0)
                    {
                        // The subquery compares the outer element ID a.<ID> with the link table's
                        // ID column and the catalogue number. An element appears if any link row
                        // ties it to this catalogue.
                        SqlString1 += " AND EXISTS (SELECT * FROM " + SC_DBActParams.sTableCatalogueEl[ArtDB] + " WHERE a." + SC_DBActParams.sIDNr[ArtDB] + " = " + SC_DBActParams.sIDNr[ArtDB] + " AND Catalogue_Nr = " + CatalogueNr.ToString() + ")";
                    }
                    // getDataTable runs the final query; the grid is bound only after the steps
                    // below.
                    DataTable dt = SC_ADO.getDataTable(SqlString1);
                    //with default language and translated languages take only translated language
                    if (SC_ADO.LangaugeNr != 1)
                    {
                        // With a non-default language, the query returns up to two rows per
                        // element: one in the current language and one in language 1. After
                        // sorting by ID, each adjacent pair with the same ID drops the row that is
                        // not in the current language. The i++ skips the partner row. Example:
                        // with language 2, rows (7,1) and (7,2) leave only (7,2). An element with
                        // only a language-1 row keeps it as a fallback. This assumes no more than
                        // two rows per ID.
                        DataView DV = dt.DefaultView;
                        // Sorting on the ID alone puts both language rows of an element next to
                        // each other. The pair check looks at both rows, so their order within the
                        // pair does not matter.
                        DV.Sort = dt.Columns[0].ColumnName;
                        dt = DV.ToTable();
                        ArrayList dataRowsRemove = new ArrayList();
                        // The loop stops one row early because each step compares row i with row i
                        // + 1.
                        for (int i = 0; i < dt.Rows.Count - 1; i++)
                        {
                            int iFirstMat = (int)dt.Rows[i][0];
                            int iFirstL = (int)dt.Rows[i][1];
                            int iSecondMat = (int)dt.Rows[i + 1][0];
                            int iSecondL = (int)dt.Rows[i + 1][1];
                            if (iFirstMat == iSecondMat)
                            {
                                if (iFirstL != SC_ADO.LangaugeNr)
                                    dataRowsRemove.Add(dt.Rows[i]);
                                else if (iSecondL != SC_ADO.LangaugeNr)
                                    dataRowsRemove.Add(dt.Rows[i + 1]);
                                i++;
                            }
                        }
                        // Rows are removed only after the scan, so the indices used during the
                        // scan stay valid.
                        foreach (DataRow row in dataRowsRemove)
                            dt.Rows.Remove(row);
                    }
                    // Display columns are added after de-duplication and before
                    // convertToIpifNecessary, because that method writes into them by index. For
                    // emission sources, the text column is moved to 2 + id. That keeps the raw
                    // Reference_Unit as the last column, which both the conversion and
                    // getWUFI_Data(d_EmissionSourceBasic) read as Columns.Count - 1.
                    if (ArtDB == 4)
                    {
                        DataColumn dc = new DataColumn(SC_D.sGener("Reference~unit"));
                        dc.DataType = System.Type.GetType("System.String");
                        dt.Columns.Add(dc);
                        // Example with id = 1: the text column goes to index 3, Moisture moves
                        // from 3 to 4, and Reference_Unit ends at index 9.
                        dc.SetOrdinal(2 + id);
                    }
                    else if (ArtDB == 5)
                    {
                        DataColumn dc = new DataColumn(SC_D.tr("Device type"));
                        dc.DataType = System.Type.GetType("System.String");
                        // Appended last, the text column takes index 3 + id, right after the raw
                        // Type.
                        dt.Columns.Add(dc);
                    }
                    else if (ArtDB == 6)
                    {
                        DataColumn dc = new DataColumn(SC_D.tr("Type profile"));
                        dc.DataType = System.Type.GetType("System.String");
                        // Day profiles get two text columns at 4 + id and 5 + id, after the raw
                        // Type_Nr and Reference_Unit.
                        dt.Columns.Add(dc);
                        dc = new DataColumn(SC_D.sGener("Reference~unit"));
                        dc.DataType = System.Type.GetType("System.String");
                        dt.Columns.Add(dc);
                    }
                    convertToIpifNecessary(dt);
                    // Binding creates the grid columns that setColumnHeaders then indexes with n +
                    // id.
                    dataGridView1.DataSource = dt;
                    // This hides the ID column and the Language_Nr column. When id is 0, both
                    // lines hide column 0.
                    dataGridView1.Columns[0].Visible = false;
                    dataGridView1.Columns[id].Visible = false;
                    foreach (DataGridViewColumn dgc in dataGridView1.Columns)
                        dgc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    if (ArtDB == 3)
                    {
                        // Climates redraw the map section that belongs to the selected catalogue.
                        SC_ProgData.setMapAndPoints(TC.add_o, graphEdit_Points);
                    }
                    // A catalogue can be deleted only when it shows no elements and has no child
                    // catalogues.
                    toolStripButton_CatDelete.Enabled = dataGridView1.RowCount == 0 && !ListTCatalogueAll.isParentForAnyCatalogue(CatalogueNr);
                }
                else
                    toolStripButton_CatDelete.Enabled = false;
            }
            else
                toolStripButton_CatDelete.Enabled = false;
        }

        private void AddNodeToTreeView(TreeNodeCollection Nodes, LinkedTreeNode TN)
        {
            // Removing first means a node never sits in two places. Windows Forms refuses to add a
            // node that still belongs to a tree.
            Nodes.Remove(TN);
            Nodes.Add(TN);
        }

        /// <summary>
        /// Rebuilds the catalogue tree from ListTCatalogueAll for the current scope or data source,
        /// then reselects CatalogueNr. Call it after the list or the scope changes;
        /// AfterWrittenElementBackToDB and catalogue deletion also go through here.
        /// </summary>
        private void Actualize_Catalogues()
        {
            // The old nodes are removed before the lists are refilled, so no node keeps a stale
            // parent.
            linkedTreeView1.ClearAllNodes();
            ListTCatalogue.Clear();
            TCatalogue TC;
            foreach (TCatalogue tc in ListTCatalogueAll)
            {
                // Without a data source, the scope picks catalogues by sign. With one, only
                // catalogues of that data source are kept, whatever their sign.
                if (SC_DBActParams.Source_Nr == 0)
                {
                    if (indexScope == 1)
                    {
                        if (tc.CatalogueNr.Val > 0)
                            ListTCatalogue.Add(tc);
                    }
                    else if (indexScope == 2)
                    {
                        if (tc.CatalogueNr.Val < 0)
                            ListTCatalogue.Add(tc);
                    }
                    else
                        ListTCatalogue.Add(tc);
                }
                else
                {
                    if (tc.DataSource_Nr.Val == SC_DBActParams.Source_Nr)
                        ListTCatalogue.Add(tc);
                }
            }
            // The synthetic "All" catalogue has number 0 and matches loadDB's no-filter case.
            TC = new TCatalogue(ArtDB, 0);
            TC.name.s = SC_D.tr("All");
            TC.CatalogueNr.Val = 0;
            ListTCatalogue.Insert(0, TC);
            foreach (TCatalogue tc in ListTCatalogue)
            {
                // Each catalogue gets a reference to this form. Each node's text and images are
                // refreshed from the catalogue.
                tc.fdb = this;
                // Negative (user-defined) catalogues get image indices 2 and 3; the rest get 0 and
                // 1.
                if (tc.CatalogueNr.Val < 0)
                {
                    tc.TN.SetData(tc.name.s, 2, 3);
                }
                else
                {
                    tc.TN.SetData(tc.name.s, 0, 1);
                }
            }
            // Pass 0 attaches the "All" root and all protected (positive) children. Pass 1
            // attaches user-defined (negative) children. Under each parent, protected catalogues
            // therefore come before user-defined ones. A catalogue whose parent is not in the
            // filtered list is never attached.
            for (int iRel = 0; iRel < 2; iRel++)
            {
                for (int i = 0; i < ListTCatalogue.Count; i++)
                {
                    TC = (TCatalogue)ListTCatalogue[i];
                    if (iRel == 0)
                    {
                        // Only the synthetic "All" entry at index 0 becomes a root node.
                        if (i == 0 && TC.CatalogueNr.Val == 0)
                        {
                            AddNodeToTreeView(linkedTreeView1.Nodes, TC.TN);
                        }
                        // Every catalogue in the list serves as a parent once. Its positive
                        // children are attached in pass 0 and its negative children in pass 1, so
                        // the work grows with the square of the list size.
                        foreach (TCatalogue tc in ListTCatalogue)
                        {
                            if (tc.CatalogueNr.Val > 0)
                            {
                                if (tc.CatalogueNrParent.Val == TC.CatalogueNr.Val)
                                {
                                    AddNodeToTreeView(TC.TN.Nodes, tc.TN);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (TCatalogue tc in ListTCatalogue)
                        {
                            if (tc.CatalogueNr.Val < 0)
                            {
                                if (tc.CatalogueNrParent.Val == TC.CatalogueNr.Val)
                                {
                                    AddNodeToTreeView(TC.TN.Nodes, tc.TN);
                                }
                            }
                        }
                    }
                }
            }
            linkedTreeView1.ExpandAll();
            TCatalogue TC1 = null;
            // Finds the catalogue whose number equals CatalogueNr. Only the last match is kept.
            foreach (TCatalogue tc in ListTCatalogue)
                if (tc.CatalogueNr.Val == CatalogueNr)
                    TC1 = tc;
            // If the previous catalogue is gone, selection falls back to the first entry, which is
            // "All".
            if (TC1 == null)
                TC1 = (TCatalogue)ListTCatalogue.first();
            // Reselects the previous catalogue in the rebuilt tree.
            linkedTreeView1.SelectedNode = TC1.TN;
        }

        /// <summary>
        /// Public entry for refreshing the grid after a catalogue selection;
        /// toolStripButton_CatNew_Click calls it too. For climates the map is set for the node
        /// first, so Actualize_Content can draw points on it.
        /// </summary>
        public void CatalogClicked()
        {
            if (ArtDB == 3)
            {
                LinkedTreeNode TN = (LinkedTreeNode)linkedTreeView1.SelectedNode;
                if (TN != null)
                {
                    TCatalogue tc = (TCatalogue)TN.pData;
                    TCatalogueAdditionalObject a_o = tc.add_o;
                    SC_ProgData.setMapAndPoints(a_o, graphEdit_Points);
                }
            }

            Actualize_Content();
        }
        /// <summary>
        /// Reloads the grid for the current filters, restores the selection of El_Nr, updates the
        /// item count and refreshes the selection-dependent state. For climates it also redraws all
        /// location points.
        /// </summary>
        public void Actualize_Content()
		{			
			// Widths are captured before Columns.Clear discards them, and setColumnHeaders
			// restores them.
			GetSet_ColumnWidth(true);
			dataGridView1.Columns.Clear();
			loadDB();
			if (dataGridView1.Columns.Count > 0)
			{
                setColumnHeaders();
                int soughtRow = -1;
                // Scans every row and keeps the last one whose ID (column 0) equals El_Nr.
                for (int row = 0; row < dataGridView1.Rows.Count; row++)
				{
                    DataGridViewRow dgvr = dataGridView1.Rows[row];

                    if (SC_ADO.getInt(dgvr.Cells[0].Value) == El_Nr)
						soughtRow = row;
				}
				// If the previous element is no longer listed, the first row is selected. An empty
				// result resets El_Nr to 0.
				if (soughtRow < 0)
				{
					if (dataGridView1.Rows.Count > 0)
						{
						// Scrolling to the top and selecting row 0 makes the following
						// SelectionChanged call take its ID as El_Nr.
						dataGridView1.FirstDisplayedScrollingRowIndex = 0;
						dataGridView1.Rows[0].Selected = true;
						dataGridView1.Rows[0].Visible = true;
					}
					else
						El_Nr = 0;
				}
				else
				{
                    dataGridView1.FirstDisplayedScrollingRowIndex = soughtRow;
					// Mono keeps the first row selected beside it (MultiSelect is false).
					dataGridView1.ClearSelection();
					dataGridView1.Rows[soughtRow].Selected = true;
				}
			}
			// The count shows rows after language de-duplication, not raw query rows.
			toolStripLabel_Count.Text = SC_D.tr("Items:") + " " + dataGridView1.Rows.Count.ToString();
			// A null sender forces the selection handler to run even without grid focus.
			dataGridView1_SelectionChanged(null, null);
			if (ArtDB == 3)
			{
				Color co;
				double x;
				double y;
				double longitude = 0;
				double latitude = 0;
				graphEdit_Points.Clear_List();
				bool coNoPvt;
				string SCt;
				// The file table depends on the program scope: ClimateFile for WUFIplus,
				// WP_ClimateDataset otherwise.
				if (SC_ProgData.Scope_WUFIplus())
					SCt = "ClimateFile";
				else
					SCt = "WP_ClimateDataset";
				DataTable dtf = null;
				// The whole table is read once and then scanned for each location, so the work
				// grows with locations times files.
				dtf = SC_ADO.getDataTable("SELECT * FROM " + SCt);
                ArrayList alDataPointsdrawn = new ArrayList();
				foreach (DataGridViewRow dr in dataGridView1.Rows)
				{
					// A location counts as having data when a matching file exists in the climate
					// folder (WUFIplus scope) or when any dataset row exists (PassiveHouse scope).
					// Such locations are drawn yellow; the rest are light gray. The yellow points
					// are collected and added after all gray ones.
					coNoPvt = true;
					int Rq = (int)dr.Cells[0].Value;
					// The loop stops at the first location that has data.
					for (int i = 0; i < dtf.Rows.Count & coNoPvt; i++)
					{
						// Table columns are read by position: column 1 must be the location number
						// and, for WUFIplus, column 2 the file name.
						if ((int)dtf.Rows[i].ItemArray[1] == Rq)
						{
							if (SC_ProgData.Scope_WUFIplus())
							{
								string s = SC_ProgData.CFG.DirClimates.s + @"\" + (string)dtf.Rows[i].ItemArray[2];
								if (File.Exists(s))
									coNoPvt = false;
							}
							else if (SC_ProgData.Scope_PassiveHouse())
							{
								coNoPvt = false;
							}
						}
					}
					longitude = Double.Parse(dr.Cells["Longitude"].Value.ToString());
					latitude = Double.Parse(dr.Cells["Latitude"].Value.ToString());
					// Converts the location's longitude and latitude into map coordinates x and y.
					SC_ProgData.MapRelPosition(longitude, latitude, out x, out y);
					if (coNoPvt)
					{
						co = Color.LightGray;
						// Each point carries the location ID, which graphEdit1_OnEditDataClicked_1
						// gets back when the point is clicked.
						graphEdit_Points.NewGraphEditData(dr.Cells["Name"].Value.ToString(), x, y, co, 4, null, (int)dr.Cells[0].Value);
					}
					else
					{
						co = Color.Yellow;
                        alDataPointsdrawn.Add(new GraphEditData(dr.Cells["Name"].Value.ToString(), x, y, co, 4, null, (int)dr.Cells[0].Value));
					}
				}
                graphEdit_Points.Add_GraphEditData(alDataPointsdrawn);
				dtf.Clear();
                alDataPointsdrawn.Clear();
				if (dataGridView1.SelectedCells.Count > 0)
				{
					// The first selected cell holds the location ID, so the map highlights the
					// selected location.
					graphEdit_Points.setSelectedDataIdentNr((int)dataGridView1.SelectedCells[0].Value);
				}
				graphEdit_Points.draw();
			}
		}
		
		/// <summary>
		/// Updates El_Nr, El_Nr1 and the button states from the grid, and restarts the info timer.
		/// Actualize_Content and the map click call it with a null sender.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
		{
            // The info text is cleared at once; the timer tick refills it for the new selection.
            textBox1.Text = "";
			// A null sender means a programmatic refresh and always updates. Otherwise only
			// user-driven changes, with the grid focused, are handled, so selection events raised
			// while rebinding are ignored.
			if (dataGridView1.Focused || sender == null)
			{
				if (dataGridView1.SelectedCells.Count > 0)
					El_Nr = SC_ADO.getInt(dataGridView1.SelectedCells[0].Value);
				else
					El_Nr = 0;
				if (ArtDB == 5 && dataGridView1.SelectedCells.Count > 2 + id)
				{
					// For HVAC devices the raw Type at 2 + id becomes El_Nr1.
					El_Nr1 = SC_ADO.getInt(dataGridView1.SelectedCells[2+id].Value);
				}
				// The editable sign of IDs depends on the mode. With a data source set, positive
				// (protected) IDs are editable and the user-defined scope (2) is read-only.
				// Without one, negative (user-defined) IDs are editable and the protected scope
				// (1) is read-only. Delete additionally requires the ID to have the editable sign.
				if (SC_DBActParams.Source_Nr > 0)
				{
					newToolStripButton.Enabled = indexScope != 2;
					copyToolStripButton.Enabled = dataGridView1.Rows.Count > 0 && indexScope != 2;
					EdittoolStripButton.Enabled = dataGridView1.Rows.Count > 0 && indexScope != 2;
					DeleteToolStripButton.Enabled = El_Nr > 0 && dataGridView1.Rows.Count > 0 && indexScope != 2;
				}
				else
				{
					newToolStripButton.Enabled = indexScope != 1;
					copyToolStripButton.Enabled = dataGridView1.Rows.Count > 0 && indexScope != 1;
					EdittoolStripButton.Enabled = dataGridView1.Rows.Count > 0 && indexScope != 1;
					DeleteToolStripButton.Enabled = El_Nr < 0 && dataGridView1.Rows.Count > 0 && indexScope != 1;
				}
				if (ArtDB == 3 && dataGridView1.SelectedCells.Count > 0)
				{
                    graphEdit_Points.setSelectedDataIdentNr(El_Nr);
				}
                // This restarts the 200 ms timer, so info text and preview load only after the
                // selection settles.
                timer1.Enabled = true;
			}
			// Runs outside the focus check, so Apply follows the row count after every reload.
			button_Apply.Enabled = dataGridView1.Rows.Count > 0 && OnSelectedDataEvClosing != null;
		}
		#region Some parameters for initialization
		/// <summary>
		/// Holds a copy of the constructor's extra conditions; it stays null when none were passed.
		/// </summary>
		public int[] iAddCond_ = null;
		#endregion
		#region Resize
		private void splitContainer2_Resize(object sender, System.EventArgs e)
		{
			// This runs only once. ArtDB is -1 until the constructor assigns it, so resize events
			// fired during InitializeComponent are ignored. Example: a 500-pixel panel for
			// materials gets a splitter at 450, and never less than 100.
			if (FirstResize && ArtDB >=0)
			{
				FirstResize = false;
				if (ArtDB == 0 || ArtDB == 2)
					splitContainer2.SplitterDistance = Math.Max(100, (int)(0.9 * splitContainer2.Size.Height));
				else if (ArtDB == 1)
				{
					splitContainer2.SplitterDistance = Math.Max(120, (int)(0.9 * splitContainer2.Size.Height));
				}
				else if (ArtDB == 3)
				{
					// Example for climates: a 400-pixel panel gets its splitter at 180, with 120
					// as the minimum; splitContainer3 gets 12 % of its height, at least 60.
					splitContainer2.SplitterDistance = Math.Max(120, (int)(0.45 * splitContainer2.Size.Height));
					splitContainer3.SplitterDistance = Math.Max(60, (int)(0.12 * splitContainer3.Size.Height));
				}
			}
		}
		#endregion
		#region Activation, catalogue switch
		private void Form_DB_Universal_Load(object sender, System.EventArgs e)
		{			
			// The first tick, 200 ms after loading, reads the catalogues. This keeps the database
			// work out of the constructor.
			timer1.Enabled = true;
		}

		private void toolStripComboBox_Scope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The constructor sets indexScope before SelectedIndex, so this guard makes that first
			// assignment a no-op. The catalogues are loaded on the first timer tick instead.
			if (indexScope != toolStripComboBox_Scope.SelectedIndex)
			{
				indexScope = toolStripComboBox_Scope.SelectedIndex;
				if (SC_DBActParams.Source_Nr == 0)
					EditCataloguetoolStripButton.Enabled = indexScope != 1;
				else
					EditCataloguetoolStripButton.Enabled = indexScope != 2;
				// A scope change only rebuilds the tree from the lists already read; nothing is
				// re-read from the database.
				Actualize_Catalogues();
				setButtonsVisibleCatalogue();
			}
		}

		/// <summary>
		/// First tick: load catalogues and build the tree. Later ticks: fill the info text, the
		/// thickness or file grid and the preview for El_Nr. Both paths then complete a pending
		/// climate pick.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabling first makes every enable give exactly one tick.
			timer1.Enabled = false;

			//Actualizing catalogues.
			if (starting)
			{
				starting = false;
				if (DB_Connected)
				{
					// The flag is off while reading and is set again once the list is complete.
					ListTCatalogueAll.AllElements_UniqueIdentNr = false;
					// Reads all catalogues of this kind into ListTCatalogueAll.
					ListTCatalogueAll.ReadFromDB();
					if (ArtDB == 3)
						ListTCatalogueAll.AllElements_UniqueIdentNr = true;
					if (SC_DBActParams.Source_Nr == 0)
					{
						if (ArtDB != 3)
						{
							if (ArtDB!= 3)
								ListTCatalogueDataSources.ReadFromDB();
							// Data sources become pseudo-catalogues numbered 2000000 +
							// DataSource_Nr with parent 0, which hangs them under "All". Example:
							// data source 3 becomes catalogue 2000003. Protected top-level
							// catalogues, those with parent 0, are then re-parented under their
							// data source's pseudo-catalogue. Climates get no data-source level.
							int iAdd = 2000000;
							foreach (TCatalogue tc in ListTCatalogueDataSources)
							{
								// Example: data source 3 becomes pseudo-catalogue 2000003 with
								// parent 0, and a protected top-level catalogue of source 3 gets
								// parent 2000003.
								tc.CatalogueNr.Val = tc.DataSource_Nr.Val + iAdd;
								tc.CatalogueNrParent.Val = 0;
							}
							foreach (TCatalogue tc in ListTCatalogueAll)
							{
								if (tc.CatalogueNr.Val > 0)
								{
									if (tc.CatalogueNrParent.Val == 0)
										tc.CatalogueNrParent.Val = tc.DataSource_Nr.Val + iAdd;
								}
							}
							foreach (TCatalogue tc in ListTCatalogueDataSources)
							{
								// Each pseudo-catalogue is inserted at the front, so they end up
								// before the real catalogues, in reverse order of reading.
								ListTCatalogueAll.Insert(0, tc);
							}
							ListTCatalogueAll.AllElements_UniqueIdentNr = true;
							ListTCatalogueDataSources.Clear();
						}
					}
					else
						ListTCatalogueAll.AllElements_UniqueIdentNr = true;

				}
				// The tree is built after any merge, so the data-source level is already in the
				// list.
				Actualize_Catalogues();
			}
			else
			{
				//Writing information into information field.
				string SqlString;
				string sInfoText = "";
                if (El_Nr != 0 && DB_Connected)
                {
                    if (ArtDB == 3)
                    {
                        // This is skipped while a selection is pending, so the file grid is not
                        // rebound and keeps the file row the user picked.
                        if (!coStartSelectDataAfterTimer)
                        {
							// The file grid lists the location's climate files with a type name in
							// the current language.
							SqlString = "SELECT a.*, b.Name, b.Comment FROM ClimateFile a, ClimateNameType_Lan b WHERE " + SC_DBActParams.sIDNr[ArtDB] + " = " + El_Nr.ToString() + " AND a.NameType_Nr = b.NameType_Nr AND b.Lan_Nr = " + SC_ADO.LangaugeNr.ToString();
							if (!SC_ADO.HasRows(SqlString))
							{
								// If no type-name row matches, this falls back to the file's own
								// language record.
								SqlString = "SELECT a.*, b.Name, b.Comment FROM ClimateFile a, ClimateFile_Lan b WHERE " + SC_DBActParams.sIDNr[ArtDB] + " = " + El_Nr.ToString() + " AND a.File_Nr = b.File_Nr AND b.Lan_Nr = " + SC_ADO.LangaugeNr.ToString();
							}
							DataTable dtt = SC_ADO.getDataTable(SqlString);
							// For climates the thickness grid is reused as the file list.
							// Bookkeeping columns are hidden by name, and only the type name stays
							// visible, at almost full width.
							dataGridView_Thickness.DataSource = dtt;
							dataGridView_Thickness.Columns["File_Nr"].Visible = false;
							dataGridView_Thickness.Columns["Loc_Nr"].Visible = false;
							dataGridView_Thickness.Columns["FileName"].Visible = false;
							dataGridView_Thickness.Columns["AreaCode"].Visible = false;
							dataGridView_Thickness.Columns["NameType_Nr"].Visible = false;
							dataGridView_Thickness.Columns["Comment"].Visible = false;
							dataGridView_Thickness.Columns["Name"].HeaderText = SC_D.tr("Type");
							dataGridView_Thickness.Columns["Name"].Width = dataGridView_Thickness.Width - 5;
                        }
					}
					else
					{
						// Info text is read only in the current language. It stays empty when that
						// translation is missing.
						SqlString = "SELECT " + SC_DBActParams.sDescrInfoText(ArtDB) + " FROM " + SC_DBActParams.sTableLanguage[ArtDB] + " WHERE " + SC_DBActParams.sIDNr[ArtDB] + " = " + El_Nr.ToString() + " AND Language_Nr = " + SC_ADO.LangaugeNr.ToString();
						// Only the first column of the first row is read, and the reader is
						// disposed right after. A shared command reader must not be left open.
						SC_ADO.CreateCommandReader(SqlString);
						if (SC_ADO.Read())
							sInfoText = SC_ADO.getString(0);
						SC_ADO.DisposeCommandReader();
						textBox1.Text = sInfoText;
					}
				}
				
				//output for material
				if (ArtDB == 0)
				{			
					//thickness for material
					dataGridView_Thickness.Columns.Clear();
					if (El_Nr != 0)	
					{
						if (DB_Connected)
						{
							SqlString = "SELECT Thickness FROM Material_Thickness WHERE Material_Nr = " + El_Nr.ToString();
							
							DataTable dtt = SC_ADO.getDataTable(SqlString);
							// Thicknesses are converted before binding, like the main grid.
							convertToIpifNecessaryThickness(dtt);
							dataGridView_Thickness.DataSource = dtt;
							dataGridView_Thickness.Columns[0].HeaderText = SC_D.tr("Thickness") + " " + SC_D.sUnit(UNITid.Unit_Thickness, true);
							dataGridView_Thickness.Columns[0].Width += 5;
						}
					}
				}

				// The preview is regenerated only for kinds that have an output pane, and only
				// while it is shown.
				if (ArtDB == 0 || ArtDB == 1 || ArtDB == 5 || ArtDB == 6)
				{
					if (linkedCheckBox2.Checked)
						output_Component1.StartNew();
				}
			}
			if (coStartSelectDataAfterTimer)
			{
				if (El_Nr != 0 && DB_Connected)
				{
					coStartSelectDataAfterTimer = false;
					// The pick is sent only when an element is selected and the database is
					// connected. The form then hides instead of closing.
					OnSelectedDataEvClosing(El_Nr, Act_Thickness());
					Hide();
				}
			// The flag is cleared even when nothing was selected, so a failed selection is not
			// retried on a later tick.
			coStartSelectDataAfterTimer = false;
			}
		}	

		private void toolStripTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				// Enter runs the search; marking it handled keeps the key from reaching the form.
				Actualize_Content();
			}
		}
		#endregion
		#region Buttons

		private void Form_DB_Universal_FormClosing(object sender, FormClosingEventArgs e)
		{ 
			// The program is told which kind was closed and with what nrstatus.
			SC_ProgData.formDBU_Closing(ArtDB, nrstatus);
		}

		/// <summary>
		/// Find and Enter in the search box both reload the grid with the current text.
		/// </summary>
		private void FindtoolStripButton_Click(object sender, System.EventArgs e)
		{
			Actualize_Content();
		}

		private void newToolStripButton_Click(object sender, System.EventArgs e)
		{
			// If SC_ProgData.WarnVersionExit returns true, no editor opens; the Copy, Edit and
			// Delete handlers check the same way.
			if (SC_ProgData.WarnVersionExit())
			return;
			// The editor is modal and gets the kind, 1 for New, no element IDs and the current
			// catalogue. After writing, it calls AfterWrittenElementBackToDB.
			Form_DB_Edit fde = new Form_DB_Edit(ArtDB, 1, 0, 0, CatalogueNr, null, AfterWrittenElementBackToDB);
			fde.ShowDialog();
		}

		private void copyToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (SC_ProgData.WarnVersionExit())
			return;
			// Copy passes 2 with the selected El_Nr and El_Nr1.
			Form_DB_Edit fde = new Form_DB_Edit(ArtDB, 2, El_Nr, El_Nr1, CatalogueNr, null, AfterWrittenElementBackToDB);
			fde.ShowDialog();

		}

		private void EdittoolStripButton_Click(object sender, System.EventArgs e)
		{
			if (SC_ProgData.WarnVersionExit())
			return;
			if (ArtDB == 0)
			{
				// Materials used in an assembly cannot be edited, because that would change
				// existing assemblies.
				if (SC_ADO.ObjectExistinDB("Construction_Material", "Material_Nr", El_Nr.ToString()))
				{
					MessageBox.Show(SC_D.tr("Material cannot be edited or changed, it is contained in at least one assembly."), SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			// Edit passes 3 with the same IDs as Copy.
			Form_DB_Edit fde = new Form_DB_Edit(ArtDB, 3, El_Nr, El_Nr1, CatalogueNr, null, AfterWrittenElementBackToDB);
			fde.ShowDialog();

		}

		private void DeleteToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (SC_ProgData.WarnVersionExit())
				return;
			if (ArtDB == 0)
			{
				// Deleting applies the same assembly-use check as Edit.
				if (SC_ADO.ObjectExistinDB("Construction_Material", "Material_Nr", El_Nr.ToString()))
				{
					MessageBox.Show(SC_D.tr("Material cannot be deleted, it is contained in at least one construction."), SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			if (MessageBox.Show(SC_D.tr("Do you really want to delete highlighted element ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				
				// This condition is shared by all deletes. Dependent detail tables are cleared
				// first, then the language, catalogue-link and main tables.
				string SqlString= SC_DBActParams.sIDNr[ArtDB] + " = " + El_Nr.ToString();
				// Each kind first clears its detail tables. Emission sources (4) have none in this
				// list.
				if (ArtDB == 0) SC_ADO.deleteFromTables(SqlString, new string[] { "Material_Thickness", "Material_Quantity", "Material_Datasource", "Material_Materialfunction" });
				if (ArtDB == 1) SC_ADO.deleteFromTables(SqlString, new string[] { "Construction_Material" });
				if (ArtDB == 2) SC_ADO.deleteFromTables(SqlString, new string[] { "WP_Window_Data" });
                if (ArtDB == 3) {
					// Climate data is removed by d_Climate.deleteDataDB instead of a table list.
					d_Climate.deleteDataDB(El_Nr);
				}
				if (ArtDB == 5) SC_ADO.deleteFromTables(SqlString, new string[] { "WP_HVAC_Device_Data" });
				if (ArtDB == 6) SC_ADO.deleteFromTables(SqlString, new string[] { "WP_DayProfile_Data" });
				SC_ADO.deleteFromTables(SqlString, new string[] { SC_DBActParams.sTableLanguage[ArtDB], SC_DBActParams.sTableCatalogueEl[ArtDB], SC_DBActParams.sTableData[ArtDB] });

				// After the reload, El_Nr no longer matches any row, so the first row is selected.
				Actualize_Content();
			}
		}
		private void AfterWrittenElementBackToDB(int iCat, int iID)
		{
			// The editor calls back with the written element, so the rebuilt tree and grid
			// reselect it.
			CatalogueNr = iCat;
			// El_Nr is set before the rebuild, so the following grid reload can find and select
			// the written element.
			El_Nr = iID;
			Actualize_Catalogues();
		}
        #endregion
        #region Close - Send
        // Apply button.
        private void button_Apply_Click(object sender, System.EventArgs e)
        {
			// Climates must go through the double-click path so the timer-based selection and hide
			// happen.
			if (ArtDB == 3)
				dataGridView1_CellDoubleClick(null, null);
			else
			{
				// Apply hides the form even when no callback is set. The button is enabled only
				// when one is set, though.
				if (OnSelectedDataEvClosing != null)
					OnSelectedDataEvClosing(El_Nr, Act_Thickness());
				Hide();
			}
        }

        /// <summary>
        /// A thickness exists only for materials: the selected cell of the thickness grid, or 0
        /// when none is selected.
        /// </summary>
        private double Act_Thickness()
		{
			double fResult = 0;

			// Only materials have a thickness; all other kinds return 0.
			if (ArtDB == 0)
			{
				if (dataGridView_Thickness.SelectedCells.Count>0)
				{
					fResult =(double)dataGridView_Thickness.SelectedCells[0].Value;
				}
			}
			return fResult;
		}

		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Nothing happens for an empty grid or for a browse-only form without a callback.
			if (OnSelectedDataEvClosing != null && dataGridView1.RowCount >0)
			{
				// For climates, the selection runs through timer1_Tick synchronously. The pending
				// timer is stopped first so the tick does not run twice.
				if (ArtDB == 3)
				{
					timer1.Enabled = false;
					coStartSelectDataAfterTimer = true;
					// The tick runs synchronously here with the pick flag set, so the file grid
					// keeps the file row the user chose.
					timer1_Tick(null, null);
				}
				else
				{
					OnSelectedDataEvClosing(El_Nr, Act_Thickness());
					Hide();
				}
			}

		}

		private void dataGridView_Thickness_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double-clicking a thickness picks the element with that thickness. For climates this
			// grid lists files and the thickness sent is 0.
			if (OnSelectedDataEvClosing != null && dataGridView_Thickness.RowCount >0)
			{
				OnSelectedDataEvClosing(El_Nr, Act_Thickness());
				Hide();
			}
		}

		private void Form_DB_Universal_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 27 is the Escape character. KeyPreview is on, so the form sees it before the focused
			// control.
			if (OnSelectedDataEvClosing != null && e.KeyChar == 27)
			{
				e.Handled = true;
				// 0 tells the caller that nothing was chosen. The form is not hidden here.
				OnSelectedDataEvClosing(0, Act_Thickness());
			}
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which reports the closing to SC_ProgData.
			Close();
		}
		#endregion
		#region print
		private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
		{
			// Builds the preview for the selected element. Materials, assemblies, HVAC devices and
			// day profiles each read their object by El_Nr before creating the output.
			if (El_Nr != 0 && DB_Connected)
			{
				if (ArtDB == 0)
				{
					dMaterial.IDNr_DB.Val = El_Nr;
					dMaterial.ReadFromDB();
					dMaterial.CreateOutput_WUFIplus(OutputPredefined);
				}
				else if (ArtDB == 1)
				{
					dConstruction.IDNr_DB.Val = El_Nr;
					dConstruction.ReadFromDB();
					dConstruction.CreateOutput(OutputPredefined, false);
				}
				else if (ArtDB == 5)
				{
					dHVACdevice.IDNr_DB.Val = El_Nr;
					// The HVAC kind comes from the selected row's raw Type at 2 + id and is copied
					// to kind after reading.
					dHVACdevice.kindDB.Val = SC_ADO.getInt(dataGridView1.SelectedCells[2+id].Value);
					dHVACdevice.ReadFromDB();
					dHVACdevice.kind.Val = dHVACdevice.kindDB.Val;
					dHVACdevice.PH_device.CreateOutput(OutputPredefined, true, null);
				}
				else if (ArtDB == 6)
				{
					periodDB.IDNr_DB.Val = El_Nr;
					periodDB.ReadFromDB();
					periodDB.CreateOutput_DesignConditions_WUFIplus(OutputPredefined, null);
				}
			}
		}
		#endregion

        private void graphEdit1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called when a map point is clicked. indexData is the location ID stored with the point,
        /// and the grid row with that ID is selected and scrolled into view.
        /// </summary>
        private void graphEdit1_OnEditDataClicked_1(int indexData, object oData, ref bool mark)
        {
            // Setting mark to true lets the map highlight the clicked point.
            mark = true;
            int i = 0;
            int iSel = -1;
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if ((int)dr.Cells[0].Value == indexData)
                    iSel = i;
                i++;
            }
            if (iSel >= 0)
            {
                dataGridView1.ClearSelection();
                dataGridView1.Rows[iSel].Selected = true;
                // This scrolls so the row sits near the middle. Example: with 20 visible rows and
                // row 50, the first shown row is 40.
                int iDispRows = dataGridView1.DisplayedRowCount(false) / 2;
                dataGridView1.FirstDisplayedScrollingRowIndex = Math.Max(0, iSel - iDispRows);
                // A programmatic selection raises no focused SelectionChanged, so the handler is
                // called with a null sender to update El_Nr and restart the timer.
                dataGridView1_SelectionChanged(null, null);
            }
        }

		private void dataGridView_Thickness_SelectionChanged(object sender, EventArgs e)
		{
			//climate
			if (ArtDB == 3)
			{
				string sA = "";
				// For climates, the seventh cell of the selected file row is shown in the info
				// box. With fewer cells, the box is cleared.
				if (dataGridView_Thickness.SelectedCells.Count>6)
					sA=dataGridView_Thickness.SelectedCells[6].Value.ToString();
				textBox1.Text = sA;
			}
		}

		/// <summary>
		/// This reads the selected grid row by position: name 1 + id, latitude 2 + id, longitude 3
		/// + id, posX 4 + id, posY 5 + id, height 6 + id, dUTC 7 + id. It requires a selected row.
		/// </summary>
		public void getWUFI_Data(d_Climate dC, bool coDBaction)
		{
			// Fills dC from the selected grid row. The caller must ensure that a row is selected.
			dC.IDNr_DB.Val = El_Nr;
			dC.WUFI_DB.Name.s = dataGridView1.SelectedCells[1 + id].Value.ToString();
			dC.WUFI_DB.Latitude.setValue_SI((double)dataGridView1.SelectedCells[2 + id].Value);
			dC.WUFI_DB.Longitude.setValue_SI((double)dataGridView1.SelectedCells[3 + id].Value);
			dC.WUFI_DB.HeightNN.setValue_SI((double)dataGridView1.SelectedCells[6 + id].Value);
			dC.WUFI_DB.dUTC.setValue_SI((double)dataGridView1.SelectedCells[7 + id].Value);
			dC.XposRelDB_.Val = (double.Parse(dataGridView1.SelectedCells[4 + id].Value.ToString())) / 826;
			dC.YposRelDB.Val = (double.Parse(dataGridView1.SelectedCells[5 + id].Value.ToString())) / 1000;
            // The comment is whatever the info box currently shows, so it depends on the file row
            // selected last.
            dC.WUFI_DB.Comment.s = textBox1.Text;
			dC.WUFI_DB.MapNr_DB.Val = SC_ProgData.Act_Map_Nr;
			LinkedTreeNode TN = (LinkedTreeNode)linkedTreeView1.SelectedNode;

			// Catalogue number and map placement come from the selected tree node's additional
			// object, and only when a node is selected.
			if (TN != null)
			{
				TCatalogue tc = (TCatalogue)TN.pData;

				TCatalogueAdditionalObject a_o = tc.add_o;

				dC.WUFI_DB.CatalogueNr_DB.Val = tc.CatalogueNr.Val;
				dC.WUFI_DB.relX_Map.Val = a_o.relX.Val;
				dC.WUFI_DB.relY_Map.Val = a_o.relY.Val;
				dC.WUFI_DB.dX_Map.Val = a_o.dX.Val;
				dC.WUFI_DB.dY_Map.Val = a_o.dY.Val;
			}

			// File grid cells are read by position: 0 File_Nr, 2 FileName, 5 kind. With coDBaction
			// the file number is stored; otherwise the kind is appended to the name.
			if (dataGridView_Thickness.SelectedCells.Count > 0)
			{
				dC.WUFI_DB.FileName.s = dataGridView_Thickness.SelectedCells[2].Value.ToString();
				dC.WUFI_DB.KindDB.s = dataGridView_Thickness.SelectedCells[5].Value.ToString();
				if (coDBaction)
				{
					dC.WUFI_DB.File_Nr.Val = (int)dataGridView_Thickness.SelectedCells[0].Value;
				}
				else
				{
					dC.WUFI_DB.Name.s = dC.WUFI_DB.Name.s + " (" + dC.WUFI_DB.KindDB.s + ")";

				}
			}
			else
			{
				dC.WUFI_DB.FileName.s = "";
				if (!coDBaction && SC_ProgData.Scope_WUFIplus())
				{
					dC.WUFI_DB.KindDB.s = SC_D.tr("Not defined");
					dC.WUFI_DB.Name.s = dC.WUFI_DB.Name.s + " (" + dC.WUFI_DB.KindDB.s + ")";
				}
 			}
			// Reset to 0 first, so a location without a monthly dataset record keeps 0.
			dC.WUFI_DB.Dataset_Nr.Val = 0;
			// Reads Dataset_Nr from WP_ClimateDataset for this location, if a record exists.
			SC_D.Read_Record_DB("WP_ClimateDataset", "Loc_Nr = " + dC.IDNr_DB.Val.ToString(), new object[]{dC.WUFI_DB.Dataset_Nr,"Dataset_Nr"});
			bool coMonthData = false;
			// In PassiveHouse scope, a missing monthly dataset asks before overwriting. Other
			// scopes load monthly data only when a dataset exists.
			if (SC_ProgData.Scope_PassiveHouse())
			{
				if (dC.WUFI_DB.Dataset_Nr.Val == 0 && !coDBaction)
				{
					if (MessageBox.Show(SC_ProgData.FormMainWindow, SC_D.tr("No monthly climate data for choosen climate") + ".\n" + SC_D.tr("Overwrite existing data though ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
						coMonthData = true;
				}
				else
					coMonthData = true;
			}
			else
				coMonthData = dC.WUFI_DB.Dataset_Nr.Val != 0;
			if (coMonthData)
			{
				// Loads the monthly values of the dataset into dC. The location name also becomes
				// the PH climate name.
				dC.ReadListObjectsFromDB("WP_ClimateDatasetVals", "Dataset_Nr", dC.WUFI_DB.Dataset_Nr.Val);
				dC.PH_Climate.Name.Assign(dC.WUFI_DB.Name);	//the climate location string is used in PH for name
			}

			// Valid temperatures are rounded to 3 decimals; for example, 12.34567 becomes 12.346.
			for (int j = 0; j < 9; j++)
			{
				// Values not marked OK are left as they are.
				for (int i = 0; i < 16; i++)
				{
					//Temperature
					if (dC.PH_Climate.TRM[j,i].OK)
						dC.PH_Climate.TRM[j,i].setValue_SI(Math.Round(dC.PH_Climate.TRM[j,i].Val, 3));
				}
			}

		}

		private double getValFromDB(UNITid numUnit, int cellIndex)
		{
			double dAdd = 0;
			// A cell that is not a double yields 0. In IP mode the grid holds IP values, so they
			// are converted back to SI.
			if (dataGridView1.SelectedCells[cellIndex+id].Value is double)
			{
				// Example: cellIndex 3 with id = 1 reads cell 4.
				dAdd = (double)dataGridView1.SelectedCells[cellIndex + id].Value;
				if (SC_D.IPunits())
					dAdd = SC_D.convert(numUnit, dAdd, TUnitSystem.UnitSI);
			}
			return dAdd;
		}

		/// <summary>
		/// Fills dES from the selected emission source row. The reference unit is set before the
		/// values, so that the matching SI units are used.
		/// </summary>
		public void getWUFI_Data(d_EmissionSourceBasic dES)
		{
			dES.IDNr_DB.Val = El_Nr;
			dES.Name.s = dataGridView1.SelectedCells[1 + id].Value.ToString();
			int cIndex = dataGridView1.Columns.Count-1;
			UNITid a1, a2, a3;
			// The last column is the raw Reference_Unit: 1 means per person, any other value per
			// area.
			if ((int)dataGridView1.SelectedCells[cIndex].Value == 1)
			{
				a1 = UNITid.Unit_Specific_Mass_Person;
				a2 = UNITid.Unit_Heat_flux_Person;
				a3 = UNITid.Unit_MET_Person;
			}
			else
			{
				a1 = UNITid.Unit_Specific_Mass_Area;
				a2 = UNITid.Unit_Heat_flux_Area;
				a3 = UNITid.Unit_MET_Area;
			}
			// The raw reference unit is stored as well, and AdjustToReferenceUnit runs before any
			// value is set.
			dES.ReferenceUnit.Val = (int)dataGridView1.SelectedCells[cIndex].Value;
			dES.AdjustToReferenceUnit();
			// Indices 3 to 7 match the value positions after loadDB's text column insert, shifted
			// by id inside getValFromDB.
			dES.Moisture.setValue_SI(getValFromDB(a1, 3));
			dES.Heat_Convective.setValue_SI(getValFromDB(a2, 4));
			dES.Heat_Radiant.setValue_SI(getValFromDB(a2, 5));
			dES.CO2.setValue_SI(getValFromDB(a1, 6));
			dES.HumanActivity.setValue_SI(getValFromDB(a3, 7));
		}

		private void linkedTreeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Renaming is allowed only for catalogues of the editable sign in the editable scope,
			// so "All" (0) can never be renamed.
			e.CancelEdit = true;
			if (SC_DBActParams.Source_Nr > 0)
			{
				if (indexScope == 1)
				{
					LinkedTreeNode TN = (LinkedTreeNode)e.Node;
					if (TN != null)
					{
						TCatalogue tc = (TCatalogue)TN.pData;
						if (tc.CatalogueNr.Val > 0)
							e.CancelEdit = false;
					}
				}
			}
			else
			{
				if (indexScope == 2)
				{
					LinkedTreeNode TN = (LinkedTreeNode)e.Node;
					if (TN != null)
					{
						TCatalogue tc = (TCatalogue)TN.pData;
						if (tc.CatalogueNr.Val < 0)
							e.CancelEdit = false;
					}
				}
			}
		}

		private void CatalogueNullOrEmpty()
		{
			MessageBox.Show(SC_D.tr("Catalogue name can not be empty") + ".", SC_D.tr("Warning"),
				MessageBoxButtons.OK, MessageBoxIcon.Stop);
			return;
		}

		private void linkedTreeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// The editable scope follows the usual sign rule: 2 without a data source, 1 with one.
			bool coCatNameEditing1 = indexScope == 2;
			if (SC_DBActParams.Source_Nr > 0)
				coCatNameEditing1 = indexScope == 1;
			// A null label means the edit was cancelled.
			if (e.Label != null & coCatNameEditing1)
			{
				LinkedTreeNode TN = (LinkedTreeNode)e.Node;
				// A label that did not change is ignored for existing catalogues, but a new
				// catalogue is written even with its default name.
				if (TN != null && (e.Node.Text != e.Label || coNewCatalogEdit))
				{
					TCatalogue tc;
					tc = (TCatalogue)TN.pData;
					// An empty name blocks further selection in BeforeSelect and disables New
					// until a name is entered.
					if (e.Label == "")
					{
						CatNameEmpty = true;
						toolStripButton_CatNew.Enabled = false;
					}
					else
					{
						tc.name.s = e.Label;
						e.Node.Text = e.Label;
						//Write information to DB.
						if (coNewCatalogEdit)
						{
							coNewCatalogEdit = false;
							// A new catalogue is written first. SuplementLanguageRecords then adds
							// the name in the catalogue language table.
							tc.WriteToDB();
							SC_ADO.SuplementLanguageRecords(SC_DBActParams.sTableCatalogueLanguage[ArtDB],"Catalogue_Nr", "Language_Nr", "Name", tc.CatalogueNr.Val, tc.name.s);
						}
						else
						{
							// Renaming updates the name for each language index up to
							// SC_ADO.MaxIndexLanguages, doubling single quotes for the SQL
							// literal.
							for (int iLang = 0; iLang <= SC_ADO.MaxIndexLanguages; iLang++)
							{
								string cr = "UPDATE " + SC_DBActParams.sTableCatalogueLanguage[ArtDB] + " SET Name = '" + e.Label.Replace("'", "''") + "' WHERE Catalogue_Nr = " + tc.CatalogueNr.Val.ToString() + " AND Language_Nr = " + iLang.ToString();
								SC_ADO.ExecuteCommand(cr);
							}
						}
						CatNameEmpty = false;
						// New is re-enabled only where the catalogue controls are shown.
						toolStripButton_CatNew.Enabled = toolStripLabel3.Visible;
					}
				}
			}
			else if (e.Label == null && coNewCatalogEdit)
			{
				// Cancelling the first edit of a new catalogue counts as an empty name, so
				// selection stays blocked.
				CatNameEmpty = true;
			}
		}

		/// <summary>
		/// The catalogue controls are visible only in the editable scope, by the same sign rule
		/// used for elements.
		/// </summary>
		private void setButtonsVisibleCatalogue()
		{
			bool co;
			if (SC_DBActParams.Source_Nr > 0)
				co = indexScope == 1;
			else
				co = indexScope == 2;
			toolStripLabel3.Visible = co;
			toolStripButton_CatNew.Visible = co;
			toolStripButton_CatDelete.Visible = co;
		}

		private void toolStripButton_CatNew_Click(object sender, EventArgs e)
		{
			// This allows only one unnamed new catalogue at a time.
			if (coNewCatalogEdit)
				return;
			if (linkedTreeView1.SelectedNode != null)
			{
				toolStripButton_CatNew.Enabled = false;
				// The new catalogue goes into ListTCatalogueAll and is attached under the selected
				// node directly, without rebuilding the tree.
				TCatalogue TC2 = new TCatalogue(ArtDB, 0);
				TC2.fdb = this;
				TCatalogue TC3 = (TCatalogue)((LinkedTreeNode)linkedTreeView1.SelectedNode).pData;
				TC2.CatalogueNrParent.Val = TC3.CatalogueNr.Val;
				ListTCatalogueAll.Add(TC2);
				// Image indices 2 and 3 mark user-defined catalogues. With a data source set, the
				// protected images 0 and 1 are used instead.
				LinkedTreeNode TN = new LinkedTreeNode(TC2.name.s, TC2, 2, 3);
				if (SC_DBActParams.Source_Nr > 0)
				{
					TN.ImageIndex = 0;
					TN.SelectedImageIndex = 1;
				}
				TC2.TN = TN;
				TC3.TN.Nodes.Add(TN);
				// Selecting the new node and calling CatalogClicked shows its (empty) content
				// before editing starts.
				linkedTreeView1.SelectedNode = TN;

				//Update list of edits
				CatalogClicked();
				// BeginEdit only opens the in-place editor. AfterLabelEdit runs later, after the
				// flag below is set.
				TN.BeginEdit();
				// The flag makes AfterLabelEdit write the catalogue even if the default name is
				// kept unchanged.
				coNewCatalogEdit = true;
			}
		}

		private void linkedTreeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (CatNameEmpty)
			{
				CatalogueNullOrEmpty();
				e.Cancel = true;
			}
		}

		private void toolStripButton_CatDelete_Click(object sender, EventArgs e)
		{
			LinkedTreeNode TN = (LinkedTreeNode)linkedTreeView1.SelectedNode;
			if (TN != null)
			{
				// Both flags are reset before and after rebuilding the tree, so no pending
				// new-catalogue state survives.
				coNewCatalogEdit = false;
				CatNameEmpty = false;
				TCatalogue tc = (TCatalogue)TN.pData;
				// Deletes the catalogue's element links, the catalogue row and its language rows.
				// loadDB enables this button only for empty catalogues without children.
				SC_ADO.deleteFromTables("Catalogue_Nr = " + tc.CatalogueNr.Val.ToString(), new string[] { SC_DBActParams.sTableCatalogueEl[ArtDB], SC_DBActParams.sTableCatalogue[ArtDB], SC_DBActParams.sTableCatalogueLanguage[ArtDB] });
				// Removing the catalogue from the list and rebuilding makes selection fall back to
				// "All", since CatalogueNr no longer matches.
				ListTCatalogueAll.Remove(tc);
				Actualize_Catalogues();
				coNewCatalogEdit = false;
				CatNameEmpty = false;
				toolStripButton_CatNew.Enabled = toolStripLabel3.Visible; 
			}
		}

		private void dataGridView1_Sorted(object sender, EventArgs e)
		{
		}

		private void Form_DB_Universal_Deactivate(object sender, EventArgs e)
		{
			// The form hides when it loses focus unless nrstatus is 2.
			if (nrstatus != 2)
				Hide();
		}

		private void linkedCheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Only materials use this check box; the reload applies or drops the Wufi_Mat filter.
			if (ArtDB == 0)
				Actualize_Content();
		}

		private void linkedCheckBox2_CheckedChanged(object sender, EventArgs e)
		{
			// Widths are captured before setVisualisation adjusts the name column.
			GetSet_ColumnWidth(true);
			setVisualisation();
		}

		private void GetSet_ColumnWidth(bool coGet)
		{
			// The list only grows. Restoring skips columns that have no captured width.
			int iC = dataGridView1.Columns.Count;
			// Example: capturing five columns while the list holds three overwrites entries 0 to 2
			// and appends entries 3 and 4.
			for (int i = 0; i < iC; i++)
			{
				if (coGet)
				{
					if (i < ColumnWidth.Count)
						ColumnWidth[i] = dataGridView1.Columns[i].Width;
					else
						ColumnWidth.Add(dataGridView1.Columns[i].Width);
				}
				else
				{
					if (i < ColumnWidth.Count)
						dataGridView1.Columns[i].Width = ColumnWidth[i];
				}
			}
		}

		private void Form_DB_Universal_KeyDown(object sender, KeyEventArgs e)
		{
			// Every key goes to the help handler with this form's HelpID; KeyPreview lets the form
			// see keys from any control.
			SC_ProgData.setHelp(HelpID, ref e);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Opens the help page for this form's HelpID.
			SC_ProgData.setHelp(HelpID);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container, which holds the timer, image list and
			// tree view, before the base form cleans up.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and wires every event handler used above, including grid selection,
		/// double-clicks, tree label edits, the timer and form load, closing and key events. Both
		/// grids are read-only, single-select and full-row, so SelectedCells holds one row and can
		/// be indexed by column.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DB_Universal));
			this.panel_BelowButtons = new System.Windows.Forms.Panel();
			this.linkedCheckBox2 = new TallaNia.LinkedCheckBox();
			this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.button_Apply = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.linkedTreeView1 = new TallaNia.LinkedTreeView(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.EditCataloguetoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripComboBox_Scope = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButton_CatNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_CatDelete = new System.Windows.Forms.ToolStripButton();
			this.splitContainer_Right = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.dataGridView_Thickness = new System.Windows.Forms.DataGridView();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.graphEdit_Points = new EvreNia.GraphEdit_Points();
			this.output_Component1 = new RS_Output.Output_Component();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.EdittoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.DeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
			this.FindtoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel_Count = new System.Windows.Forms.ToolStripLabel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel_BelowButtons.SuspendLayout();
			this.panel2.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.splitContainer_Right.Panel1.SuspendLayout();
			this.splitContainer_Right.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Thickness)).BeginInit();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_BelowButtons
			// 
			this.panel_BelowButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_BelowButtons.Controls.Add(this.linkedCheckBox2);
			this.panel_BelowButtons.Controls.Add(this.linkedCheckBox1);
			this.panel_BelowButtons.Controls.Add(this.panel2);
			this.panel_BelowButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_BelowButtons.Location = new System.Drawing.Point(0, 502);
			this.panel_BelowButtons.Name = "panel_BelowButtons";
			this.panel_BelowButtons.Size = new System.Drawing.Size(1164, 43);
			this.panel_BelowButtons.TabIndex = 0;
			// 
			// linkedCheckBox2
			// 
			this.linkedCheckBox2.AutoSize = true;
			this.linkedCheckBox2.Location = new System.Drawing.Point(11, 22);
			this.linkedCheckBox2.Name = "linkedCheckBox2";
			this.linkedCheckBox2.Notify_Changes = false;
			this.linkedCheckBox2.Set_Text = true;
			this.linkedCheckBox2.Size = new System.Drawing.Size(109, 17);
			this.linkedCheckBox2.TabIndex = 2;
			this.linkedCheckBox2.Text = "linkedCheckBox2";
			this.linkedCheckBox2.UseVisualStyleBackColor = true;
			this.linkedCheckBox2.Visible = false;
			this.linkedCheckBox2.CheckedChanged += new System.EventHandler(this.linkedCheckBox2_CheckedChanged);
			// 
			// linkedCheckBox1
			// 
			this.linkedCheckBox1.AutoSize = true;
			this.linkedCheckBox1.Location = new System.Drawing.Point(11, 3);
			this.linkedCheckBox1.Name = "linkedCheckBox1";
			this.linkedCheckBox1.Notify_Changes = false;
			this.linkedCheckBox1.Set_Text = true;
			this.linkedCheckBox1.Size = new System.Drawing.Size(109, 17);
			this.linkedCheckBox1.TabIndex = 1;
			this.linkedCheckBox1.Text = "linkedCheckBox1";
			this.linkedCheckBox1.UseVisualStyleBackColor = true;
			this.linkedCheckBox1.Visible = false;
			this.linkedCheckBox1.CheckedChanged += new System.EventHandler(this.linkedCheckBox1_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.button1);
			this.panel2.Controls.Add(this.button_Apply);
			this.panel2.Controls.Add(this.button_Cancel);
			this.panel2.Location = new System.Drawing.Point(859, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(303, 41);
			this.panel2.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(28, 11);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Help";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button_Apply
			// 
			this.button_Apply.Location = new System.Drawing.Point(123, 11);
			this.button_Apply.Name = "button_Apply";
			this.button_Apply.Size = new System.Drawing.Size(75, 23);
			this.button_Apply.TabIndex = 1;
			this.button_Apply.Text = "Apply";
			this.button_Apply.UseVisualStyleBackColor = true;
			this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(217, 11);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 0;
			this.button_Cancel.Text = "Close";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.linkedTreeView1);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip3);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer_Right);
			this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
			this.splitContainer1.Size = new System.Drawing.Size(1164, 502);
			this.splitContainer1.SplitterDistance = 469;
			this.splitContainer1.SplitterWidth = 3;
			this.splitContainer1.TabIndex = 1;
			// 
			// linkedTreeView1
			// 
			this.linkedTreeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.linkedTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkedTreeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.linkedTreeView1.HideSelection = false;
			this.linkedTreeView1.HotTracking = true;
			this.linkedTreeView1.ImageIndex = 0;
			this.linkedTreeView1.ImageList = this.imageList1;
			this.linkedTreeView1.LabelEdit = true;
			this.linkedTreeView1.Location = new System.Drawing.Point(0, 25);
			this.linkedTreeView1.Name = "linkedTreeView1";
			this.linkedTreeView1.SelectedImageIndex = 0;
			this.linkedTreeView1.Size = new System.Drawing.Size(467, 475);
			this.linkedTreeView1.TabIndex = 2;
			this.linkedTreeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.linkedTreeView1_BeforeLabelEdit);
			this.linkedTreeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.linkedTreeView1_AfterLabelEdit);
			this.linkedTreeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.linkedTreeView1_BeforeSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "Catalog_Closed.bmp");
			this.imageList1.Images.SetKeyName(1, "Catalog_Open.bmp");
			this.imageList1.Images.SetKeyName(2, "Catalog_Closed_Green.bmp");
			this.imageList1.Images.SetKeyName(3, "Catalog_Open_Green.bmp");
			// 
			// toolStrip3
			// 
			this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditCataloguetoolStripButton});
			this.toolStrip3.Location = new System.Drawing.Point(0, 498);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(278, 25);
			this.toolStrip3.TabIndex = 1;
			this.toolStrip3.Visible = false;
			// 
			// EditCataloguetoolStripButton
			// 
			this.EditCataloguetoolStripButton.AutoToolTip = false;
			this.EditCataloguetoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("EditCataloguetoolStripButton.Image")));
			this.EditCataloguetoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.EditCataloguetoolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.EditCataloguetoolStripButton.Name = "EditCataloguetoolStripButton";
			this.EditCataloguetoolStripButton.Size = new System.Drawing.Size(107, 22);
			this.EditCataloguetoolStripButton.Text = "Edit catalogues";
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBox_Scope,
            this.toolStripLabel3,
            this.toolStripButton_CatNew,
            this.toolStripButton_CatDelete});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(467, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
			this.toolStripLabel1.Text = "Scope";
			// 
			// toolStripComboBox_Scope
			// 
			this.toolStripComboBox_Scope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Scope.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.toolStripComboBox_Scope.Name = "toolStripComboBox_Scope";
			this.toolStripComboBox_Scope.Size = new System.Drawing.Size(160, 25);
			this.toolStripComboBox_Scope.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Scope_SelectedIndexChanged);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(64, 22);
			this.toolStripLabel3.Text = "Catalogue:";
			// 
			// toolStripButton_CatNew
			// 
			this.toolStripButton_CatNew.AutoToolTip = false;
			this.toolStripButton_CatNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CatNew.Image")));
			this.toolStripButton_CatNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_CatNew.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.toolStripButton_CatNew.Name = "toolStripButton_CatNew";
			this.toolStripButton_CatNew.Size = new System.Drawing.Size(51, 22);
			this.toolStripButton_CatNew.Text = "New";
			this.toolStripButton_CatNew.Click += new System.EventHandler(this.toolStripButton_CatNew_Click);
			// 
			// toolStripButton_CatDelete
			// 
			this.toolStripButton_CatDelete.AutoToolTip = false;
			this.toolStripButton_CatDelete.Enabled = false;
			this.toolStripButton_CatDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CatDelete.Image")));
			this.toolStripButton_CatDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_CatDelete.Name = "toolStripButton_CatDelete";
			this.toolStripButton_CatDelete.Size = new System.Drawing.Size(60, 22);
			this.toolStripButton_CatDelete.Text = "Delete";
			this.toolStripButton_CatDelete.Click += new System.EventHandler(this.toolStripButton_CatDelete_Click);
			// 
			// splitContainer_Right
			// 
			this.splitContainer_Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer_Right.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_Right.Location = new System.Drawing.Point(0, 25);
			this.splitContainer_Right.Name = "splitContainer_Right";
			this.splitContainer_Right.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer_Right.Size = new System.Drawing.Size(692, 477);
			this.splitContainer_Right.SplitterDistance = 606;
			this.splitContainer_Right.SplitterWidth = 3;
			this.splitContainer_Right.TabIndex = 1;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer2.Size = new System.Drawing.Size(606, 477);
			this.splitContainer2.SplitterDistance = 254;
			this.splitContainer2.SplitterWidth = 3;
			this.splitContainer2.TabIndex = 2;
			this.splitContainer2.Resize += new System.EventHandler(this.splitContainer2_Resize);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToOrderColumns = true;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.ShowCellErrors = false;
			this.dataGridView1.ShowCellToolTips = false;
			this.dataGridView1.ShowEditingIcon = false;
			this.dataGridView1.ShowRowErrors = false;
			this.dataGridView1.Size = new System.Drawing.Size(604, 252);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
			// 
			// splitContainer3
			// 
			this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
			this.splitContainer3.Panel2.Controls.Add(this.graphEdit_Points);
			this.splitContainer3.Panel2.Controls.Add(this.output_Component1);
			this.splitContainer3.Size = new System.Drawing.Size(606, 220);
			this.splitContainer3.SplitterDistance = 99;
			this.splitContainer3.SplitterWidth = 3;
			this.splitContainer3.TabIndex = 0;
			// 
			// splitContainer4
			// 
			this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Panel1.Controls.Add(this.dataGridView_Thickness);
			this.splitContainer4.Panel2.Controls.Add(this.textBox1);
			this.splitContainer4.Size = new System.Drawing.Size(606, 99);
			this.splitContainer4.SplitterDistance = 158;
			this.splitContainer4.TabIndex = 0;
			// 
			// dataGridView_Thickness
			// 
			this.dataGridView_Thickness.AllowUserToAddRows = false;
			this.dataGridView_Thickness.AllowUserToDeleteRows = false;
			this.dataGridView_Thickness.AllowUserToOrderColumns = true;
			this.dataGridView_Thickness.AllowUserToResizeRows = false;
			this.dataGridView_Thickness.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView_Thickness.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_Thickness.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Thickness.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_Thickness.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_Thickness.MultiSelect = false;
			this.dataGridView_Thickness.Name = "dataGridView_Thickness";
			this.dataGridView_Thickness.ReadOnly = true;
			this.dataGridView_Thickness.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView_Thickness.RowHeadersVisible = false;
			this.dataGridView_Thickness.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_Thickness.Size = new System.Drawing.Size(156, 97);
			this.dataGridView_Thickness.TabIndex = 1;
			this.dataGridView_Thickness.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Thickness_CellDoubleClick);
			this.dataGridView_Thickness.SelectionChanged += new System.EventHandler(this.dataGridView_Thickness_SelectionChanged);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Cursor = System.Windows.Forms.Cursors.Default;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(442, 97);
			this.textBox1.TabIndex = 0;
			// 
			// graphEdit_Points
			// 
			this.graphEdit_Points.BackColor = System.Drawing.SystemColors.Window;
			this.graphEdit_Points.CausesValidation = false;
			this.graphEdit_Points.Image = null;
			this.graphEdit_Points.Image_Stretched = false;
			this.graphEdit_Points.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.graphEdit_Points.Location = new System.Drawing.Point(12, 18);
			this.graphEdit_Points.Margin = new System.Windows.Forms.Padding(0);
			this.graphEdit_Points.Name = "graphEdit_Points";
			this.graphEdit_Points.Notify_Changes = false;
			this.graphEdit_Points.Set_NewPosition = false;
			this.graphEdit_Points.Size = new System.Drawing.Size(399, 89);
			this.graphEdit_Points.TabIndex = 1;
			this.graphEdit_Points.Tool_Strip = false;
			this.graphEdit_Points.Zoom_Able = true;
			this.graphEdit_Points.OnEditDataClicked += new EvreNia.GraphEdit_Points.EditDataClicked(this.graphEdit1_OnEditDataClicked_1);
			// 
			// output_Component1
			// 
			this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component1.ButtonOptions = false;
			this.output_Component1.ButtonSelectOutput = false;
			this.output_Component1.ExcellExport = false;
			this.output_Component1.Fixed_Scale = false;
			this.output_Component1.GroupExport = false;
			this.output_Component1.GroupOptions = false;
			this.output_Component1.GroupPrint = false;
			this.output_Component1.GroupView = true;
			this.output_Component1.GroupZoom = true;
			this.output_Component1.HorScrollBar = true;
			this.output_Component1.Left_Margin_Cm = 0.1;
			this.output_Component1.Location = new System.Drawing.Point(446, 12);
			this.output_Component1.Name = "output_Component1";
			this.output_Component1.Pagination_Available = false;
			this.output_Component1.Paper_Width_Cm = 17.2;
			this.output_Component1.Parent_Bkg_Color = false;
			this.output_Component1.Size = new System.Drawing.Size(144, 101);
			this.output_Component1.TabIndex = 0;
			this.output_Component1.ToolStrip = false;
			this.output_Component1.Top_Margin_Cm = 0.1;
			this.output_Component1.VertScrollBar = true;
			this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
			// 
			// toolStrip2
			// 
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.copyToolStripButton,
            this.EdittoolStripButton,
            this.toolStripSeparator2,
            this.DeleteToolStripButton,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.toolStripTextBox1,
            this.FindtoolStripButton,
            this.toolStripSeparator3,
            this.toolStripLabel_Count});
			this.toolStrip2.Location = new System.Drawing.Point(0, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(692, 25);
			this.toolStrip2.TabIndex = 0;
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.AutoToolTip = false;
			this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size(51, 22);
			this.newToolStripButton.Text = "New";
			this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
			// 
			// copyToolStripButton
			// 
			this.copyToolStripButton.AutoToolTip = false;
			this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
			this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyToolStripButton.Name = "copyToolStripButton";
			this.copyToolStripButton.Size = new System.Drawing.Size(84, 22);
			this.copyToolStripButton.Text = "Copy/New";
			this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
			// 
			// EdittoolStripButton
			// 
			this.EdittoolStripButton.AutoToolTip = false;
			this.EdittoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("EdittoolStripButton.Image")));
			this.EdittoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.EdittoolStripButton.Name = "EdittoolStripButton";
			this.EdittoolStripButton.Size = new System.Drawing.Size(47, 22);
			this.EdittoolStripButton.Text = "Edit";
			this.EdittoolStripButton.Click += new System.EventHandler(this.EdittoolStripButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// DeleteToolStripButton
			// 
			this.DeleteToolStripButton.AutoToolTip = false;
			this.DeleteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteToolStripButton.Image")));
			this.DeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DeleteToolStripButton.Name = "DeleteToolStripButton";
			this.DeleteToolStripButton.Size = new System.Drawing.Size(60, 22);
			this.DeleteToolStripButton.Text = "Delete";
			this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(83, 22);
			this.toolStripLabel2.Text = "Search pattern";
			// 
			// toolStripTextBox1
			// 
			this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBox1.Name = "toolStripTextBox1";
			this.toolStripTextBox1.Size = new System.Drawing.Size(150, 25);
			this.toolStripTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBox1_KeyPress);
			// 
			// FindtoolStripButton
			// 
			this.FindtoolStripButton.AutoToolTip = false;
			this.FindtoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("FindtoolStripButton.Image")));
			this.FindtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.FindtoolStripButton.Name = "FindtoolStripButton";
			this.FindtoolStripButton.Size = new System.Drawing.Size(50, 22);
			this.FindtoolStripButton.Text = "Find";
			this.FindtoolStripButton.Click += new System.EventHandler(this.FindtoolStripButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel_Count
			// 
			this.toolStripLabel_Count.Name = "toolStripLabel_Count";
			this.toolStripLabel_Count.Size = new System.Drawing.Size(0, 22);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form_DB_Universal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(1164, 545);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panel_BelowButtons);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "Form_DB_Universal";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Deactivate += new System.EventHandler(this.Form_DB_Universal_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_DB_Universal_FormClosing);
			this.Load += new System.EventHandler(this.Form_DB_Universal_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_DB_Universal_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_DB_Universal_KeyPress);
			this.panel_BelowButtons.ResumeLayout(false);
			this.panel_BelowButtons.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer_Right.Panel1.ResumeLayout(false);
			this.splitContainer_Right.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.Panel2.PerformLayout();
			this.splitContainer4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Thickness)).EndInit();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}

}
