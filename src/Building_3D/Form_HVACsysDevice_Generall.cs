/*
 * Runs a WinForms dialog that edits one d_HVACdevice, either as a device of a project or, when
 * coDB is true, as a database entry. setData stores the device and picks the layout for the mode
 * and the device kind. In project mode it then calls setAccordingType, which binds the type
 * comboboxes and ends in setTableParameters; that method sizes and fills the parameter tables, the
 * heat-pump test table and the optional-climate box. Edits come back through EditTable callbacks,
 * which either write into the device or call DoDefault to refresh calculated results read from cp.
 * Positions are chained: each control's Top is computed from the Top and Height of the control
 * placed before it, so the order of the layout calls matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoRia;
using passive;
namespace Building_3D
{
    public partial class Form_HVACsysDevice_Generall : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// The device being edited; assigned in setData and read by every callback, so no handler
        /// may run before setData.
        /// </summary>
        d_HVACdevice dhd;
        /// <summary>
        /// kindDataTab selects what editTable_TestHP shows: -1 hides it, and setTableParameters
        /// sets 1 for a heat pump with test points. hnrConnection is the HintNr given to the
        /// rooms-table checkboxes, one above the device's HintNrFirstFree.
        /// </summary>
        int editTable_ParametersHeight, kindDataTab= -1, hnrConnection= -1;
        /// <summary>
        /// coTypeRelevant is recomputed by setAccordingType and decides whether the type combobox
        /// panel is shown; coDB switches the whole dialog into database-editing mode and is fixed
        /// by the constructor.
        /// </summary>
        bool coTypeRelevant, coDB = false;
        /// <summary>
        /// Must be assigned before the dialog is shown in database mode, because setTableParameters
        /// then calls fdbe.setDimensions on it.
        /// </summary>
        public Form_DB_Edit fdbe = null;

        String sACH = BranoRia.SC_D.tr("Average air flow rate");
        String sACH1 = BranoRia.SC_D.tr("Average air change rate");
        /// <summary>
        /// Holds either all rooms of the project (device kind 1) or the devices returned by
        /// getListVentDevice(6) (kind 8); each element is a ConnectedObject whose BoolAux drives
        /// the checkbox column of editTableRoomsAssign.
        /// </summary>
        C_BasicArrayList listRoomsORSolarColectors = null;
        /// <summary>
        /// Collects the decision of setData, so setPosTableRooms only lays out the rooms table when
        /// it is going to be visible.
        /// </summary>
        bool co_editTableRoomsAssign_Visible = false;
        /// <summary>
        /// Stays null until DoDefault fills it from the phpp_case of the first entry in
        /// ListBuildingTypePH; the result-table callbacks print empty cells while it is null.
        /// </summary>
        passive.c_passive cp = null;
        /// <summary>
        /// Filled by SetHeatPumpResults; the result-table callbacks return empty text while it is
        /// null, so they cannot fail before it runs.
        /// </summary>
        Int_NV typeHP = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="pVar"></param>
        public Form_HVACsysDevice_Generall(bool coDB)
        {
            // Controls must exist before Translate and before the column titles below are
            // replaced.
            InitializeComponent();
            Translate();
            HelpID = 84;
            // Five titles match the five columns set for this table: one text column and four test
            // points, the two marked * being the optional ones explained by label2.
            editTable_TestHP.Column_Titles = new String[] { "Specification", "Test point 1", "Test point 2", "Test point 3*", "Test point 4*" };
            // Stored after InitializeComponent, so event handlers fired during component setup
            // still see the default false.
            this.coDB = coDB;
            editTable_Parameters.Left = panel_Name.Left+1; // original Left Position minus one shows distinctive lines
        }

        /// <summary>
        /// Entry point after construction: binds the device and builds the layout for the current
        /// mode. In database mode it only moves panels and binds the kind combobox; the parameter
        /// tables follow on Shown. In project mode it runs setAccordingType, lays out the rooms
        /// table, the zone panel and the optional tables, and finishes with a calculation refresh.
        /// </summary>
        public override void setData(object o)
        {
            dhd = (d_HVACdevice)o;
            // The base dialog receives the same object before any layout work so its own state is
            // ready when handlers run.
            base.set_Data(o, null);
            co_editTableRoomsAssign_Visible = false;
            // Publishes the mode globally, so other code reached from here can tell a database
            // edit from a project edit.
            SC_ProgData.coDBediting = coDB;

            dhd = (d_HVACdevice)o;

            panel3_NU.Visible = false;

            if (coDB)
            {
                // Database entries are forced to heat pump type 2, and the valid list is narrowed
                // to that single value so the combobox offers nothing else.
                dhd.PH_device.HeatPumpType_.Val = 2;
                dhd.PH_device.HeatPumpType_.Change_ValidListNumbers(new int[] { 2 });

                // The name panel is hidden and panel1 takes its position, so the kind combobox
                // becomes the first row.
                panel_Name.Visible = false;
                panel1.Visible = true;
                panel2.Visible = false;
                panel1.Top = panel_Name.Top;
                panel1.Left = panel_Name.Left;
                // Turns off Notify_Changes on the inputs in database mode.
                linkedTextBox_Name.Notify_Changes = false;
                linkedComboBox1.Notify_Changes = false;
                linkedComboBox2.Notify_Changes = false;
                editTable_Parameters.Notify_Changes = false;
                editTable_TestHP.Notify_Changes = false;

                // Binds the combobox to kindDB rather than kind; changing it later goes through
                // linkedComboBox1_SelectedIndexChanged, which calls setAccordingType in database
                // mode.
                linkedComboBox1.setData(dhd.kindDB);
                button_AssignDB.Visible = false;
                editTableRoomsAssign.Visible = false;

                panelZoneAssign.Visible = false;

                // The form is narrowed to the panel plus a 20-pixel margin; setTableParameters
                // widens it again once the tables are known.
                Width = panel1.Left + panel1.Width + 20;
            }
            else
            {
                //optional outdoor climates
                SC_ProgData.setList_OptionalClimateData(dhd.parentHVACsys.pVar, false);

                // The name panel is shown in project mode; its text box is bound to dhd.Name.
                panel_Name.Visible = true;
                linkedTextBox_Name.setData(dhd.Name);

                // PV (kind 10) shows both combobox panels stacked under the name: panel1 for
                // on-site or off-site selection and panel2 for the utilization choice filled in by
                // setAccordingType.
                if (dhd.kind.Val == 10) // PV
                {
                    panel1.Visible = true;
                    panel1.Top = panel_Name.Top + panel_Name.Height;
                    panel1.Left = panel_Name.Left;
                    linkedComboBox1.setData(dhd.PH_device.Selection_OnOffSitePV);

                    panel2.Visible = true;
                    panel2.Top = panel1.Top + panel1.Height;
                    panel2.Left = panel1.Left;
                }

                if (!coDB)
                {
                    if (dhd.kind.Val == 1)
                    {
                        // Every room of the project is listed; a room counts as ventilated by this
                        // device when its IdentNrVentDevice equals the device's IdentNr, which the
                        // loop below turns into a checkbox value.
                        listRoomsORSolarColectors = dhd.parentHVACsys.pVar.PH_Variant.getListRooms();   // all rooms of project
                        editTableRoomsAssign.setData_cBasicArrayList(listRoomsORSolarColectors, 0, 0);
                        // The table is only shown in the passive-house scope, although its data is
                        // bound in every scope.
                        co_editTableRoomsAssign_Visible = SC_ProgData.Scope_PassiveHouse();

                        //set boolAux
                        foreach (ConnectedObject conRoom in listRoomsORSolarColectors)
                        {
                            // Presets each checkbox from the stored link, so the table opens with
                            // the current assignment; editTableRoomsAssign_onDataChanged writes
                            // changes back.
                            conRoom.BoolAux.Val = (conRoom.dr.IdentNrVentDevice.Val == dhd.IdentNr.Val); // idNrs equal if room is vent by this device
                        }
                        // Every checkbox in the rooms table gets this HintNr through
                        // editTableRoomsAssign_OnGetInfoCell_Object.
                        hnrConnection = dhd.HintNrFirstFree + 1;
                    }
                    else if (dhd.kind.Val == 8) //storage
                    {
                        // For storage the same table is reused to link solar collectors, so only
                        // the caption changes.
                        editTableRoomsAssign.Caption = BranoRia.SC_D.tr("Connected solar collector");
                        setPosTableRooms();
                        listRoomsORSolarColectors = dhd.parentHVACsys.getListVentDevice(6);     //get SolarCollectors of project

                        //set boolAux
                        foreach (ConnectedObject conCol in listRoomsORSolarColectors)
                        {
                            // A collector is ticked when its IdentNrStorageDevice points at this
                            // storage device.
                            conCol.BoolAux.Val = (conCol.dhd.PH_device.IdentNrStorageDevice.Val == dhd.IdentNr.Val);
                        }

                        editTableRoomsAssign.setData_cBasicArrayList(listRoomsORSolarColectors, 0, 0);
                        co_editTableRoomsAssign_Visible = SC_ProgData.Scope_PassiveHouse();
                        hnrConnection = dhd.HintNrFirstFree + 1;
                    }

                    // setAccordingType must run before setPosTableRooms, because the rooms table
                    // is placed under editTable_Parameters, whose Top and Height are set there.
                    setAccordingType();
                    setPosTableRooms();
                }

                // Applied after all branches, so for kinds other than 1 and 8 the table stays
                // hidden because the flag was reset at the top of setData.
                editTableRoomsAssign.Visible = co_editTableRoomsAssign_Visible;
                setpanelZoneAssign();

                // table optional
                if (dhd.kind.Val == 6 && SC_ProgData.Scope_PassiveHouse()) // solar thermal
                {
                    TableOptional.allowScaleColumnWidth = false;
                    // The table is stretched across both parameter tables. Example: width 900 and
                    // a first column of 195 give wMonth = (900 - 195) / 12 = 58. The first column
                    // then gets 900 - 12 * 58 = 204, so the remainder of the integer division goes
                    // to the title column.
                    int width = (editTable_Parameters2.Left + editTable_Parameters2.RightTable) - editTable_Parameters.Left;  //make it adequat for screen 1280x1024
                    int wMonth = (width - TableOptional.Column_Width[0]) / 12;
                    TableOptional.setColumnWidth(0, width - 12 * wMonth, false);
                    for (int i = 0; i < 12; i++) TableOptional.setColumnWidth(i + 1, wMonth, false);
                    TableOptional.Width = editTable_Parameters2.Left + editTable_Parameters2.Width;
                    // Placed 10 pixels below whichever parameter table ends lower.
                    TableOptional.Top = Math.Max(editTable_Parameters.Top + editTable_Parameters.Height + 10, editTable_Parameters2.Top + editTable_Parameters2.Height + 10);
                    TableOptional.Left = editTable_Parameters.Left;
                }
                else if (dhd.kind.Val == 5 && SC_ProgData.Scope_PassiveHouse())//heat pump
                {
                    TableOptional.Left = editTable_Parameters.Left;
                    editTable_ResHeatPump.Left = editTable_Parameters.Left;
                    // Reused for four result rows (ambient temperature, heating demand, hot-water
                    // demand, monthly rated COP), filled by
                    // TableOptionalExtHeatGain_OnGetInfoCell_Object; it stays hidden here and
                    // SetHeatPumpResults decides what is shown.
                    TableOptional.AdjustHeightToCount = true;
                    TableOptional.Count_Rows = 4;
                    TableOptional.setColumnWidth(0, 220, false);
                    TableOptional.setGeometry();
                    TableOptional.Visible = false;
                    TableOptional.Caption = BranoRia.SC_D.tr("Interim results");

                    SetHeatPumpResults(); 
                }
                else TableOptional.Visible = false;

                //if WUFI: optional table must be invisble
                if (SC_ProgData.Scope_WUFIplus())
                {
                    // In the WUFI scope the database button and the optional table are always
                    // hidden, overriding the branches above.
                    button_AssignDB.Visible = false;
                    TableOptional.Visible = false;
                }

                // Runs the calculation refresh so the result tables and the PV utilization show
                // current values when the dialog opens.
                DoDefault(RS_Forms.Num_BaseDialogDefault.calculation);
            }
        }

        /// <summary>
        /// Moves the rooms table right under editTable_Parameters and lets it fill the rest of the
        /// form, but only when it is meant to be visible. Example: form Height 1041 and table Top
        /// 300 give a table 741 high; if the space left is less than HeightRows, the table keeps at
        /// least that height.
        /// </summary>
        public void setPosTableRooms()
        {
            if (co_editTableRoomsAssign_Visible)
            {
                editTableRoomsAssign.Left = editTable_Parameters.Left;
                editTableRoomsAssign.Top = editTable_Parameters.Top + editTable_Parameters.Height + 2;

                int roomHeigh = Height - editTableRoomsAssign.Top;
                if (roomHeigh < editTableRoomsAssign.HeightRows) roomHeigh = editTableRoomsAssign.HeightRows;
                editTableRoomsAssign.Height = roomHeigh;
                // Anchoring to the bottom makes the table grow and shrink with the form after this
                // first sizing.
                editTableRoomsAssign.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left; // strech
            }
        }


        /// <summary>
        /// Decides whether a type combobox applies to this device kind, binds it to the matching
        /// list value, stacks the panels from yPos downwards and finally calls setTableParameters,
        /// which places editTable_Parameters at the yPos reached here.
        /// </summary>
        private void setAccordingType()
        {
            int yPos = 0;

            if (coDB)
            {
                // In database mode only kindDB 3, 5 and 6 show a type list, and it goes into
                // panel2 under the kind combobox.
                coTypeRelevant = ((dhd.kindDB.Val == 3) || (dhd.kindDB.Val == 5) || (dhd.kindDB.Val == 6));
                yPos = panel1.Top + panel1.Height;
            }
            else
             {
                // Scope order matters: DIN 4108-2 turns the type list off first, WUFI allows it
                // only for kinds 3 and 8 with a parent Definition above 1, and every other scope
                // allows it for kinds 3, 4, 5, 6, 8 and 10.
                if (SC_ProgData.Scope_DIN4108_2()) coTypeRelevant = false;
                else if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                {
                    coTypeRelevant = ((dhd.kind.Val == 3) || (dhd.kind.Val == 8)) && (dhd.parentHVACsys.Definition.Val > 1);
                }
                else coTypeRelevant = ((dhd.kind.Val == 3) || (dhd.kind.Val == 4) || (dhd.kind.Val == 5) || (dhd.kind.Val == 6) || (dhd.kind.Val == 8) || (dhd.kind.Val == 10));
                yPos = panel_Name.Top + panel_Name.Height;
            }

            if (dhd.kind.Val == 10) // PV: has not other devices
            {
                // Both PV panels are already visible from setData, so their heights are simply
                // added to reach the table position.
                yPos += (panel1.Height + panel2.Height);
                linkedComboBox2.LabelAssociated.Text = "_";
                // Selection value 2 (normed utilization) binds the off-site list; any other value
                // binds the on-site list.
                if (dhd.PH_device.Selection_OnOffSitePV.Val == 2) // utilization is normated
                {
                    linkedComboBox2.setData(dhd.PH_device.Selection_offSiteUtilizationPV);
                }
                else // caclulated utilization
                {
                    // With PHIUS 2018 input and neither criterion 7 nor 5, the on-site choice is
                    // narrowed to option 1 and set to it; otherwise the restriction is lifted by
                    // passing null.
                    if ((SC_ProgData.isPHIUS2018input(dhd.parentHVACsys.pVar) && !SC_ProgData.isPHCriteria(7,dhd.parentHVACsys.pVar) && !SC_ProgData.isPHCriteria(5, dhd.parentHVACsys.pVar)))  //Peak Power pv not possible in PHPP2016
                    {
                        dhd.PH_device.Selection_OnSiteUtilizationPV.Change_ValidListNumbers(new int[] { 1 });
                        dhd.PH_device.Selection_OnSiteUtilizationPV.Val = 1;
                    }
                    else dhd.PH_device.Selection_OnSiteUtilizationPV.Change_ValidListNumbers(null);

                    linkedComboBox2.setData(dhd.PH_device.Selection_OnSiteUtilizationPV);
                }

                editTable_Parameters.Top = yPos;
                setTableParameters();
            }
            else
            {
                if (coTypeRelevant)
                {
                    if (coDB)
                    {
                        // In database mode the type list sits in panel2 beneath the kind combobox
                        // in panel1.
                        panel2.Top = yPos;
                        panel2.Left = panel1.Left;
                        panel2.Visible = true;
                        yPos += panel2.Height;

                        if (dhd.kindDB.Val == 3) linkedComboBox2.setData(dhd.PH_device.EnergySourceType);
                        else if (dhd.kindDB.Val == 4) linkedComboBox2.setData(dhd.PH_device.EnergyCarierDistrictHeat);
                        else if (dhd.kindDB.Val == 5) linkedComboBox2.setData(dhd.PH_device.HeatPumpType_);
                        else if (dhd.kindDB.Val == 6) linkedComboBox2.setData(dhd.PH_device.CollectorType);
                    }
                    else
                    {
                        // In project mode panel1 is reused for the type list and panel2 is hidden.
                        panel2.Visible = false;
                        panel1.Top = yPos;
                        panel1.Left = panel_Name.Left;
                        panel1.Visible = true;
                        yPos += panel1.Height;

                        if (dhd.kind.Val == 3) linkedComboBox1.setData(dhd.PH_device.EnergySourceType);
                        else if (dhd.kind.Val == 4) linkedComboBox1.setData(dhd.PH_device.EnergyCarierDistrictHeat);
                        else if (dhd.kind.Val == 5)
                        {
                            // Heat pumps bind to an Int_NV returned by Int_NV_HeatPumpType()
                            // rather than the HeatPumpType_ field used in database mode;
                            // SetHeatPumpResults reads the same method.
                            linkedComboBox1.setData(dhd.PH_device.Int_NV_HeatPumpType());
                        }
                        else if (dhd.kind.Val == 6) linkedComboBox1.setData(dhd.PH_device.CollectorType);
                        else if (dhd.kind.Val == 8)
                        {
                            // Storage uses TypeWaterStorage under WUFI and TankInputOptions in
                            // other scopes.
                            if (SC_ProgData.Scope_WUFIplus()) linkedComboBox1.setData(dhd.TypeWaterStorage);
                            else linkedComboBox1.setData(dhd.PH_device.TankInputOptions);
                        }
                    }
                }
                else
                {
                    // Without a type list the panel1 row is hidden in project mode; in database
                    // mode it stays, since there it holds the kind combobox.
                    if (!coDB) panel1.Visible = false;
                    panel2.Visible = false;
                }

                editTable_Parameters.Top = yPos;

                //enabled typeCombobox
                if (!coDB)
                {
                    // Without a parent system the type combobox is locked. Otherwise it is
                    // editable only when the parent Definition is 1, or for storage in the
                    // passive-house scope.
                    if (dhd.parentHVACsys == null) linkedComboBox1.Enabled = false;
                    else 
                        linkedComboBox1.Enabled = ((dhd.parentHVACsys.Definition.Val == 1) || ((dhd.kind.Val == 8) && SC_ProgData.Scope_PassiveHouse()));
                }

                setTableParameters();
            }
        }

        /// <summary>
        /// Refreshes the tree node text from the device each time the name changes; not done in
        /// database mode.
        /// </summary>
        private void linkedTextBox_Name_TextChanged_1(object sender, EventArgs e)
        {
            if (!coDB) dhd.TN.Text = dhd.ToString();
        }

        /// <summary>
        /// Rebuilds the parameter tables for the current kind and type, then places the heat-pump
        /// test table, the rooms table and the optional-climate box below them. It is called again
        /// whenever the type or the PV result changes, so it resets kindDataTab and recomputes all
        /// sizes from scratch.
        /// </summary>
        private void setTableParameters()
        {
            // Runs before the object lists are fetched.
            dhd.PH_device.set_OnsiteUtilizationPV();
            kindDataTab = -1;
            int Count = 0;
            int Count2 = 0;

            // In project mode kindDB mirrors kind, so getObjectsTitles and later kindDB checks see
            // the project kind.
            if (!coDB) dhd.kindDB.Val = dhd.kind.Val;
            Object[] o = dhd.getObjectsTitles(coDB, 1);

            if (!coDB)
            {
                if (SC_ProgData.Scope_PassiveHouse())
                {
                    if (dhd.kind.Val == 8) //storage: valid objects of data are dependet from kindDB
                    {
                        // For storage in the passive-house scope the list depends on the chosen
                        // database kind; objects that do not belong are removed first and the
                        // remaining objects_ list replaces the fetched titles.
                        dhd.PH_device.deleteNotDBobjects();
                        o = dhd.PH_device.objects_.ToArray();
                    }
                }
            }

            Count = o.Length;

            editTable_Parameters2.Top = editTable_Parameters.Top;

            if (Count > 0)
            {
                editTable_Parameters.Count_Rows = Count;
                // Height fits the rows exactly. Example: 5 rows of 18 pixels with TopRows 30 give
                // 5 * 18 + 30 + 2 = 122.
                editTable_ParametersHeight = (Count * editTable_Parameters.HeightRows) + editTable_Parameters.TopRows + 2;
                editTable_Parameters.Height = editTable_ParametersHeight;
                editTable_Parameters.setData_ArraycBasic_AddFirstColumn(o, 1);
                editTable_Parameters.Visible = true;
                if (SC_ProgData.Scope_WUFIplus() && !coDB) editTable_Parameters.Caption = BranoRia.SC_D.tr("Parameters");

                if (!coDB)
                {
                    // The database button is placed in the caption row, right-aligned to the
                    // table's right edge; it is made visible only in the passive-house scope.
                    button_AssignDB.Top = editTable_Parameters.Top + editTable_Parameters.PosTopTitleMiddle;
                    button_AssignDB.Left = editTable_Parameters.Left + editTable_Parameters.RightTable - button_AssignDB.Width + 1;
                    if (SC_ProgData.Scope_PassiveHouse())
                    {
                        button_AssignDB.BringToFront();
                        button_AssignDB.Visible = true;
                    }

                    editTable_Parameters2.Caption = BranoRia.SC_D.tr("Remaining parameters");
                    // The second table goes 3 pixels right of the first.
                    editTable_Parameters2.Left = editTable_Parameters.Left + editTable_Parameters.Width + 3;
                }
            }
            else
            {
                // With nothing in the first table, the second table takes its place and caption.
                editTable_Parameters.Visible = false;
                button_AssignDB.Visible = false;
                editTable_Parameters2.Top = editTable_Parameters.Top;
                editTable_Parameters2.Left = editTable_Parameters.Left;
                editTable_Parameters2.Caption = BranoRia.SC_D.tr("Parameters");
                editTable_Parameters2.AdjustHeightToCount = true;
            }

            if (SC_ProgData.Scope_WUFIplus() && !coDB) //Wufi hvac device
            {
                editTable_TestHP.Visible = false;
                label2.Visible = false;

                // Under WUFI a heat pump with parameters lists its heat sources in a three-column
                // second table; every other WUFI device hides it.
                if (dhd.kindDB.Val == 5 && Count > 0) //hp additional sources e.g E-Heating
                {
                    editTable_Parameters2.AdjustHeightToCount = true;
                    editTable_Parameters2.setNewColumnWidth(false, new int[] { 350, 130, 90 });
                    editTable_Parameters2.Caption = BranoRia.SC_D.tr("Heat source");
                    editTable_Parameters2.setData_cBasic_getObjects((C_Basic)dhd.HeatSource, Num_GetObjects.HeatSources);
                }
                else editTable_Parameters2.Visible = false;
            }
            else
            {
                if (coDB)
                {
                    editTable_Parameters2.Visible = false;
                }
                else
                {
                    o = dhd.getObjectsTitles(coDB, 2);
                    Count2 = o.Length;

                    if (Count2 == 0) editTable_Parameters2.Visible = false;
                    else
                    {
                        // When the first table has more rows, the second is given the same row
                        // count and height so both line up. Example: Count 6 and Count2 3 give the
                        // second table 6 rows.
                        if (Count > Count2)
                        {
                            editTable_Parameters2.AdjustHeightToCount = false;
                            editTable_Parameters2.Count_Rows = Count;
                            editTable_Parameters2.Height = editTable_Parameters2.TopRows + Count * editTable_Parameters2.HeightRows + 2;
                        }
                        else editTable_Parameters2.AdjustHeightToCount = true;
                        editTable_Parameters2.setData_ArraycBasic_AddFirstColumn(o, 1);
                    }
                }
               
                if (SC_ProgData.Scope_PassiveHouse() || coDB)
                {
                    bool b;
                    int hpTyp = dhd.PH_device.HeatPumpType();

                    label2.Visible = false;

                    // The test table is used only for a heat pump whose type is not 3 and below 4;
                    // in project mode a heat pump used only for cooling is excluded as well.
                    if (coDB) b= (dhd.kindDB.Val == 5) && (hpTyp != 3) && (hpTyp < 4); //database
                    else b = (dhd.kind.Val == 5) && (dhd.PH_device.HeatPumpType() != 3) && (!dhd.HeatPumpOnlyForCooling()) && (hpTyp < 4); //UI

                    if (b) // Heat pump
                    {
                        kindDataTab = 1;
                        label2.Visible = false;
                        // The same header positions appear as rows 1, 5 and 11 in
                        // editTable_TestHP_OnGetInfoCell_Object and in the three ConnectColumns
                        // calls of editTable_TestHP_OnAfterPaint, so these places must change
                        // together.
                        editTable_TestHP.setIndexesRowTitle(new int[] { 0, 4, 10 });
                    }
                    else if (dhd.kind.Val == 1 && !coDB) //ventilationDevice intermediate
                    {
                        editTable_TestHP.Visible = false;
                    }
                    else
                    {
                        editTable_TestHP.Visible = false;
                    }
                    
                    if (kindDataTab > 0)
                    {
                        int top = editTable_Parameters.Top;

                        // The test table goes 3 pixels under the first table, or takes its place
                        // when that table is hidden.
                        if (Count > 0) top = editTable_Parameters.Top + editTable_Parameters.Height + 3;

                        editTable_TestHP.Top = top;
                        editTable_TestHP.Left = editTable_Parameters.Left;

                        editTable_TestHP.Visible = true;
                        label2.Top = editTable_TestHP.Top + editTable_TestHP.Height;
                    }
                    else if (dhd.kind.Val == 13) //valve
                    {
                        editTable_Parameters2.setNewColumnWidth(false, new int[] { 400, 200 });
                    }

                }
                else
                {
                    editTable_TestHP.Visible = false;
                    label2.Visible = false;
                }
                if (coDB)
                {
                    if (kindDataTab > 0)
                    {
                        // In database mode the form is sized to its content, with a minimum of 430
                        // by 400, and the hosting database form is told the new size.
                        Width = Math.Max(430, editTable_TestHP.Left + editTable_TestHP.Width + 20);
                        Height = Math.Max(400, label2.Top + label2.Height + 20);
                    }
                    else
                    {
                        Width = Math.Max(430, linkedTextBox_Name.Left + linkedTextBox_Name.Width + 20);
                        Height = Math.Max(400, editTable_Parameters.Top + editTable_Parameters.Height + 20);
                    }

                    fdbe.setDimensions(this);
                }             
            }

            // Runs after the tables are sized, since the rooms table is placed under
            // editTable_Parameters.
            setPosTableRooms();

            groupBoxOptClimate.Left = editTable_Parameters.Left;
            groupBoxOptClimate.Top = editTable_Parameters.Top + editTable_Parameters.Height + 10;
            linkedComboBox_OptClimates.setData(dhd.IdNr_OptionalClimte);
            // Shown only for kind 1 with UseOptionalClimate set;
            // editTable_Parameters_onDataChanged repeats this test after each edit.
            groupBoxOptClimate.Visible = (dhd.UseOptionalClimate.Val && dhd.kind.Val == 1);
        }




        /// <summary>
        /// Draws the three group headings across the four value columns of the test table when it
        /// holds heat-pump data.
        /// </summary>
        private void editTable_TestHP_OnAfterPaint(Graphics g)
        {
            if (kindDataTab == 1)
            {
                editTable_TestHP.ConnectColumns(g, 0, 0, 4, BranoRia.SC_D.tr("Heating"));
                editTable_TestHP.ConnectColumns(g, 4, 0, 4, BranoRia.SC_D.tr("DHW"));
                editTable_TestHP.ConnectColumns(g, 10, 0, 4, BranoRia.SC_D.tr("Standby") + "*");
            }
        }

        /// <summary>
        /// Maps table rows onto TestData rows by skipping the header rows 1, 5 and 11. Examples:
        /// row 2 gives 0, row 4 gives 2, row 6 gives 3, row 10 gives 7, row 12 gives 8, row 14
        /// gives 10. Column 1 holds the row title, and columns 2 to 5 map to TestData columns 0 to
        /// 3.
        /// </summary>
        private void editTable_TestHP_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Blank text is the default, so cells stay empty when no case below applies.
            o = " ";

            if (kindDataTab == 1)
            {
                if (row == 1 || row == 5 || row == 11) o = " "; //headers
                else
                {
                    int row_ = row - 2;
                    if (row > 11) row_ = row - 4;
                    else if (row > 5) row_ = row - 3;

                    if (col == 1) o = dPH_HVACdevice.getRowText(row_, true);
                    else o = dhd.PH_device.TestData[row_, col - 2];
                }
            }
            else if (kindDataTab == 2)
            {
                // Here indexData picks the ACRcalculation row and columns again start at index 0
                // from table column 2.
                if (col == 1) o = dPH_UtilisationPatternVentilation.getRowText_ARCcalc(true, indexData);
                else o = dhd.PH_device.ACRcalculation[indexData, col - 2];
            }
        }

        private void editTable_TestHP_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;

            if (kindDataTab == 2)
            {
                if (col == 3 && row == 1) ReadOnly = true;
            }
        }

        private void Form_HVACsysDevice_Generall_Shown(object sender, EventArgs e)
        {
            // In database mode setData does not build the parameter tables; they are built here
            // once the form is shown.
            if (coDB) setTableParameters();
        }

        private void button_AssignDB_Click(object sender, EventArgs e)
        {
            // Opens the database selector filtered to this device kind; the choice comes back
            // through HVACdeviceSelected.
            SC_ProgData.start_DB_Universal(5, false, new BranoRia.Procedure_1int1double(HVACdeviceSelected), new int[] { dhd.kind.Val });
        }

        private void HVACdeviceSelected(int IDNr, double Thickness)
        {
            // An ID of 0 means nothing was chosen, so the device stays unchanged.
            if (IDNr != 0)
            {
                dhd.IDNr_DB.Val = IDNr;
                // Reads the database entry into the device, then refreshes each bound control and
                // reports the change.
                dhd.ReadFromDB();
                editTable_Parameters.UpdateData();
                editTable_TestHP.UpdateData();
                linkedComboBox1.Update_Data();
                linkedTextBox_Name.UpdateData();
                SC_ProgData.Data_Changed(this, dhd);
            }
        }

        private void Form_HVACsysDevice_Generall_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void editTable_TestHP_onDataChanged(int indexData, object oData, int col)
        {
        }

        /// <summary>
        /// Row 7 of a kind-1 device is editable only while DefrosterHX is set. On-site PV
        /// utilization is editable only with selection 1 and input that is not PHIUS 2018.
        /// PerformanceFactorBasedInstallationLocation and FixtureFactor are always read-only.
        /// </summary>
        private void editTable_Parameters2_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;
            if (dhd.kind.Val == 1 && !coDB) //device (enthalpy motor)
            {
                ReadOnly = (row == 7 && !dhd.PH_device.DefrosterHX.Val);
            }

            if (oData == dhd.PH_device.OnsiteUtilizationPV)
            {
                if (dhd.PH_device.Selection_OnSiteUtilizationPV.Val == 1) ReadOnly = SC_ProgData.isPHIUS2018input(dhd.parentHVACsys.pVar);
                else ReadOnly = true;
            }
            else if (oData == dhd.PH_device.PerformanceFactorBasedInstallationLocation  || oData == dhd.PH_device.FixtureFactor) ReadOnly = true;//shower head 
        }

        private void editTable_Parameters2_onDataChanged(int indexData, object oData, int col)
        {
            // For kind 1, edits on data indexes 4 and 5 repaint the table so read-only states are
            // evaluated again.
            if (dhd.kind.Val == 1 && !coDB && (indexData == 4 || indexData == 5))
            {
                editTable_Parameters2.Invalidate();

            }

            DoDefault(RS_Forms.Num_BaseDialogDefault.calculation);

            // Changing either drain-water preselection resets the device defaults, so the table is
            // repainted to show them.
            if (oData == dhd.PH_device.preSelection_DraiWaterFlowFixtureEff || oData == dhd.PH_device.preSeletion_DrainWaterLocation)
            {
                dhd.PH_device.setDefaultVals();
                editTable_Parameters2.Invalidate();
            }
        }

        /// <summary>
        /// Column 1 shows the name, and the other column shows the BoolAux checkbox, stamped with
        /// hnrConnection before it is returned.
        /// </summary>
        private void editTableRoomsAssign_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData != null)
            {
                ConnectedObject cO = (ConnectedObject)oData;
                if (col == 1) o = cO.name;
                else
                {
                    cO.BoolAux.HintNr = hnrConnection;
                    o = cO.BoolAux;
                }
            }
        }

        /// <summary>
        /// Writes a checkbox change back: ticked links the room or collector to this device's
        /// IdentNr, unticked stores -1.
        /// </summary>
        private void editTableRoomsAssign_onDataChanged(int indexData, object oData, int col)
        {
            ConnectedObject cO = (ConnectedObject)oData;

            if (dhd.kind.Val == 1)
            {
                if (cO.BoolAux.Val) cO.dr.IdentNrVentDevice.Val = dhd.IdentNr.Val; //conRoom
                else cO.dr.IdentNrVentDevice.Val = -1;
            }
            else if (dhd.kind.Val == 8)
            {
                if (cO.BoolAux.Val) cO.dhd.PH_device.IdentNrStorageDevice.Val = dhd.IdentNr.Val; //ConSolColecktor
                else cO.dhd.PH_device.IdentNrStorageDevice.Val = -1;
            }
        }

        private void editTable_Parameters_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;

            if (dhd.parentHVACsys != null)
            {
                if (oData == dhd.PH_device.CondensingBoiler) //boiler
                {
                    // The condensing-boiler flag can only be edited when the parent Definition is
                    // 1; without a parent it stays editable.
                    ReadOnly = !(dhd.parentHVACsys.Definition.Val == 1);
                }
            }
        }

        private void setpanelZoneAssign()
        {
            // Zone assignment is offered only under WUFI, for storage, when the parent Definition
            // exceeds 100; the zone list is built before the combobox is bound to it.
            bool b = SC_ProgData.Scope_WUFIplus() && (dhd.kind.Val == 8) && (dhd.parentHVACsys.Definition.Val > 100);

            if (b)
            {
                panelZoneAssign.Left = editTable_Parameters.Left;
                panelZoneAssign.Top = editTable_Parameters.Top + editTable_Parameters.Height;
                SC_ProgData.setList_ZoneAttachement(dhd.parentHVACsys.pVar.Building);
                linkedComboBoxZoneAssign.setData(dhd.IdentNrZone);
            }

            panelZoneAssign.Visible = b;
        }

        /// <summary>
        /// For heat pumps, rows 1 to 4 give ambient temperature, heating demand, hot-water demand
        /// and rated COP per month, column c reading month index c - 2. Example: column 2 is index
        /// 0 and column 13 is index 11. Cells stay empty until cp is set, a calculation has
        /// succeeded and typeHP is known, and for type 5.
        /// </summary>
        private void TableOptionalExtHeatGain_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (dhd.kind.Val == 5) // heatPump
            {
                if (cp == null)  o = "";
                else
                {
                    if (SC_ProgData.OKcalc && typeHP != null)
                    {
                        if (typeHP.Val == 5) //combi unit
                        {
                            o = "";
                        }
                        else
                        {
                            if (row == 1)
                            {
                                // Temperatures and demands are converted to IP units when that
                                // unit system is active; the COP value is passed through
                                // unconverted.
                                if (col == 1) o = BranoRia.SC_D.tr("Ambient temperature") + " " + SC_D.sUnit(UNITid.degreeC, true);
                                else o = SC_D.ConvertToIPifNecessary(cp.AmbientTemperature_Input_degreeC[col - 2],UNITid.degreeC);
                            }
                            else if (row == 2)
                            {
                                if (col == 1) o = BranoRia.SC_D.tr("Specific heating demand") + " " + SC_D.sUnit(UNITid.KWhPerMeterSquaredAnnum, true);
                                else o = SC_D.ConvertToIPifNecessary(cp.get_SimpleHeatPump_HeatingDemand(dhd.IdentNr.Val)[col - 2], UNITid.KWhPerMeterSquaredAnnum);
                            }
                            else if (row == 3)
                            {
                                if (col == 1) o = BranoRia.SC_D.tr("Specific hot water demand") + " " + SC_D.sUnit(UNITid.KWhPerMeterSquaredAnnum, true);
                                else o = SC_D.ConvertToIPifNecessary(cp.get_SimpleHeatPump_HotWaterDemand(dhd.IdentNr.Val)[col - 2], UNITid.KWhPerMeterSquaredAnnum);
                            }
                            else if (row == 4)
                            {
                                if (col == 1) o = BranoRia.SC_D.tr("Monthly rated COP") + " " + SC_D.sUnit(UNITid.Expansion, true);
                                else o = cp.get_SimpleHeatPump_MonthlyRatedCOP(dhd.IdentNr.Val)[col - 2];
                            }
                        }
                    }
                    else o = "";
                }
            }
            else //optional external heat gain
            {
                // For other kinds, row 1 is the DHW gain and row 2 the heating gain, read as
                // OptionalExternalHeatGainCalc[row - 1, col - 2].
                if (col == 1) //titles
                {
                    if (row == 1) o = BranoRia.SC_D.tr("Solar gain DHW") + " " + SC_D.sUnit(UNITid.Power, true);
                    else o = BranoRia.SC_D.tr("Solar gain heating") + " " + SC_D.sUnit(UNITid.Power, true);
                }
                else o = dhd.PH_device.OptionalExternalHeatGainCalc[row - 1, col - 2];
            }

        }

        /// <summary>
        /// Adds a button to the value column of the heat-recovery row in the passive-house scope;
        /// the click is handled by editTable_Parameters_OnButtonClicked.
        /// </summary>
        private void editTable_Parameters_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            if (col == 2)
            {
                if (oData == dhd.HeatRecovery && SC_ProgData.Scope_PassiveHouse()) ButtonAction = true;
            }
        }

        private void editTable_Parameters_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            if (col == 2)
            {
                if (oData == dhd.HeatRecovery && SC_ProgData.Scope_PassiveHouse())
                {
                    // Opens the efficiency calculator modally; AfterEditedExtern runs once the
                    // edit is made.
                    Form_Edit_NameAndData frm = new Form_Edit_NameAndData(4, new Procedure_NoParams(AfterEditedExtern), new object[] { dhd.PH_device.HRV_ERV_EfficiencyCalculator });
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Recomputes HeatRecovery from the calculator data with the first phpp case, stores it
        /// with up to three decimals, refreshes the table and reports the change.
        /// </summary>
        private void AfterEditedExtern()
        {
            passive.c_passive p = dhd.parentHVACsys.pVar.PH_Variant.get_phpp_case(0);

            double d = dPH_HVACdevice.Calc_HRV_ERV(p, dhd.PH_device.HRV_ERV_EfficiencyCalculator);
            dhd.HeatRecovery.setValue_SI(d, "#0.###");
            editTable_Parameters.UpdateData();
            SC_ProgData.Data_Changed(this, dhd.HeatRecovery);
        }

        private void editTable_Parameters_onDataChanged(int indexData, object oData, int col)
        {
            // Re-evaluated after any edit in this table, so the climate box follows
            // UseOptionalClimate at once.
            groupBoxOptClimate.Visible = (dhd.UseOptionalClimate.Val && dhd.kind.Val == 1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The value is set before the climate's doDefault call, so that call already sees it.
            Form_Climate.tabIndex3.Val = 1;
            dhd.parentHVACsys.pVar.Climate.doDefault(Num_doDefault.climate_PEarth_noLongDialog);
        }

        /// <summary>
        /// Picks which result table a heat pump shows and keeps its type in typeHP for the cell
        /// callbacks. Type 2 shows none, type 5 shows editTable_ResHeatPump, and every other type
        /// shows TableOptional, each 7 pixels under editTable_Parameters2.
        /// </summary>
        private void SetHeatPumpResults()
        {
            if (dhd.kind.Val == 5 && SC_ProgData.Scope_PassiveHouse() && !coDB)
            {
                typeHP = dhd.PH_device.Int_NV_HeatPumpType();

                if (typeHP.Val == 2) //air handler: invisible
                {
                    TableOptional.Visible = false;
                    editTable_ResHeatPump.Visible = false;
                }
                else if (typeHP.Val == 5) //combo unit: other table
                {
                    TableOptional.Visible = false;
                    editTable_ResHeatPump.Top = editTable_Parameters2.Top + editTable_Parameters2.Height + 7;
                    editTable_ResHeatPump.Visible = true;
                }
                else
                {
                    TableOptional.Top = editTable_Parameters2.Top + editTable_Parameters2.Height + 7;
                    TableOptional.Visible = true;
                    editTable_ResHeatPump.Visible = false;
                }           
            }
        }


        /// <summary>
        /// Only the calculation and renewData requests act, and only in the passive-house scope
        /// outside database mode for heat pumps and PV.
        /// </summary>
        public override void DoDefault(RS_Forms.Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == RS_Forms.Num_BaseDialogDefault.calculation ||
                BaseDialogDefault == RS_Forms.Num_BaseDialogDefault.renewData)
            {
                if (SC_ProgData.Scope_PassiveHouse() && !coDB)
                {
                    if (dhd.kind.Val == 5 || dhd.kind.Val == 10) // heat pump or PV
                    {
                        // cp is taken once from the first building type's phpp_case and reused
                        // afterwards.
                        if (cp == null)
                        {
                            dBuildingPart_PH bh = (dBuildingPart_PH)dhd.parentHVACsys.pVar.PH_Variant.ListBuildingTypePH[0];
                            cp = bh.phpp_case; //base case 
                        }

                        if (dhd.kind.Val == 5)
                        {
                            // Heat-pump results are read by the cell callbacks, so repainting is
                            // enough to show new values.
                            TableOptional.Invalidate();
                            editTable_ResHeatPump.Invalidate();
                        }
                        else
                        {
                            if (SC_ProgData.OKcalc)
                            {
                                // Without a successful calculation the PV result is stored as not
                                // set with 0; the tables are then rebuilt so the new value
                                // appears.
                                dhd.PH_device.ResultOnsiteUtilizationPV.setData_SI(true, cp.Get_OnsiteUtilization(dhd.IdentNr.Val), "");
                            }
                            else dhd.PH_device.ResultOnsiteUtilizationPV.setData_SI(false, 0, "");
                            setTableParameters();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Shows three results for a combo heat pump (type 5): heating months per year and the two
        /// winter efficiency values, each read from cp; other types leave the cells untouched.
        /// </summary>
        private void editTable_ResHeatPump_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (dhd.kind.Val == 5) // heatPump
            {
                if (cp == null) o = "";
                else
                {
                    if (SC_ProgData.OKcalc && typeHP != null)
                    {
                        if (typeHP.Val == 5) // combi unit
                        {
                            if (row == 1)
                            {
                                if (col == 1) o = BranoRia.SC_D.tr("Heating months per year");
                                else o = cp.HeatingMonthsPerYear;
                            }
                            else if (row == 2)
                            {
                                if (col == 1) o = BranoRia.SC_D.tr("HPWH DHW EF winter");
                                else o = cp.HPWH_DHWEFwinter;
                            }
                            else if (row == 3)
                            {
                                if (col == 1) o = BranoRia.SC_D.tr("HPWH de rated EF winter");
                                else o = cp.HPWH_De_ratedEFwinter;
                            }
                        }
                    }
                    else o = "";
                }

            }
        }

        private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Database mode and PV re-run the whole type layout. Other kinds rebuild only when a
            // type list applies: tables first, then the change notice, the rooms-table position,
            // the heat-pump result tables and a recalculation.
            if (coDB || dhd.kind.Val == 10) setAccordingType(); //database, PV has not other devices
            else if (coTypeRelevant) //migth be not relevant for wufi
            {
                setTableParameters();

                SC_ProgData.Data_Changed(linkedComboBox1, linkedComboBox1.pData);

                setPosTableRooms();
                SetHeatPumpResults();

                DoDefault(RS_Forms.Num_BaseDialogDefault.calculation);
            }
        }
    }
}
