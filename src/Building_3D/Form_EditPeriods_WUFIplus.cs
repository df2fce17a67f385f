/*
 * Edits a list of periods, each with begin and end dates, weekday flags and an hourly day profile,
 * and plots the selected period's profile in a graph with a daily sum or average. The dialog runs
 * in one of two modes: the d_PeriodDB constructor edits a single database profile whose type picks
 * the hour table and standard unit, while the PeriodsNr constructor followed by setData binds the
 * period list of a zone, HVAC, solar protection, component, universal profile or bare list object.
 * Selecting a period calls setDayProfile, which binds either the single-value or the multi-column
 * hour table. Edits and column or unit changes call output_Component1.StartNew, and its callback
 * draws the diagram and fills the sum label. The fields kind, typeData, nrColLoads and coDB are
 * shared state that most handlers branch on, so setkind and setData must run before the tables are
 * used. In DIN 4108-2 scope every cell is read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;

namespace Building_3D;

/// <summary>
/// Dialog for a list of periods with weekdays and hourly day profiles; either edits a database
/// profile (first constructor) or a period list of a building object given through setData.
/// </summary>
public class Form_EditPeriods_WUFIplus : Form_BaseIntDialog
{
    /// <summary>
    /// 1 zone loads, 2 zone conditions, 3 HVAC device, 4 inter-zone ventilation, 5 solar
    /// protection, 6 component air flow or database, 7 HVAC system; universal profiles store their
    /// kind.
    /// </summary>
    private int typeData = 0;

    /// <summary>
    /// One-based value column shown in the graph; used as nrColLoads - 1 for zero-based lookups.
    /// </summary>
    private int nrColLoads = 1;

    /// <summary>
    /// Gap in pixels left below the graph panel.
    /// </summary>
    private int idy = 2;

    /// <summary>
    /// Design top of the PMV table, recorded by the PeriodsNr constructor;
    /// set_editTable_AdditionaData moves the graph up to this position when the PMV table is
    /// hidden.
    /// </summary>
    private int Top_editTable_AdditionaData;

    /// <summary>
    /// Design top of the graph panel, recorded by the same constructor; the graph returns here when
    /// the PMV table is shown above it.
    /// </summary>
    private int Top_panel1;

    /// <summary>
    /// Set only by the d_PeriodDB constructor. It switches labels, units and the diagram to
    /// database mode and skips the zone-only steps: the PMV table, the infiltration lookup and the
    /// zone unit handling in the calculator.
    /// </summary>
    private bool coDB = false;

    /// <summary>
    /// Standard unit of the database profile's selected column, recomputed from type, column and
    /// reference unit; the diagram uses it only when coDB is true.
    /// </summary>
    private UNITid unitDB = UNITid.undef_U;

    /// <summary>
    /// Index into dHVACdevice.Usage. setData reads it for an HVAC device, and setLabelsGraph and
    /// the unit handler read it later, so it has to be set first.
    /// </summary>
    private int indexUsageHVACdevice;

    /// <summary>
    /// Zone conditions bound by setData. The graph label, the unit change handler, the infiltration
    /// value passed to the diagram and EditorChangedData read it.
    /// </summary>
    private d_ZoneConditions? dZC = null;

    /// <summary>
    /// Inter-zone ventilation object from setData; its ventilation unit sets the graph label and is
    /// converted when the unit combo changes.
    /// </summary>
    private d_VentilationInterZone? dVIZ = null;

    /// <summary>
    /// Zone loads object from setData. The load unit combos, the calculator and the database import
    /// read it.
    /// </summary>
    private d_ZoneLoads? dZL = null;

    /// <summary>
    /// Period list bound to the periods table. Its kind names the graph and sets the help ID, and
    /// it is the object reported when Begin or End changes.
    /// </summary>
    private List_Period? ldp = null;

    /// <summary>
    /// Period selected in the periods table, or the profile's single period in database mode; the
    /// diagram, the database button and the import all work on it.
    /// </summary>
    private d_Period? dpAct = null;

    /// <summary>
    /// Component whose air flow periods are edited; its unit is used for the graph label when
    /// typeData is 6.
    /// </summary>
    private d_Component? dC = null;

    /// <summary>
    /// HVAC system whose hot water or cold water temperature periods are edited.
    /// </summary>
    private d_HVACsys? dhs = null;

    /// <summary>
    /// 24 turns the daily total into an average in the graph label, 1 keeps the sum.
    /// </summary>
    private double sumDivision = 1.0;

    /// <summary>
    /// While true, period and single-value hour edits are passed to SC_ProgData.Data_Changed;
    /// SetNoNotificationChanges clears it.
    /// </summary>
    private bool coNotifyChanges = true;

    /// <summary>
    /// Set only when setData binds zone conditions with kind 7; while false, the minimum-value
    /// panel stays hidden.
    /// </summary>
    private bool coMechVentilationZone = false;

    /// <summary>
    /// Read from the program scope at the start of setData, then cleared for HVAC usage index 3 and
    /// for solar protection. While true, every cell is read-only and the editing buttons and unit
    /// combos are off.
    /// </summary>
    private bool co_DIN4108_2 = false;

    /// <summary>
    /// Selects the period list and layout. Values above 100 mark universal profiles, and for zone
    /// conditions the values 1 to 7 select the list to edit.
    /// </summary>
    private PeriodsNr kind;

    /// <summary>
    /// HVAC device whose usage at indexUsageHVACdevice is edited.
    /// </summary>
    private d_HVACdevice? dHVACdevice;

    /// <summary>
    /// Set only in database mode. sUnitLok, setTableColumCaptions and the type and reference-unit
    /// handlers read it, so they belong to that mode.
    /// </summary>
    private d_PeriodDB periodDB;

    /// <summary>
    /// Solar protection whose period list and unit are edited; typeData 5 uses its unit for the
    /// label.
    /// </summary>
    private d_SolarProtection? dSP;

    /// <summary>
    /// Variant whose calculation start and end fill a new period and whose optional climate data
    /// setData loads; taken from the bound object or from the active variant.
    /// </summary>
    private d_Variant? pVar_;

    /// <summary>
    /// Zone of the bound loads or conditions. It is used for the DIN 4108-2 ventilation combos and
    /// as the source zone in getObjectsCopyFromTo.
    /// </summary>
    private d_Zone? dZ;

    /// <summary>
    /// Unit of the column shown in the graph, picked by setLabelsGraph. When it is null outside
    /// database mode, the diagram gets an undefined unit.
    /// </summary>
    private Int_N? nrUnit = null;

    /// <summary>
    /// Universal profile being edited, or null; passed to the name and diagram lookups so they can
    /// read its additional data.
    /// </summary>
    private d_PeriodsProfilesUniversal dpu = null;

    /// <summary>
    /// Unit combos for value columns 1 to 4 of the multi-column table. Only the PeriodsNr
    /// constructor fills it, so it is empty in database mode.
    /// </summary>
    private List<LinkedComboBox> listCBunits = new List<LinkedComboBox>();

    private IContainer? components = null;

    /// <summary>
    /// One row per period: number, begin, end and seven weekday flags.
    /// </summary>
    private EditTable editTable_Periods;

    /// <summary>
    /// Single-value hour table with an hour column and one value column.
    /// </summary>
    private EditTable editTable_DayProfile;

    /// <summary>
    /// Multi-column hour table used for zone loads, universal profiles and database type 13.
    /// </summary>
    private EditTable editTable_DayProfileEmis;

    private Button button_Calculator;

    /// <summary>
    /// Two-row PMV table for clothing and air velocity of the selected hour.
    /// </summary>
    private EditTable editTable_AdditionaData;

    private LinkedComboBox linkedComboBox_Unit;

    private LinkedComboBox linkedComboBox_UnitHeatConv;

    private LinkedComboBox linkedComboBox_UnitHeatRadiant;

    private LinkedComboBox linkedComboBox_UnitMoisture;

    private LinkedComboBox linkedComboBox_UnitCO2;

    /// <summary>
    /// Graph host. Its OnGeneratePredefinedOutput callback draws the diagram, and the handlers call
    /// StartNew after each change.
    /// </summary>
    private Output_Component output_Component1;

    private Label label1;

    private Label label2;

    private Panel panelGraph;

    private GroupBox groupBox_VentilationControl;

    private LinkedComboBox linkedComboBox_VentilationControl;

    private GroupBox groupBox_Infiltration;

    private Label label5;

    private LinkedTextBox linkedTextBox_Infiltration;

    private Label label6;

    private Panel panel2;

    private Label label11;

    private LinkedTextBox linkedTextBoxMinDiference;

    private Label labelMinTemp;

    private LinkedTextBox linkedTextBoxMinTemp;

    private GroupBox groupBox_DIN4108_2_Vent;

    private Label label4;

    private Label label3;

    private LinkedComboBox linkedComboBox_VentNight;

    private LinkedComboBox linkedComboBox_VentDay;

    private Panel panel_editTable_DayProfileEmis;

    private Panel panel_editTable_DayProfile;

    private Panel panel_TypeDB;

    private Label label7;

    private LinkedComboBox linkedComboBox_TypeDB;

    private Button buttonDB;

    private Button buttonDB1;

    private Label label8;

    private LinkedComboBox linkedComboBoxReferenceUnit;

    /// <summary>
    /// Database mode: binds one d_PeriodDB, hides the periods table and the zone-only boxes, and
    /// shows the panel for type and reference unit.
    /// </summary>
    public Form_EditPeriods_WUFIplus(d_PeriodDB periodDB)
    {
        Initialize();
        // The help ID is offset by the database type, e.g. type 13 gives 123.
        base.HelpID = 110 + periodDB.type.Val;
        // coDB must be set before the type handler runs below, because setkind and setLabelsGraph
        // branch on it.
        coDB = true;
        base.setData(periodDB);
        // Database units follow from type and reference unit, so no unit combo is shown, and the
        // PMV table is not used in this mode.
        SC_D.makeVisibleUnVisible(false, (Control)linkedComboBox_Unit, (Control)linkedComboBox_UnitHeatConv, (Control)linkedComboBox_UnitHeatRadiant, (Control)linkedComboBox_UnitMoisture, (Control)linkedComboBox_UnitCO2, (Control)panel_editTable_DayProfile, (Control)panel_editTable_DayProfileEmis, (Control)editTable_AdditionaData);
        // The form is trimmed to the right edge of the multi-column panel, and the graph is
        // stretched to that width.
        base.Width = panel_editTable_DayProfileEmis.Left + panel_editTable_DayProfileEmis.Width;
        ((Control)panelGraph).Width = ((Control)this).Width - ((Control)panelGraph).Left;
        // The active variant is used because a database profile has no owning variant.
        pVar_ = SC_ProgData.VariantAct;
        // Stored before the type handler call below, which reads periodDB.
        this.periodDB = periodDB;
        ((Control)editTable_Periods).Visible = false;
        groupBox_VentilationControl.Visible = false;
        groupBox_Infiltration.Visible = false;
        groupBox_DIN4108_2_Vent.Visible = false;
        // The type panel is shown only in this mode; the other constructor hides it.
        panel_TypeDB.Visible = true;
        ((Control)panel_editTable_DayProfile).Top = panel_TypeDB.Top + panel_TypeDB.Height;
        ((Control)panel_editTable_DayProfileEmis).Top = panel_TypeDB.Top + panel_TypeDB.Height;
        // The graph moves up to sit right below the day-profile panel and gains the freed height,
        // e.g. panel bottom 290 and graph top 506 give a delta of 216, so the graph grows by 214
        // after the idy gap.
        int graphTop = ((Control)panel_editTable_DayProfile).Top + panel_editTable_DayProfile.Height;
        // Difference between the designed graph top and the new top just below the day-profile
        // panel.
        int heightDelta = ((Control)panelGraph).Top - graphTop;
        ((Control)panelGraph).Top = graphTop;
        ((Control)panelGraph).Height += heightDelta - idy;
        // Both combos are bound before the handler call, so the reference unit is already set when
        // the standard unit is computed.
        linkedComboBoxReferenceUnit.setData(periodDB.ReferenceUnit);
        // Binding the type combo lets the user switch the profile type later through
        // linkedComboBox_TypeDB_SelectedIndexChanged.
        linkedComboBox_TypeDB.setData(this.periodDB.type);
        // Called directly to bind the hour table and set the unit for the initial type; the
        // handler does not use its arguments.
        linkedComboBox_TypeDB_SelectedIndexChanged(null, null);
        // In database mode, hour edits are not reported to SC_ProgData.
        editTable_DayProfile.Notify_Changes = false;
        // The same applies to the multi-column hour table used by type 13.
        editTable_DayProfileEmis.Notify_Changes = false;
        // setLabelsGraph returns before it tests typeData when coDB is set, so the value 6 only
        // matters in handlers that check typeData without checking coDB.
        typeData = 6;
    }

    /// <summary>
    /// Records the design tops of the PMV table and graph so set_editTable_AdditionaData can switch
    /// between the two layouts.
    /// </summary>
    public Form_EditPeriods_WUFIplus(PeriodsNr kind)
    {
        // Shared setup: controls, translation and default column titles.
        Initialize();
        // Help ID from the kind, e.g. kind 3 gives 113; setkind sets the same value again.
        base.HelpID = 110 + (int)kind;
        // The database type panel is used only by the other constructor.
        panel_TypeDB.Visible = false;
        // These two tops are read later by set_editTable_AdditionaData to move the graph between
        // its two positions.
        Top_editTable_AdditionaData = ((Control)editTable_AdditionaData).Top;
        Top_panel1 = ((Control)panelGraph).Top;
        // Order matches value columns 1 to 4 of the multi-column table, so index i serves column i
        // + 1.
        listCBunits.Add(linkedComboBox_UnitHeatConv);
        listCBunits.Add(linkedComboBox_UnitHeatRadiant);
        listCBunits.Add(linkedComboBox_UnitMoisture);
        listCBunits.Add(linkedComboBox_UnitCO2);
        // Lays out the panels for this kind before setData binds any data.
        setkind(kind);
    }

    /// <summary>
    /// Places each unit combo against its value column: the single combo at column 1 of the
    /// single-value table, and the four load combos at columns 1 to 4 of the multi-column table.
    /// setData calls it last, after titles and widths are final.
    /// </summary>
    public void locateCBoxUnis()
    {
        editTable_DayProfile.locateControl((Control)(object)linkedComboBox_Unit, 1, -1, 2);
        editTable_DayProfileEmis.locateControl((Control)(object)linkedComboBox_UnitHeatConv, 1, -1, 2);
        editTable_DayProfileEmis.locateControl((Control)(object)linkedComboBox_UnitHeatRadiant, 2, -1, 2);
        editTable_DayProfileEmis.locateControl((Control)(object)linkedComboBox_UnitMoisture, 3, -1, 2);
        editTable_DayProfileEmis.locateControl((Control)(object)linkedComboBox_UnitCO2, 4, -1, 2);
    }

    /// <summary>
    /// Chooses the layout for a kind. Zone loads and universal profiles use the multi-column panel;
    /// every other kind uses the single-value panel. The graph is moved only where the PMV table is
    /// not used.
    /// </summary>
    private void setkind(PeriodsNr kind)
    {
        // The stored kind is read later by setDayProfile, the cell callbacks, the diagram and the
        // copy logic.
        this.kind = kind;
        base.HelpID = 110 + (int)kind;
        // Zone loads need the PMV table as well, so the PMV table is shown here first and then
        // hidden again for universal profiles.
        if (kind == PeriodsNr.Zone_Loads || (int)kind > 100)
        {
            ((Control)panel_editTable_DayProfile).Visible = false;
            ((Control)editTable_AdditionaData).Visible = true;
            // Kinds above 100 are universal profiles: they use the multi-column table but have no
            // PMV data, so the graph takes the place of that table.
            if ((int)kind > 100)
            {
                ((Control)editTable_AdditionaData).Visible = false;
                ((Control)panelGraph).Top = ((Control)editTable_AdditionaData).Top;
                ((Control)panelGraph).Height = ((Control)this).Height - ((Control)panelGraph).Top - idy;
            }
            else
            {
                ((Control)panel_editTable_DayProfileEmis).Visible = true;
            }
        }
        else
        {
            ((Control)panel_editTable_DayProfileEmis).Visible = false;
            // In database mode the constructor has already placed the graph below the type panel,
            // so it is not moved here.
            if (!coDB)
            {
                ((Control)editTable_AdditionaData).Visible = false;
                ((Control)panelGraph).Top = ((Control)editTable_AdditionaData).Top;
                ((Control)panelGraph).Height = ((Control)this).Height - ((Control)panelGraph).Top - idy;
            }
            ((Control)panel_editTable_DayProfile).Visible = true;
        }
    }

    /// <summary>
    /// Shared by both constructors: it builds the controls, translates them, aligns the two
    /// day-profile panels and sets the default column titles.
    /// </summary>
    private void Initialize()
    {
        // The controls must exist before Translate and the title settings below can use them.
        InitializeComponent();
        Translate();
        ((Control)panel_editTable_DayProfileEmis).Left = ((Control)panel_editTable_DayProfile).Left;
        // These default titles are replaced per object or type by setTableColumCaptions and, for
        // universal profiles, by setData.
        editTable_DayProfile.Column_Titles = SC_D.ssGener(new object[8] { "#", "Hour", "#", "Value", false, "~[]", "#", " " });
        editTable_DayProfileEmis.Column_Titles = SC_D.ssGener(new object[]
        {
            "#", "Hour", "#", "Heat conv.", false, "~-", "#", "Heat radiant", false, "~-",
            "#", "Moisture", false, "~-", "#", "CO2", false, "~-", "#", "Human~activity", false,
            "~[met]", "#", " ", "#", " "
        });
    }

    /// <summary>
    /// kind is the zero-based value column; the unit depends on the database type and reference
    /// unit.
    /// </summary>
    private string sUnitLok(int kind)
    {
        // Reads periodDB, so it is meaningful only in database mode; the result is formatted as a
        // unit string for a column title or label.
        UNITid standardUnit = d_Period.getStandardUnit((PeriodsNr)periodDB.type.Val, kind, periodDB.ReferenceUnit.Val);
        return SC_D.sUnit(standardUnit, true);
    }

    /// <summary>
    /// Rebuilds the titles of the visible hour table so that each value column shows the standard
    /// unit of the current database type and reference unit.
    /// </summary>
    private void setTableColumCaptions()
    {
        // Type 13 uses the multi-column table, so all five value titles get their units.
        if (periodDB.type.Val == 13)
        {
            // Five value titles follow the hour column, each with the unit for its zero-based
            // column, e.g. Moisture uses sUnitLok(2).
            editTable_DayProfileEmis.Column_Titles = SC_D.ssGener(new object[]
            {
                "#", "Hour", "#", "Heat conv.", false, "~" + sUnitLok(0), "#", "Heat radiant", false, "~" + sUnitLok(1),
                "#", "Moisture", false, "~" + sUnitLok(2), "#", "CO2", false, "~" + sUnitLok(3), "#", "Human~activity", false,
                "~" + sUnitLok(4), "#", " ", "#", " "
            });
            ((Control)editTable_DayProfileEmis).Invalidate();
        }
        else
        {
            // Single-value types have one value column, whose unit is that of column 0.
            editTable_DayProfile.Column_Titles = SC_D.ssGener(new object[8] { "#", "Hour", "#", "Value", false, "~" + sUnitLok(0), "#", " " });
            ((Control)editTable_DayProfile).Invalidate();
        }
    }

    /// <summary>
    /// Must be called before setData receives an HVAC device, because setData indexes Usage with
    /// this value.
    /// </summary>
    public void set_indexUsageHVACdevice(int indexUsageHVACdevice)
    {
        this.indexUsageHVACdevice = indexUsageHVACdevice;
    }

    /// <summary>
    /// HelpID, dpu and the group boxes are reset first, so reusing the dialog for another object
    /// leaves nothing from the previous one visible.
    /// </summary>
    public override void setData(object? o)
    {
        // Reset to the base help ID; later branches set the final value from dpu.kind or ldp.kind.
        base.HelpID = 110;
        // Cleared so that a universal profile bound earlier does not reach the name and diagram
        // lookups for another object.
        dpu = null;
        base.setData(o);
        groupBox_VentilationControl.Visible = false;
        groupBox_Infiltration.Visible = false;
        coMechVentilationZone = false;
        // The scope is read again on each call, so a false set by an earlier HVAC or solar
        // protection binding does not persist.
        co_DIN4108_2 = SC_ProgData.Scope_DIN4108_2();
        groupBox_DIN4108_2_Vent.Visible = false;
        // Visibility and title suffix for the current unit combo; both are reset for each column
        // in the loop.
        bool unitVisible = false;
        string unitSuffix = "";
        // Universal profile: columns, titles and unit combos come from its list of additional
        // data.
        if (o is d_PeriodsProfilesUniversal profilesUniversal)
        {
            dpu = profilesUniversal;
            pVar_ = SC_ProgData.VariantAct;
            // The universal profile's own list becomes the period list of the periods table.
            ldp = dpu.listPeriod;
            // typeData takes the universal kind, e.g. 999, which setLabelsGraph uses to read the
            // unit from dpu.listUnit.
            typeData = (int)dpu.kind;
            base.HelpID = 110 + (int)dpu.kind;
            // One hour column plus one column per data item, e.g. three items give four columns.
            editTable_DayProfileEmis.Count_Columns = dpu.listAdditionalData.Count + 1;
            // The loop covers the four unit combos. Columns past the number of data items get a
            // hidden combo and an empty title.
            for (int i = 0; i < listCBunits.Count; i++)
            {
                // Items beyond the fourth have no unit combo, because listCBunits has only four
                // entries.
                if (i < dpu.listAdditionalData.Count)
                {
                    unitVisible = true;
                    unitSuffix = "~ ";
                    // A unit id of 0 means the value has no unit: its combo stays hidden and the
                    // title gets no unit suffix.
                    if (dpu.listUnit[i].Val == 0)
                    {
                        unitVisible = false;
                        unitSuffix = "";
                    }
                    ((Control)listCBunits[i]).Visible = unitVisible;
                    if (unitVisible)
                    {
                        // Only combos that show a unit are bound to their unit value.
                        listCBunits[i].setData(dpu.listUnit[i]);
                    }
                    // The title is the named data's name plus "~ " when a unit exists, so the
                    // combo sits in the heading's second line.
                    editTable_DayProfileEmis.setColumnTitle(i + 1, SC_D.Name_(dpu.listAdditionalData[i].Index_NamedData) + unitSuffix, false);
                    // Base width 90 scaled per item, e.g. a coefficient of 1.5 gives 135.
                    editTable_DayProfileEmis.setColumnWidth(i + 1, (int)(90.0 * dpu.listAdditionalData[i].CoefWidthColumn), false);
                }
                else
                {
                    ((Control)listCBunits[i]).Visible = false;
                    // An unused column gets an empty title; this call passes no third argument.
                    editTable_DayProfileEmis.setColumnTitle(i + 1, "");
                }
            }
            // The title of column 6 is always blanked for universal profiles.
            editTable_DayProfileEmis.setColumnTitle(6, "");
            // The calculator and database selection are not offered for universal profiles.
            button_Calculator.Visible = false;
            buttonDB.Visible = false;
        }
        else if (o is d_ZoneLoads zoneLoads)
        {
            // Zone loads are edited in the multi-column table, and each load has its own unit
            // combo.
            dZL = zoneLoads;
            ldp = dZL.Loads;
            dZ = dZL.dZ;
            pDataComment = dZ;
            pVar_ = dZL.dZ.pVar;
            // typeData 1 makes setLabelsGraph pick the load unit that matches nrColLoads.
            typeData = 1;
            // These four combos share one change handler, which converts the loads to the new
            // units.
            linkedComboBox_UnitHeatConv.setData(dZL.Unit_HeatConvectivLoad);
            linkedComboBox_UnitHeatRadiant.setData(dZL.Unit_HeatRadiantLoad);
            linkedComboBox_UnitMoisture.setData(dZL.Unit_MoistureLoad);
            linkedComboBox_UnitCO2.setData(dZL.Unit_CO2Load);
        }
        else if (o is d_ZoneConditions zoneConditions)
        {
            // Zone conditions keep one period list per condition, and kind selects which one is
            // edited.
            dZC = zoneConditions;
            dZ = dZC.dZ;
            pDataComment = dZ;
            pVar_ = dZC.dZ.pVar;
            typeData = 2;
            // For zone conditions the kind value (1 to 7) is also the column number; nrColLoads -
            // 1 is passed on as the zero-based index for the graph name and diagram.
            nrColLoads = (int)kind;
            // Kind picks one of seven condition lists; any other kind leaves ldp and the unit
            // combo unchanged.
            switch ((int)kind)
            {
                case 1:
                    ldp = dZC.MinTemperature;
                    linkedComboBox_Unit.setData(dZC.Unit_MinTemperature);
                    break;
                case 2:
                    ldp = dZC.MaxTemperature;
                    linkedComboBox_Unit.setData(dZC.Unit_MaxTemperature);
                    break;
                case 3:
                    ldp = dZC.MinRelHumidity;
                    linkedComboBox_Unit.setData(dZC.Unit_MinRelHumidity);
                    break;
                case 4:
                    ldp = dZC.MaxRelHumidity;
                    linkedComboBox_Unit.setData(dZC.Unit_MaxRelHumidity);
                    break;
                case 5:
                    ldp = dZC.MaxCO2Concentration;
                    linkedComboBox_Unit.setData(dZC.Unit_MaxCO2Concentration);
                    break;
                case 6:
                    ldp = dZC.Ventilation;
                    linkedComboBox_Unit.setData(dZC.Unit_Ventilation);
                    // Infiltration is bound even when its box is hidden, so its value reaches the
                    // diagram for ventilation.
                    linkedTextBox_Infiltration.setData(dZC.Infiltration);
                    // Under DIN 4108-2 the infiltration box is replaced by the day/night
                    // ventilation box, placed at its top and to the right of the day-profile rows.
                    groupBox_Infiltration.Visible = !co_DIN4108_2;
                    if (co_DIN4108_2)
                    {
                        ((Control)groupBox_DIN4108_2_Vent).Top = ((Control)groupBox_Infiltration).Top;
                        ((Control)groupBox_DIN4108_2_Vent).Left = ((Control)editTable_DayProfile).Left + editTable_DayProfile.RightRows + 22;
                        linkedComboBox_VentDay.setData(dZ.DIN4108_2_Zone.DayVentilation);
                        linkedComboBox_VentNight.setData(dZ.DIN4108_2_Zone.NightVentilation);
                        groupBox_DIN4108_2_Vent.Visible = true;
                    }
                    break;
                case 7:
                    // Mechanical ventilation shows the control box in the place of the
                    // infiltration box.
                    ldp = dZC.VentilationMechanical;
                    linkedComboBox_Unit.setData(dZC.Unit_VentilationMechanical);
                    ((Control)groupBox_VentilationControl).Top = ((Control)groupBox_Infiltration).Top;
                    ((Control)groupBox_VentilationControl).Left = ((Control)groupBox_Infiltration).Left;
                    // In DIN 4108-2 scope, the combo is bound once to the zone's night mechanical
                    // ventilation instead of to the control of each period.
                    if (co_DIN4108_2)
                    {
                        linkedComboBox_VentilationControl.setData(dZ.DIN4108_2_Zone.NightMechanicalVentilation);
                        groupBox_VentilationControl.Text = SC_D.tr("Night ventilation");
                        ((Control)groupBox_VentilationControl).Left = ((Control)editTable_DayProfile).Left + editTable_DayProfile.RightRows + 8;
                    }
                    groupBox_VentilationControl.Visible = true;
                    // This flag enables the minimum-value panel in
                    // setMinValueDifferenceMechanicalVentilation.
                    coMechVentilationZone = true;
                    break;
            }
        }
        else if (o is d_VentilationInterZone ventilationInterZone)
        {
            // Inter-zone ventilation has one period list and one unit.
            typeData = 4;
            dVIZ = ventilationInterZone;
            pVar_ = dVIZ.dZ.pVar;
            ldp = dVIZ.Ventilation;
            linkedComboBox_Unit.setData(dVIZ.Unit_Ventilation);
        }
        else if (o is d_HVACsys hvacSys)
        {
            // An HVAC system holds both hot water and cold water temperature lists, and kind
            // chooses between them.
            dhs = hvacSys;
            typeData = 7;
            pVar_ = dhs.pVar;
            // Any kind other than water uptake shows the cold water temperature list.
            if (kind == PeriodsNr.HVACsys_WaterUptake)
            {
                ldp = dhs.ListPeriodDHW;
                linkedComboBox_Unit.setData(dhs.UnitDHW);
            }
            else
            {
                ldp = dhs.ListPeriodColdWaterTemperature;
                linkedComboBox_Unit.setData(dhs.UniColdWaterTemperature);
            }
        }
        else if (o is d_HVACdevice hvacDevice)
        {
            // An HVAC device has several usages, each with its own period list and unit.
            dHVACdevice = hvacDevice;
            typeData = 3;
            pVar_ = dHVACdevice.parentHVACsys.pVar;
            // indexUsageHVACdevice must be set through set_indexUsageHVACdevice before setData,
            // since it selects the usage to edit.
            ldp = dHVACdevice.Usage[indexUsageHVACdevice].ListPeriod;
            linkedComboBox_Unit.setData(dHVACdevice.Usage[indexUsageHVACdevice].Unit);
            // Usage index 3 stays editable even in DIN 4108-2 scope.
            if (indexUsageHVACdevice == 3)
            {
                // Cleared after the scope was read above, so the tables for this usage stay
                // editable.
                co_DIN4108_2 = false;
            }
        }
        else if (o is d_SolarProtection solarProtection)
        {
            // Solar protection has no variant link here, so the active variant is used.
            dSP = solarProtection;
            pVar_ = SC_ProgData.VariantAct;
            ldp = dSP.ListPeriod;
            linkedComboBox_Unit.setData(dSP.Unit_Period);
            typeData = 5;
            // Solar protection is never locked by the DIN 4108-2 scope.
            co_DIN4108_2 = false;
        }
        else if (o is List_Period)
        {
            // A bare period list only binds the list; no unit combo is set and typeData is not
            // changed.
            pVar_ = SC_ProgData.VariantAct;
            ldp = (List_Period)o;
        }
        // This is tested on its own, not as part of the chain above, so for a d_Component it
        // overrides whatever ldp, unit and typeData a matching branch above may have set.
        if (o is d_Component)
        {
            // A component binds its air flow periods and the additional-control combo.
            dC = (d_Component)o;
            pVar_ = dC.pVar;
            ldp = dC.AirFlow.ListPeriod;
            linkedComboBox_Unit.setData(dC.AirFlow.Unit_Period);
            typeData = 6;
            // The ventilation control combo is reused for the component's additional control, with
            // a new caption.
            linkedComboBox_VentilationControl.setData(dC.AirFlow.AdditionalControl);
            groupBox_VentilationControl.Text = SC_D.tr("Additional control");
            ((Control)panel2).Visible = false;
            ((Control)groupBox_VentilationControl).Height = ((Control)panel2).Top;
            ((Control)groupBox_VentilationControl).Top = ((Control)groupBox_Infiltration).Top;
            ((Control)groupBox_VentilationControl).Left = ((Control)groupBox_Infiltration).Left;
            groupBox_VentilationControl.Visible = true;
        }
        // ldp stays null when o matched none of the types; setLabelsGraph then clears the label.
        editTable_Periods.setData_cBasicArrayList(ldp);
        // The label reads the typeData and units set above, so it must follow the branches.
        setLabelsGraph();
        // Shows or hides the minimum-value panel for the flags just set; before a period is
        // selected it stays hidden.
        setMinValueDifferenceMechanicalVentilation();
        // In DIN 4108-2 scope the data is view-only: editing buttons are hidden and unit combos
        // disabled, in addition to the read-only cell callbacks.
        if (co_DIN4108_2)
        {
            // Hiding the tool strips removes new, copy, insert and delete for all three tables.
            editTable_Periods.Tool_Strip = false;
            editTable_DayProfile.Tool_Strip = false;
            editTable_DayProfileEmis.Tool_Strip = false;
            ((Control)button_Calculator).Visible = false;
            ((Control)buttonDB1).Visible = false;
            ((Control)buttonDB).Visible = false;
            ((Control)linkedComboBox_Unit).Enabled = false;
            ((Control)linkedComboBox_UnitCO2).Enabled = false;
            ((Control)linkedComboBox_UnitHeatConv).Enabled = false;
            ((Control)linkedComboBox_UnitHeatRadiant).Enabled = false;
            ((Control)linkedComboBox_UnitMoisture).Enabled = false;
        }
        // Universal profiles keep the help ID set from dpu.kind and do not load optional climate
        // data.
        if (!(o is d_PeriodsProfilesUniversal))
        {
            // pVar_ comes from the branch that matched o.
            SC_ProgData.setList_OptionalClimateData(pVar_, true);
            if (ldp != null)
            {
                // The help ID follows the kind of the period list, e.g. kind 6 gives 116.
                base.HelpID = 110 + (int)ldp.kind;
            }
        }
        // Unit combos are placed last, after the column titles and widths of both tables are
        // final.
        locateCBoxUnis();
    }

    /// <summary>
    /// Maps the period table's columns to period fields. Column 1 shows the row number, so no
    /// object is returned for it.
    /// </summary>
    private void editTable_Periods_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
        // Every row object of this table is a d_Period.
        d_Period period = (d_Period)oData;
        if (col == 2)
        {
            o = period.Begin;
        }
        else if (col == 3)
        {
            o = period.End;
        }
        else if (col > 3)
        {
            // Columns from 4 on are the weekdays in title order, e.g. column 4 is Monday
            // (DayWeek[0]) and column 10 is Sunday (DayWeek[6]).
            o = period.DayWeek[col - 4];
        }
    }

    /// <summary>
    /// Decides per cell whether the period table can be edited.
    /// </summary>
    private void editTable_Periods_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    {
        if (co_DIN4108_2)
        {
            ReadOnly = true;
        }
        else
        {
            // The first period row cannot be edited; further periods added below it can. In DIN
            // 4108-2 scope all rows are locked.
            ReadOnly = indexData == 0;
        }
    }

    /// <summary>
    /// Kinds above 100 and zone loads use the multi-column table; zone loads also update the PMV
    /// table for the selected hour.
    /// </summary>
    private void setDayProfile(object o)
    {
        // Every row of the periods table is a d_Period, whose ListHourData holds one row per hour
        // entry.
        d_Period period = (d_Period)o;
        // Universal profiles need no PMV table, so they only bind the multi-column table.
        if ((int)kind > 100)
        {
            editTable_DayProfileEmis.setData_cBasicArrayList(period.ListHourData);
            return;
        }
        if (kind == PeriodsNr.Zone_Loads)
        {
            editTable_DayProfileEmis.setData_cBasicArrayList(period.ListHourData);
            // ActObject is the selected hour row after binding; it decides whether the PMV table
            // is shown.
            set_editTable_AdditionaData(editTable_DayProfileEmis.ActObject());
            return;
        }
        // All other kinds show their hours in the single-value table.
        editTable_DayProfile.setData_cBasicArrayList(period.ListHourData);
    }

    /// <summary>
    /// InitializeComponent attaches this handler to both hour tables, so both follow the same
    /// rules.
    /// </summary>
    private void editTable_DayProfile_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    {
        if (co_DIN4108_2)
        {
            ReadOnly = true;
        }
        else
        {
            // The first row's hour cell is locked, matching the forced hour 0 in the cell
            // callbacks; in DIN 4108-2 scope every cell is locked.
            ReadOnly = indexData == 0 && col == 1;
        }
    }

    /// <summary>
    /// Runs when a row of the periods table is selected. It rebinds the hour table, redraws the
    /// graph and, for mechanical ventilation, rebinds the control combo.
    /// </summary>
    private void editTable_Periods_OnChangeObjectSelected(object oData)
    {
        // dpAct is stored first, because the diagram callback, the database button and the
        // minimum-value panel read it.
        dpAct = (d_Period)oData;
        setDayProfile(oData);
        // The graph is redrawn for the newly selected period.
        output_Component1.StartNew();
        if (!co_DIN4108_2 && kind == PeriodsNr.Zone_VentilationMechanical)
        {
            // For mechanical ventilation the period's AddData must be a d_PeriodicDataVentZone;
            // its control mode is bound per period.
            d_PeriodicDataVentZone ventData = (d_PeriodicDataVentZone)(object)dpAct.AddData;
            linkedComboBox_VentilationControl.setData(ventData.MechanicalVentilationControl);
            // Called again so that the minimum-value panel follows the control mode of the new
            // period.
            setMinValueDifferenceMechanicalVentilation();
        }
    }

    /// <summary>
    /// Supplies cell objects for the single-value hour table: the hour for column 1 and the value
    /// object for every other column.
    /// </summary>
    private void editTable_DayProfile_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
        if (oData != null)
        {
            // Every row object is a d_HourData; a null row returns no object.
            d_HourData hourData = (d_HourData)oData;
            // A display callback writes data here: the first hour row is always reset to hour 0,
            // so every day profile starts at midnight whatever was stored.
            if (indexData == 0 && hourData.Hour.Val != 0.0)
            {
                hourData.Hour.setValue_SI(0.0);
            }
            if (col == 1)
            {
                o = hourData.Hour;
            }
            else
            {
                o = hourData.HourData;
            }
        }
    }

    /// <summary>
    /// Draws the selected period's day profile and sets the sum or average label. With no selected
    /// period, or no height left, no diagram is drawn and the label is cleared.
    /// </summary>
    private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
    {
        // These defaults hold when no diagram is drawn: no sum, no infiltration.
        bool diagramCreated = false;
        double coSum = 0.0;
        double infiltration = 0.0;
        if (dpAct != null)
        {
            // The unit comes from unitDB in database mode, from nrUnit when setLabelsGraph found
            // one, and otherwise stays undefined.
            UNITid nRunit = UNITid.undef_U;
            if (coDB)
            {
                nRunit = unitDB;
            }
            else if (nrUnit != null)
            {
                nRunit = (UNITid)nrUnit.Val;
            }
            // 1.4 cm of the visible height is held back, and nothing is drawn unless some height
            // remains.
            double heightCm = output_Component1.getHeightVisibleCm() - 1.4;
            if (heightCm > 0.0)
            {
                // Infiltration is passed to the diagram only for zone ventilation outside database
                // mode, as dZC is not set otherwise.
                if (kind == PeriodsNr.Zone_Ventilation && !coDB)
                {
                    infiltration = dZC.dVal_Infiltration();
                }
                // The diagram receives the zero-based column nrColLoads - 1, the unit, the
                // infiltration, the universal profile and a flag that is true outside database
                // mode, and returns the day total in coSum.
                diagramCreated = dpAct.CreateOutputDiagram_WUFIplus(2.0, 0.5, 0.0, 15, heightCm, kind, false, nrColLoads - 1, out coSum, nRunit, infiltration, !coDB, dpu);
            }
        }
        string sumLabel;
        // sumDivision is 24 or 1: with 24 the label shows a daily average, e.g. a daily total of
        // 48 gives 2; with 1 it shows the daily sum.
        if (sumDivision > 10.0)
        {
            sumLabel = SC_D.tr("Daily average");
        }
        else
        {
            sumLabel = SC_D.tr("Daily sum");
        }
        // The label shows the total divided by sumDivision with at most two decimals, e.g. 37.5
        // over 24 gives 1.56.
        if (diagramCreated)
        {
            ((Control)label2).Text = sumLabel + ": " + (coSum / sumDivision).ToString("#0.##");
        }
        else
        {
            ((Control)label2).Text = "";
        }
    }

    /// <summary>
    /// Redraws after each edit in the single-value hour table. EditorChangedData also calls it,
    /// passing dZC as the changed object.
    /// </summary>
    private void editTable_DayProfile_onDataChanged(int indexData, object oData, int col)
    {
        output_Component1.StartNew();
        if (coNotifyChanges)
        {
            // The changed hour row, or the object passed in, is reported to SC_ProgData.
            SC_ProgData.Data_Changed(this, oData);
        }
    }

    /// <summary>
    /// Supplies cell objects for the multi-column hour table: the hour for column 1, then the
    /// values of the universal or load row.
    /// </summary>
    private void editTable_DayProfileEmis_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
        if (oData != null)
        {
            d_HourData hourData = (d_HourData)oData;
            if (col == 1)
            {
                // Same rule as the single-value table: the first row's hour is forced to 0 before
                // it is shown.
                if (indexData == 0 && hourData.Hour.Val != 0.0)
                {
                    hourData.Hour.setValue_SI(0.0);
                }
                o = hourData.Hour;
                return;
            }
            // Universal hour data: column 2 is the first value in listData.
            if ((int)kind > 100)
            {
                // For universal profiles, the row's HourData must be a d_HourDataUniversal.
                d_HourDataUniversal hourDataUniversal = (d_HourDataUniversal)hourData.HourData;
                // For example, column 3 reads listData[1], the second data item.
                o = hourDataUniversal.listData[col - 2];
                return;
            }
            // Loads columns 2 to 6: convective heat, radiant heat, moisture, CO2 and human
            // activity, in the order of the column titles.
            d_Load_HeatMoistureCO2 load = (d_Load_HeatMoistureCO2)hourData.HourData;
            if (col == 2)
            {
                o = load.sumListHeatConvective;
                return;
            }
            if (col == 3)
            {
                o = load.sumListHeatRadiant;
                return;
            }
            if (col == 4)
            {
                o = load.sumListMoisture;
                return;
            }
            if (col == 5)
            {
                o = load.sumListCO2;
                return;
            }
            if (col == 6)
            {
                o = load.sumListHumanActivity;
            }
        }
    }

    /// <summary>
    /// The PMV table (clothing, air velocity) is shown only in zone-loads mode and only for an hour
    /// row with human activity above 1E-10; the graph moves down or up to make room.
    /// </summary>
    private void set_editTable_AdditionaData(object oData)
    {
        // Database mode and the other kinds keep their layout untouched.
        if (coDB || kind != PeriodsNr.Zone_Loads)
        {
            return;
        }
        // Starts hidden and becomes visible only for a load row with human activity.
        bool visible = false;
        if (oData != null)
        {
            d_HourData hourData = (d_HourData)oData;
            // The row's HourData is cast to a load, so this path assumes zone loads, which the
            // guard above ensures.
            d_Load_HeatMoistureCO2 load = (d_Load_HeatMoistureCO2)hourData.HourData;
            // A tiny threshold treats zero or rounding noise as no activity, e.g. 0.8 met shows
            // the table and 0 hides it.
            if (load.sumListHumanActivity.Val > 1E-10)
            {
                // Clothing and air velocity of the selected hour are bound as the table's two
                // rows.
                editTable_AdditionaData.setData_ArraycBasic_AddFirstColumn(new object[2] { load.Clothing, load.AirVelocity }, 1);
                visible = true;
            }
            else
            {
                visible = false;
            }
        }
        else
        {
            visible = false;
        }
        // Top_panel1 and Top_editTable_AdditionaData are the positions recorded in the
        // constructor; the graph always fills to the form's bottom less idy.
        if (visible)
        {
            ((Control)panelGraph).Top = Top_panel1;
            ((Control)panelGraph).Height = ((Control)this).Height - ((Control)panelGraph).Top - idy;
            // StartNew redraws the graph at its new size.
            output_Component1.StartNew();
        }
        else
        {
            ((Control)panelGraph).Top = Top_editTable_AdditionaData;
            ((Control)panelGraph).Height = ((Control)this).Height - ((Control)panelGraph).Top - idy;
            output_Component1.StartNew();
        }
        ((Control)editTable_AdditionaData).Visible = visible;
    }

    /// <summary>
    /// Selecting another hour row may show or hide the PMV table.
    /// </summary>
    private void editTable_DayProfileEmis_OnChangeObjectSelected(object oData)
    {
        set_editTable_AdditionaData(oData);
    }

    private void editTable_DayProfileEmis_onDataChanged(int indexData, object oData, int col)
    {
        // Column 6 is human activity, the only value that decides whether the PMV table shows.
        if (col == 6)
        {
            set_editTable_AdditionaData(oData);
        }
        // Every change in the multi-column table redraws the graph; unlike the single-value table,
        // it does not report to SC_ProgData here.
        output_Component1.StartNew();
    }

    /// <summary>
    /// Opens the load calculator for the selected row of the multi-column table; with no selected
    /// row nothing happens.
    /// </summary>
    private void button_Calculator_Click(object sender, EventArgs e)
    {
        d_Zone dZ = null;
        d_HourData hourData = (d_HourData)editTable_DayProfileEmis.ActObject();
        // The conditional access gives a null load when no row is selected, and the check below
        // then stops the method.
        d_Load_HeatMoistureCO2 load = (d_Load_HeatMoistureCO2)hourData?.HourData;
        if (hourData != null)
        {
            // In database mode no zone is passed to the calculator and zone units are left alone;
            // otherwise the zone's units are applied to the load before editing.
            if (!coDB)
            {
                // Outside database mode this reads dZL, so the table must be bound to zone loads.
                dZ = dZL.dZ;
                dZL.setUnitsTo_dLoad_HeatMoistureCO2();
            }
            // AfterEditedExtern is passed in as the callback that runs after editing.
            Form_Edit_NameAndData form_Edit_NameAndData = new Form_Edit_NameAndData(load, dZ, AfterEditedExtern);
            ((Form)form_Edit_NameAndData).ShowDialog();
        }
    }

    /// <summary>
    /// Runs after the calculator has edited the load of the selected row.
    /// </summary>
    private void AfterEditedExtern()
    {
        // Runs after the calculator closes: refreshes the table, then the PMV table and change
        // notice outside database mode.
        editTable_DayProfileEmis.UpdateData();
        if (!coDB)
        {
            set_editTable_AdditionaData(editTable_DayProfileEmis.ActObject());
            // The change is reported for the whole zone loads object.
            SC_ProgData.Data_Changed(this, dZL);
        }
    }

    private void editTable_Periods_OnAfterButtonNewClicked(int indexData, object oData)
    {
    }

    /// <summary>
    /// Sets the dates of a newly created or copied period row.
    /// </summary>
    private void editTable_Periods_OnAfterNewObjectCreated(bool CopiedObject, int indexData, object oData)
    {
        // A new period covers the variant's whole calculation time, except in DIN 4108-2 scope.
        if (!SC_ProgData.Scope_DIN4108_2())
        {
            ((d_Period)oData).Begin.Val = pVar_.CalcStart.Val;
            ((d_Period)oData).End.Val = pVar_.CalcEnd.Val;
        }
    }

    /// <summary>
    /// Reacts to edits in the periods table; weekday edits are not handled here.
    /// </summary>
    private void editTable_Periods_onDataChanged(int indexData, object oData, int col)
    {
        // Only Begin and End edits redraw the graph and report the change here.
        if (col == 2 || col == 3)
        {
            output_Component1.StartNew();
            if (coNotifyChanges)
            {
                // Begin and End edits are reported against the whole period list.
                SC_ProgData.Data_Changed(this, ldp);
            }
        }
    }

    /// <summary>
    /// Keeps the graph panel filling the form below its top, with the idy gap.
    /// </summary>
    private void Form_EditPeriods_WUFIplus_SizeChanged(object sender, EventArgs e)
    {
        // For example, a form height of 700 with the graph top at 506 gives 194, and the panel
        // height becomes 192.
        int graphHeight = ((Control)this).Height - ((Control)panelGraph).Top;
        // The graph panel keeps at least 130 pixels of height however small the form is made.
        if (graphHeight < 130)
        {
            // For example, a form height of 560 with the graph top at 506 gives 54, which is
            // raised to 130, so the panel height becomes 128.
            graphHeight = 130;
        }
        ((Control)panelGraph).Height = graphHeight - idy;
        // The graph is redrawn at the new size.
        output_Component1.StartNew();
    }

    /// <summary>
    /// Builds the graph label from the list name and the unit of the selected column, and sets
    /// sumDivision. It also stores in nrUnit the unit that the diagram uses.
    /// </summary>
    private void setLabelsGraph()
    {
        // In database mode the label uses the standard unit of the selected column, and values are
        // always averaged over 24 hours.
        if (coDB)
        {
            ((Control)label1).Text = d_Period.getName(kind, nrColLoads - 1, dpu) + " " + sUnitLok(nrColLoads - 1);
            // Database profiles always show an average, so sumDivision is 24.
            sumDivision = 24.0;
            return;
        }
        // No period list is bound, so there is nothing to name.
        if (ldp == null)
        {
            ((Control)label1).Text = "";
            return;
        }
        // Reset so that a unit from a previous object or column is not carried over.
        nrUnit = null;
        string unitText = "";
        // Zone loads: nrColLoads 1 to 4 pick convective, radiant, moisture or CO2 unit, e.g. 3
        // gives the moisture unit.
        if (typeData == 1)
        {
            // Loads are shown as daily sums, except human activity (column 5), which is averaged.
            sumDivision = 1.0;
            if (nrColLoads == 1)
            {
                nrUnit = dZL.Unit_HeatConvectivLoad;
            }
            if (nrColLoads == 2)
            {
                nrUnit = dZL.Unit_HeatRadiantLoad;
            }
            if (nrColLoads == 3)
            {
                nrUnit = dZL.Unit_MoistureLoad;
            }
            if (nrColLoads == 4)
            {
                nrUnit = dZL.Unit_CO2Load;
            }
            if (nrColLoads == 5)
            {
                unitText = "[met]";
                sumDivision = 24.0;
            }
        }
        else
        {
            // Zone conditions: the unit follows the list's kind rather than nrColLoads, and values
            // are averaged.
            if (typeData == 2)
            {
                if (ldp.kind == PeriodsNr.Zone_MinTemperature)
                {
                    nrUnit = dZC.Unit_MinTemperature;
                }
                else if (ldp.kind == PeriodsNr.Zone_MaxTemperature)
                {
                    nrUnit = dZC.Unit_MaxTemperature;
                }
                else if (ldp.kind == PeriodsNr.Zone_MinRelHumidity)
                {
                    nrUnit = dZC.Unit_MinRelHumidity;
                }
                else if (ldp.kind == PeriodsNr.Zone_MaxRelHumidity)
                {
                    nrUnit = dZC.Unit_MaxRelHumidity;
                }
                else if (ldp.kind == PeriodsNr.Zone_MaxCO2Concentration)
                {
                    nrUnit = dZC.Unit_MaxCO2Concentration;
                }
                else if (ldp.kind == PeriodsNr.Zone_VentilationMechanical)
                {
                    nrUnit = dZC.Unit_VentilationMechanical;
                }
                else if (ldp.kind == PeriodsNr.Zone_Ventilation)
                {
                    nrUnit = dZC.Unit_Ventilation;
                }
                sumDivision = 24.0;
            }
            else if (typeData == 3)
            {
                // For an HVAC device, the unit of the selected usage is used, and values are
                // averaged.
                nrUnit = dHVACdevice.Usage[indexUsageHVACdevice].Unit;
                sumDivision = 24.0;
            }
            else if (typeData == 4)
            {
                nrUnit = dVIZ.Unit_Ventilation;
                sumDivision = 24.0;
            }
            else if (typeData == 5)
            {
                nrUnit = dSP.Unit_Period;
                sumDivision = 24.0;
            }
            else if (typeData == 6)
            {
                nrUnit = dC.AirFlow.Unit_Period;
                sumDivision = 24.0;
            }
            else if (typeData == 999)
            {
                // Universal profile: the unit of the selected column, e.g. nrColLoads 2 reads
                // listUnit[1]; unit id 14 switches the label to an average.
                nrUnit = dpu.listUnit[nrColLoads - 1];
                if (nrUnit.Val == 14)
                {
                    sumDivision = 24.0;
                }
                else
                {
                    sumDivision = 1.0;
                }
            }
        }
        // When a unit is known, its text is shown; for human activity the fixed "[met]" remains.
        if (nrUnit != null)
        {
            unitText = SC_D.sUnit((UNITid)nrUnit.Val, true);
        }
        // The name comes from the list kind, the zero-based column and the universal profile.
        string name = d_Period.getName(ldp.kind, nrColLoads - 1, dpu);
        ((Control)label1).Text = name + " " + unitText;
    }

    /// <summary>
    /// Handles the single unit combo: it updates the label, then lets the owner convert its values.
    /// </summary>
    private void linkedComboBox_Unit_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The label is updated first; the owning object then applies the new unit.
        setLabelsGraph();
        // Zone conditions, inter-zone ventilation and HVAC device usages convert their values on a
        // unit change; other owners only get the new label.
        if (typeData == 2)
        {
            dZC.setUnits();
        }
        else if (typeData == 4)
        {
            dVIZ.setUnits();
        }
        else if (typeData == 3)
        {
            dHVACdevice.Usage[indexUsageHVACdevice].setUnits();
        }
    }

    /// <summary>
    /// Column 1 is the hour, so only value columns change the graph; column 2 becomes nrColLoads 1.
    /// </summary>
    private void editTable_DayProfileEmis_onColumnChanged(int col)
    {
        // Selecting another column of the multi-column table makes that column the one shown in
        // the graph.
        if (col > 1)
        {
            // For example, column 4 gives nrColLoads 3, which selects the zero-based value column
            // 2.
            nrColLoads = col - 1;
            if (coDB)
            {
                // In database mode the unit comes from the type, column and reference unit, not
                // from a combo.
                unitDB = d_Period.getStandardUnit((PeriodsNr)periodDB.type.Val, nrColLoads - 1, periodDB.ReferenceUnit.Val);
            }
            // The label, and in database mode unitDB, must be updated before the graph is redrawn.
            setLabelsGraph();
            output_Component1.StartNew();
        }
    }

    /// <summary>
    /// Shared by all four load unit combos; setLabelsGraph runs before the load units are
    /// converted.
    /// </summary>
    private void linkedComboBox_UnitHeatConv_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Acts only once zone loads have been bound; all four load combos share this handler.
        if (dZL != null)
        {
            setLabelsGraph();
            if (typeData != 999)
            {
                // Universal profiles with typeData 999 only refresh the label, and their values
                // are not converted.
                dZL.setUnitsTo_dLoad_HeatMoistureCO2();
            }
        }
    }

    /// <summary>
    /// Refreshes all five unit combos from their data each time the form's visibility changes.
    /// </summary>
    private void Form_EditPeriods_WUFIplus_VisibleChanged(object sender, EventArgs e)
    {
        linkedComboBox_Unit.Update_Data();
        linkedComboBox_UnitCO2.Update_Data();
        linkedComboBox_UnitHeatConv.Update_Data();
        linkedComboBox_UnitHeatRadiant.Update_Data();
        linkedComboBox_UnitMoisture.Update_Data();
    }

    /// <summary>
    /// Begin and End use the current culture's short date pattern, so the order of day and month
    /// follows the user's settings.
    /// </summary>
    private void editTable_Periods_OnGetFormatDateTime(int indexData, object oData, int row, int col, object o, bool ReadOnly, ref string sformat)
    {
        sformat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
    }

    /// <summary>
    /// Nothing re-enables notifications, so after this call edits in this dialog are never reported
    /// to SC_ProgData.
    /// </summary>
    public void SetNoNotificationChanges()
    {
        // The field covers this form's own handlers, and each control's flag covers that control's
        // own reporting.
        coNotifyChanges = false;
        editTable_Periods.Notify_Changes = false;
        linkedComboBox_VentilationControl.Notify_Changes = false;
        linkedTextBox_Infiltration.Notify_Changes = false;
        editTable_DayProfile.Notify_Changes = false;
        editTable_DayProfileEmis.Notify_Changes = false;
        editTable_AdditionaData.Notify_Changes = false;
    }

    /// <summary>
    /// The minimum-value panel shows only for zone mechanical ventilation with a selected period
    /// that has a minimum value; control value 5 also shows the minimum outdoor temperature.
    /// </summary>
    private void setMinValueDifferenceMechanicalVentilation()
    {
        // The panel belongs only to zone mechanical ventilation.
        if (!coMechVentilationZone)
        {
            ((Control)panel2).Visible = false;
        }
        else if (dpAct != null)
        {
            // The selected period's AddData must be a d_PeriodicDataVentZone here.
            d_PeriodicDataVentZone ventData = (d_PeriodicDataVentZone)(object)dpAct.AddData;
            // A null minimum value means this period has no minimum, so the panel is hidden.
            String_NV pMinValueMechVent = ventData.get_pMinValueMechVent();
            if (pMinValueMechVent == null)
            {
                ((Control)panel2).Visible = false;
                return;
            }
            ((Control)label11).Text = "_";
            // The text box is bound to the minimum value of the selected period.
            linkedTextBoxMinDiference.setData(pMinValueMechVent);
            ((Control)panel2).Visible = true;
            if (ventData.MechanicalVentilationControl.Val == 5)
            {
                ((Control)labelMinTemp).Text = "_";
                // The minimum outdoor temperature is bound per period, like the minimum value.
                linkedTextBoxMinTemp.setData(ventData.MinOuterTempMixedControlVent);
                ((Control)labelMinTemp).Visible = true;
                ((Control)linkedTextBoxMinTemp).Visible = true;
            }
            else
            {
                ((Control)labelMinTemp).Visible = false;
                ((Control)linkedTextBoxMinTemp).Visible = false;
            }
        }
        else
        {
            ((Control)panel2).Visible = false;
        }
    }

    /// <summary>
    /// A change of control mode may show or hide the minimum-temperature field.
    /// </summary>
    private void linkedComboBox_VentilationControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        setMinValueDifferenceMechanicalVentilation();
    }

    /// <summary>
    /// Called with the editor control that changed a value; only zone ventilation reacts here.
    /// </summary>
    public override void EditorChangedData(object sender, object o)
    {
        if (kind == PeriodsNr.Zone_Ventilation && (sender == (object)linkedTextBox_Infiltration || sender == (object)linkedComboBox_Unit))
        {
            // A change of infiltration or unit on zone ventilation goes through the day-profile
            // change path to redraw the graph and notify with dZC.
            editTable_DayProfile_onDataChanged(0, dZC, 2);
        }
    }

    /// <summary>
    /// Runs when the database type changes, and once from the database constructor. It relays out
    /// the panels, retitles the columns, resets a mismatched hour list and rebinds it.
    /// </summary>
    private void linkedComboBox_TypeDB_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The database profile has a single period, which becomes dpAct so that the diagram draws
        // it.
        dpAct = periodDB.period;
        // setkind must run before a table is bound, because it decides which day-profile panel is
        // visible.
        setkind((PeriodsNr)periodDB.type.Val);
        // setTableColumCaptions reads the new type, so it runs after setkind and before binding.
        setTableColumCaptions();
        // When the type changes, a hour list of a different kind is replaced by an empty one, so
        // hours entered under the previous type are discarded.
        if ((int)periodDB.period.ListHourData.kind != periodDB.type.Val)
        {
            periodDB.period.ListHourData = new List_HourData((PeriodsNr)periodDB.type.Val, null);
        }
        bool isLoadProfile = false;
        // Type 13 is the only database type that uses the multi-column table and the reference
        // unit.
        if (periodDB.type.Val == 13)
        {
            editTable_DayProfileEmis.setData_cBasicArrayList(periodDB.period.ListHourData);
            isLoadProfile = true;
        }
        else
        {
            editTable_DayProfile.setData_cBasicArrayList(periodDB.period.ListHourData);
        }
        // The unit of column 0 for the new type; a later column change recomputes it.
        unitDB = d_Period.getStandardUnit((PeriodsNr)periodDB.type.Val, 0, periodDB.ReferenceUnit.Val);
        // The label and average setting are refreshed for the new type before the redraw.
        setLabelsGraph();
        output_Component1.StartNew();
        ((Control)linkedComboBoxReferenceUnit).Visible = isLoadProfile;
        ((Control)label8).Visible = isLoadProfile;
    }

    /// <summary>
    /// Opens the database browser for the hour-list kind of the selected period, with
    /// DayProfileSelectedinDB as the callback for the chosen profile; dpAct must be set here.
    /// </summary>
    private void buttonDB_Click(object sender, EventArgs e)
    {
        SC_ProgData.start_DB_Universal(6, true, new Procedure_1int1double(DayProfileSelectedinDB), (int)dpAct.ListHourData.kind);
    }

    /// <summary>
    /// Imports the chosen database day profile into the selected period. For zone loads, the loads
    /// are scaled and the units aligned first; a missing floor area or a refused confirmation
    /// leaves the period unchanged.
    /// </summary>
    private void DayProfileSelectedinDB(int ProfileNrDB, double dummy)
    {
        if (dpAct != null)
        {
            // A new d_PeriodDB of the same kind is loaded by its database ID.
            d_PeriodDB profileDB = new d_PeriodDB(dpAct.ListHourData.kind);
            profileDB.IDNr_DB.Val = ProfileNrDB;
            profileDB.ReadFromDB();
            // Only zone loads need scaling and unit checks; other owners copy the hours unchanged.
            if (dZL != null)
            {
                // The factor 1 keeps the database values as they are.
                double factor = 1.0;
                // The factor stays 1 unless the profile's reference unit value is 2; then each
                // load is multiplied by the zone's floor area, e.g. 2.5 per unit on 40 units of
                // floor area gives 100.
                if (profileDB.ReferenceUnit.Val != 5 && profileDB.ReferenceUnit.Val == 2)
                {
                    // The floor area's own check decides whether it can be used as the factor.
                    if (((C_BaseData_N)dZL.dZ.FloorArea).isOK())
                    {
                        factor = dZL.dZ.FloorArea.ActValue();
                    }
                    else
                    {
                        // Without a valid floor area the loads cannot be scaled, so the import
                        // stops before anything is changed.
                        SC_D.ShowMessageTr("Floor area of zone not defined.", (entext)5, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // The first call only checks (simulate: true); units are changed by the second
                // call below, and only after the user agrees.
                bool adjustUnits = dZL.CheckAdjust_UnitsImportProfileFromDB(simulate: true);
                // A true result from the check run means no confirmation is needed.
                if (!adjustUnits)
                {
                    // With fewer than two periods the units are adjusted without asking; otherwise
                    // the user must confirm.
                    adjustUnits = ((dZL.Loads.Count >= 2) ? (SC_D.ShowMessageTr("Unit(s) not consistent with database values.\nAdjust units and continue ?", (entext)8, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) : true);
                }
                // The user declined, so neither units nor data have been changed.
                if (!adjustUnits)
                {
                    return;
                }
                // The second call applies the unit changes, and the four combos then re-read their
                // units.
                dZL.CheckAdjust_UnitsImportProfileFromDB(simulate: false);
                linkedComboBox_UnitHeatConv.Update_Data();
                linkedComboBox_UnitHeatRadiant.Update_Data();
                linkedComboBox_UnitMoisture.Update_Data();
                linkedComboBox_UnitCO2.Update_Data();
                // Assign copies the whole hour list first; the four load sums are then overwritten
                // with the scaled database values, while other hour fields keep what Assign
                // copied.
                dpAct.ListHourData.Assign(profileDB.period.ListHourData);
                // Assign has copied the database rows, so both lists have the same count and the
                // same index refers to the same hour.
                for (int i = 0; i < dpAct.ListHourData.Count; i++)
                {
                    d_HourData hourData = (d_HourData)dpAct.ListHourData[i];
                    d_HourData hourDataDB = (d_HourData)profileDB.period.ListHourData[i];
                    d_Load_HeatMoistureCO2 load = (d_Load_HeatMoistureCO2)hourData.HourData;
                    d_Load_HeatMoistureCO2 loadDB = (d_Load_HeatMoistureCO2)hourDataDB.HourData;
                    // Each value is stored with up to three decimals, e.g. 0.0125 times 40 gives
                    // 0.5.
                    load.sumListMoisture.setValue_SI(loadDB.sumListMoisture.Val * factor, "#0.###");
                    load.sumListHeatConvective.setValue_SI(loadDB.sumListHeatConvective.Val * factor, "#0.###");
                    load.sumListHeatRadiant.setValue_SI(loadDB.sumListHeatRadiant.Val * factor, "#0.###");
                    load.sumListCO2.setValue_SI(loadDB.sumListCO2.Val * factor, "#0.###");
                }
            }
            else
            {
                // Other owners take the database hours unchanged.
                dpAct.ListHourData.Assign(profileDB.period.ListHourData);
            }
            // Re-selecting the period reloads the day-profile table and redraws the graph with the
            // imported values.
            editTable_Periods_OnChangeObjectSelected(dpAct);
        }
    }

    /// <summary>
    /// Handles a change of reference unit in database mode.
    /// </summary>
    private void linkedComboBoxReferenceUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The reference unit only affects the multi-column type 13; other types keep their
        // captions.
        if (periodDB.type.Val == 13)
        {
            setTableColumCaptions();
            // The standard unit of column 0 is recomputed, so the label and graph match the new
            // reference unit.
            unitDB = d_Period.getStandardUnit((PeriodsNr)periodDB.type.Val, 0, periodDB.ReferenceUnit.Val);
            setLabelsGraph();
            output_Component1.StartNew();
        }
    }

    /// <summary>
    /// Registers one object and its period list, selection and unit for the copy-to-other-objects
    /// dialog.
    /// </summary>
    private void addObjectsCopyFromTo(object o0, object o1, object o2, object o3, int kind, string o0Name)
    {
        // Each entry pairs the target object with a d_CopyData that holds selection, list and
        // unit, plus the strings used to describe them.
        Form_BaseIntDialog.listObjectsAssignData.add(new object[2]
        {
            o0,
            new d_CopyData(o1, o2, o3, false, o0Name, "\n", SC_D.getListDatafromNr_Name(SC_ProgData.IndexListTypeDayProfile, kind), ", ", true, "period", ", ", "unit")
        });
    }

    /// <summary>
    /// Adds the current object's data to the shared copy list used by the base dialog. Only zone
    /// loads and zone conditions whose selection value is 1 are added.
    /// </summary>
    public override void getObjectsCopyFromTo(object o)
    {
        // Universal profiles are never offered for copying.
        if ((int)kind > 100)
        {
            return;
        }
        // Only zone loads and zone conditions offer copying to other objects; a null o means the
        // current zone.
        if (typeData < 3)
        {
            // The variant decides whether data of this zone may be copied at all.
            if (!dZ.pVar.coCanCopyData(dZ))
            {
                return;
            }
            d_Zone? zone = dZ;
            if (o != null)
            {
                zone = (d_Zone)o;
            }
            // The zone's text is used as the entry's heading.
            string zoneName = ((object)zone).ToString();
            if (typeData == 1)
            {
                // Selection is tested on dZ, while the entry is built from zone.
                if (dZ.Loads.Selection.Val == 1)
                {
                    // Zone loads copy selection, period list and all four load units in one entry.
                    Form_BaseIntDialog.listObjectsAssignData.add(new object[2]
                    {
                        zone,
                        new d_CopyData(zone.Loads.Selection, zone.Loads.Loads, zone.Loads.Unit_MoistureLoad, zone.Loads.Unit_HeatConvectivLoad, zone.Loads.Unit_HeatRadiantLoad, zone.Loads.Unit_CO2Load, false, zoneName, "\n", ((object)zone.Loads).ToString(), ", ", true, "periods", ", ", "units")
                    });
                }
            }
            else
            {
                if (typeData != 2)
                {
                    return;
                }
                // The switch covers kinds 1 to 7; each kind copies its own list and unit when its
                // file selection value is 1.
                switch ((int)kind)
                {
                    case 1:
                        if (dZ.Conditions.MinTemperature_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.MinTemperature_File.Selection, zone.Conditions.MinTemperature, zone.Conditions.Unit_MinTemperature, (int)kind, zoneName);
                        }
                        break;
                    case 2:
                        if (dZ.Conditions.MaxTemperature_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.MaxTemperature_File.Selection, zone.Conditions.MaxTemperature, zone.Conditions.Unit_MaxTemperature, (int)kind, zoneName);
                        }
                        break;
                    case 3:
                        if (dZ.Conditions.MinRelHumidity_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.MinRelHumidity_File.Selection, zone.Conditions.MinRelHumidity, zone.Conditions.Unit_MinRelHumidity, (int)kind, zoneName);
                        }
                        break;
                    case 4:
                        if (dZ.Conditions.MaxRelHumidity_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.MaxRelHumidity_File.Selection, zone.Conditions.MaxRelHumidity, zone.Conditions.Unit_MaxRelHumidity, (int)kind, zoneName);
                        }
                        break;
                    case 5:
                        if (dZ.Conditions.MaxCO2Concentration_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.MaxCO2Concentration_File.Selection, zone.Conditions.MaxCO2Concentration, zone.Conditions.Unit_MaxCO2Concentration, (int)kind, zoneName);
                        }
                        break;
                    case 6:
                        if (dZ.Conditions.Ventilation_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.Ventilation_File.Selection, zone.Conditions.Ventilation, zone.Conditions.Unit_Ventilation, (int)kind, zoneName);
                        }
                        // Infiltration is copied with ventilation only outside DIN 4108-2 scope,
                        // where its box is shown.
                        if (!co_DIN4108_2)
                        {
                            // Infiltration is added as a separate one-element entry without a
                            // d_CopyData.
                            Form_BaseIntDialog.listObjectsAssignData.add(new object[1] { zone.Conditions.Infiltration });
                        }
                        break;
                    case 7:
                        if (dZ.Conditions.VentilationMechanical_File.Selection.Val == 1)
                        {
                            addObjectsCopyFromTo(zone, zone.Conditions.VentilationMechanical_File.Selection, zone.Conditions.VentilationMechanical, zone.Conditions.Unit_VentilationMechanical, (int)kind, zoneName);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Disposes the designer container when disposing, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, sets the design layout and wires every handler. The constructors,
    /// setkind and setData later move, resize and hide many of these controls.
    /// </summary>
    private void InitializeComponent()
    {
        editTable_Periods = new EditTable();
        editTable_DayProfile = new EditTable();
        editTable_DayProfileEmis = new EditTable();
        button_Calculator = new Button();
        editTable_AdditionaData = new EditTable();
        linkedComboBox_Unit = new LinkedComboBox();
        linkedComboBox_UnitHeatConv = new LinkedComboBox();
        linkedComboBox_UnitHeatRadiant = new LinkedComboBox();
        linkedComboBox_UnitMoisture = new LinkedComboBox();
        linkedComboBox_UnitCO2 = new LinkedComboBox();
        output_Component1 = new Output_Component();
        label1 = new Label();
        label2 = new Label();
        panelGraph = new Panel();
        groupBox_VentilationControl = new GroupBox();
        panel2 = new Panel();
        labelMinTemp = new Label();
        linkedTextBoxMinTemp = new LinkedTextBox();
        label11 = new Label();
        linkedTextBoxMinDiference = new LinkedTextBox();
        linkedComboBox_VentilationControl = new LinkedComboBox();
        groupBox_Infiltration = new GroupBox();
        label6 = new Label();
        label5 = new Label();
        linkedTextBox_Infiltration = new LinkedTextBox();
        groupBox_DIN4108_2_Vent = new GroupBox();
        label4 = new Label();
        label3 = new Label();
        linkedComboBox_VentNight = new LinkedComboBox();
        linkedComboBox_VentDay = new LinkedComboBox();
        panel_editTable_DayProfileEmis = new Panel();
        buttonDB = new Button();
        panel_editTable_DayProfile = new Panel();
        panel_TypeDB = new Panel();
        label8 = new Label();
        linkedComboBoxReferenceUnit = new LinkedComboBox();
        label7 = new Label();
        linkedComboBox_TypeDB = new LinkedComboBox();
        buttonDB1 = new Button();
        panelGraph.SuspendLayout();
        groupBox_VentilationControl.SuspendLayout();
        panel2.SuspendLayout();
        groupBox_Infiltration.SuspendLayout();
        groupBox_DIN4108_2_Vent.SuspendLayout();
        panel_editTable_DayProfileEmis.SuspendLayout();
        panel_editTable_DayProfile.SuspendLayout();
        panel_TypeDB.SuspendLayout();
        ((Control)this).SuspendLayout();
        ((Control)editTable_Periods).AccessibleRole = AccessibleRole.Dialog;
        editTable_Periods.AdjustHeightToCount = false;
        editTable_Periods.Always_SelectedRow = true;
        ((Control)editTable_Periods).BackColor = SystemColors.Control;
        editTable_Periods.Button_Copy = true;
        editTable_Periods.Button_Delete = true;
        editTable_Periods.Button_Insert = true;
        editTable_Periods.Button_New = true;
        editTable_Periods.Caption = "Periods";
        editTable_Periods.Column_Titles = new string[11]
        {
            "Nr.", "Begin", "End", "Mo", "Tu", "We", "Th", "Fr", "Sa", "Su",
            " "
        };
        editTable_Periods.Column_Width = new int[11] { 25, 105, 105, 35, 35, 35, 35, 35, 35, 35, 110 };
        editTable_Periods.ComboBox_toolStrip = true;
        editTable_Periods.Count_Columns = 10;
        editTable_Periods.Count_Rows = 6;
        editTable_Periods.FirstColumn_Numbers = true;
        editTable_Periods.Fit_CountRows_ToHeight = false;
        ((Control)editTable_Periods).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_Periods.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_Periods.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ((Control)editTable_Periods).ForeColor = SystemColors.ControlText;
        editTable_Periods.Height_Heading = 25;
        editTable_Periods.Label_toolStrip = true;
        ((Control)editTable_Periods).Location = new Point(6, 2);
        ((Control)editTable_Periods).Margin = new Padding(2, 3, 2, 3);
        editTable_Periods.MaxLength_EditString = 100;
        editTable_Periods.MoveRow_UpDown = false;
        ((Control)editTable_Periods).Name = "editTable_Periods";
        editTable_Periods.Notify_Changes = false;
        editTable_Periods.ScrollBar_Always = false;
        ((Control)editTable_Periods).Size = new Size(595, 196);
        ((Control)editTable_Periods).TabIndex = 1;
        editTable_Periods.TextPosition_HeadingCells = new int[1] { 1 };
        editTable_Periods.Tool_Strip = true;
        editTable_Periods.Translate_Caption = true;
        editTable_Periods.Translate_ColumnTitles = true;
        editTable_Periods.Width_Design = 595;
        editTable_Periods.OnGetInfoCell_Object += editTable_Periods_OnGetInfoCell_Object;
        editTable_Periods.OnGetInfoCell_ReadOnly += editTable_Periods_OnGetInfoCell_ReadOnly;
        editTable_Periods.OnGetFormatDateTime += editTable_Periods_OnGetFormatDateTime;
        editTable_Periods.onDataChanged += editTable_Periods_onDataChanged;
        editTable_Periods.OnAfterButtonNewClicked += editTable_Periods_OnAfterButtonNewClicked;
        editTable_Periods.OnAfterNewObjectCreated += editTable_Periods_OnAfterNewObjectCreated;
        editTable_Periods.OnChangeObjectSelected += editTable_Periods_OnChangeObjectSelected;
        ((Control)editTable_DayProfile).AccessibleRole = AccessibleRole.Dialog;
        editTable_DayProfile.AdjustHeightToCount = false;
        editTable_DayProfile.Always_SelectedRow = false;
        ((Control)editTable_DayProfile).BackColor = SystemColors.Control;
        editTable_DayProfile.Button_Copy = true;
        editTable_DayProfile.Button_Delete = true;
        editTable_DayProfile.Button_Insert = true;
        editTable_DayProfile.Button_New = true;
        editTable_DayProfile.Caption = "Day-profile";
        editTable_DayProfile.Column_Titles = new string[3] { "xx", "xx", " " };
        editTable_DayProfile.Column_Width = new int[3] { 55, 90, 110 };
        editTable_DayProfile.ComboBox_toolStrip = true;
        editTable_DayProfile.Count_Columns = 2;
        editTable_DayProfile.Count_Rows = 6;
        editTable_DayProfile.FirstColumn_Numbers = false;
        editTable_DayProfile.Fit_CountRows_ToHeight = false;
        ((Control)editTable_DayProfile).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_DayProfile.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_DayProfile.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ((Control)editTable_DayProfile).ForeColor = SystemColors.ControlText;
        editTable_DayProfile.Height_Heading = 44;
        editTable_DayProfile.Label_toolStrip = true;
        ((Control)editTable_DayProfile).Location = new Point(1, 2);
        ((Control)editTable_DayProfile).Margin = new Padding(2, 3, 2, 3);
        editTable_DayProfile.MaxLength_EditString = 100;
        editTable_DayProfile.MoveRow_UpDown = false;
        ((Control)editTable_DayProfile).Name = "editTable_DayProfile";
        editTable_DayProfile.Notify_Changes = true;
        editTable_DayProfile.ScrollBar_Always = false;
        ((Control)editTable_DayProfile).Size = new Size(260, 215);
        ((Control)editTable_DayProfile).TabIndex = 2;
        editTable_DayProfile.TextPosition_HeadingCells = new int[1] { 1 };
        editTable_DayProfile.Tool_Strip = true;
        editTable_DayProfile.Translate_Caption = true;
        editTable_DayProfile.Translate_ColumnTitles = true;
        editTable_DayProfile.Width_Design = 260;
        editTable_DayProfile.OnGetInfoCell_Object += editTable_DayProfile_OnGetInfoCell_Object;
        editTable_DayProfile.OnGetInfoCell_ReadOnly += editTable_DayProfile_OnGetInfoCell_ReadOnly;
        editTable_DayProfile.onDataChanged += editTable_DayProfile_onDataChanged;
        ((Control)editTable_DayProfileEmis).AccessibleRole = AccessibleRole.Dialog;
        editTable_DayProfileEmis.AdjustHeightToCount = false;
        editTable_DayProfileEmis.Always_SelectedRow = true;
        ((Control)editTable_DayProfileEmis).BackColor = SystemColors.Control;
        editTable_DayProfileEmis.Button_Copy = true;
        editTable_DayProfileEmis.Button_Delete = true;
        editTable_DayProfileEmis.Button_Insert = true;
        editTable_DayProfileEmis.Button_New = true;
        editTable_DayProfileEmis.Caption = "Day-profile";
        editTable_DayProfileEmis.Column_Titles = new string[8] { "xx", "xx", "xx", "xx", "xx", "xx", " ", " " };
        editTable_DayProfileEmis.Column_Width = new int[7] { 35, 90, 90, 90, 90, 85, 110 };
        editTable_DayProfileEmis.ComboBox_toolStrip = true;
        editTable_DayProfileEmis.Count_Columns = 6;
        editTable_DayProfileEmis.Count_Rows = 6;
        editTable_DayProfileEmis.FirstColumn_Numbers = false;
        editTable_DayProfileEmis.Fit_CountRows_ToHeight = false;
        ((Control)editTable_DayProfileEmis).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_DayProfileEmis.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_DayProfileEmis.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ((Control)editTable_DayProfileEmis).ForeColor = SystemColors.ControlText;
        editTable_DayProfileEmis.Height_Heading = 48;
        editTable_DayProfileEmis.Label_toolStrip = true;
        ((Control)editTable_DayProfileEmis).Location = new Point(1, 1);
        ((Control)editTable_DayProfileEmis).Margin = new Padding(2, 3, 2, 3);
        editTable_DayProfileEmis.MaxLength_EditString = 100;
        editTable_DayProfileEmis.MoveRow_UpDown = false;
        ((Control)editTable_DayProfileEmis).Name = "editTable_DayProfileEmis";
        editTable_DayProfileEmis.Notify_Changes = true;
        editTable_DayProfileEmis.ScrollBar_Always = false;
        ((Control)editTable_DayProfileEmis).Size = new Size(595, 219);
        ((Control)editTable_DayProfileEmis).TabIndex = 4;
        editTable_DayProfileEmis.TextPosition_HeadingCells = new int[1] { 1 };
        editTable_DayProfileEmis.Tool_Strip = true;
        editTable_DayProfileEmis.Translate_Caption = true;
        editTable_DayProfileEmis.Translate_ColumnTitles = true;
        editTable_DayProfileEmis.Width_Design = 595;
        editTable_DayProfileEmis.OnGetInfoCell_Object += editTable_DayProfileEmis_OnGetInfoCell_Object;
        editTable_DayProfileEmis.OnGetInfoCell_ReadOnly += editTable_DayProfile_OnGetInfoCell_ReadOnly;
        editTable_DayProfileEmis.onDataChanged += editTable_DayProfileEmis_onDataChanged;
        editTable_DayProfileEmis.onColumnChanged += editTable_DayProfileEmis_onColumnChanged;
        editTable_DayProfileEmis.OnChangeObjectSelected += editTable_DayProfileEmis_OnChangeObjectSelected;
        ((Control)button_Calculator).Location = new Point(604, 62);
        ((Control)button_Calculator).Name = "button_Calculator";
        ((Control)button_Calculator).Size = new Size(91, 45);
        ((Control)button_Calculator).TabIndex = 5;
        ((Control)button_Calculator).Text = "Calculator";
        ((ButtonBase)button_Calculator).UseVisualStyleBackColor = true;
        ((Control)button_Calculator).Click += button_Calculator_Click;
        ((Control)editTable_AdditionaData).AccessibleRole = AccessibleRole.Dialog;
        editTable_AdditionaData.AdjustHeightToCount = false;
        editTable_AdditionaData.Always_SelectedRow = false;
        ((Control)editTable_AdditionaData).BackColor = SystemColors.Control;
        editTable_AdditionaData.Button_Copy = false;
        editTable_AdditionaData.Button_Delete = false;
        editTable_AdditionaData.Button_Insert = false;
        editTable_AdditionaData.Button_New = false;
        editTable_AdditionaData.Caption = "Additional data (PMV/PPD)";
        editTable_AdditionaData.Column_Titles = new string[2] { "xx", "xx" };
        editTable_AdditionaData.Column_Width = new int[2] { 250, 80 };
        editTable_AdditionaData.ComboBox_toolStrip = false;
        editTable_AdditionaData.Count_Columns = 2;
        editTable_AdditionaData.Count_Rows = 2;
        editTable_AdditionaData.FirstColumn_Numbers = false;
        editTable_AdditionaData.Fit_CountRows_ToHeight = false;
        ((Control)editTable_AdditionaData).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_AdditionaData.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        editTable_AdditionaData.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ((Control)editTable_AdditionaData).ForeColor = SystemColors.ControlText;
        editTable_AdditionaData.Height_Heading = 0;
        editTable_AdditionaData.Label_toolStrip = false;
        ((Control)editTable_AdditionaData).Location = new Point(7, 427);
        ((Control)editTable_AdditionaData).Margin = new Padding(2, 3, 2, 3);
        editTable_AdditionaData.MaxLength_EditString = 100;
        editTable_AdditionaData.MoveRow_UpDown = false;
        ((Control)editTable_AdditionaData).Name = "editTable_AdditionaData";
        editTable_AdditionaData.Notify_Changes = true;
        editTable_AdditionaData.ScrollBar_Always = false;
        ((Control)editTable_AdditionaData).Size = new Size(334, 75);
        ((Control)editTable_AdditionaData).TabIndex = 6;
        editTable_AdditionaData.TextPosition_HeadingCells = new int[1] { 1 };
        editTable_AdditionaData.Tool_Strip = false;
        editTable_AdditionaData.Translate_Caption = true;
        editTable_AdditionaData.Translate_ColumnTitles = false;
        editTable_AdditionaData.Width_Design = 334;
        ((ComboBox)linkedComboBox_Unit).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_Unit).FormattingEnabled = true;
        linkedComboBox_Unit.Items_Dynamical = true;
        linkedComboBox_Unit.LabelAssociated = null;
        ((Control)linkedComboBox_Unit).Location = new Point(70, 50);
        ((Control)linkedComboBox_Unit).Margin = new Padding(0);
        ((Control)linkedComboBox_Unit).Name = "linkedComboBox_Unit";
        linkedComboBox_Unit.Notify_Changes = true;
        ((Control)linkedComboBox_Unit).Size = new Size(63, 23);
        ((Control)linkedComboBox_Unit).TabIndex = 7;
        ((ComboBox)linkedComboBox_Unit).SelectedIndexChanged += linkedComboBox_Unit_SelectedIndexChanged;
        ((ComboBox)linkedComboBox_UnitHeatConv).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_UnitHeatConv).FormattingEnabled = true;
        linkedComboBox_UnitHeatConv.Items_Dynamical = true;
        linkedComboBox_UnitHeatConv.LabelAssociated = null;
        ((Control)linkedComboBox_UnitHeatConv).Location = new Point(37, 59);
        ((Control)linkedComboBox_UnitHeatConv).Margin = new Padding(0);
        ((Control)linkedComboBox_UnitHeatConv).Name = "linkedComboBox_UnitHeatConv";
        linkedComboBox_UnitHeatConv.Notify_Changes = true;
        ((Control)linkedComboBox_UnitHeatConv).Size = new Size(84, 23);
        ((Control)linkedComboBox_UnitHeatConv).TabIndex = 8;
        ((ComboBox)linkedComboBox_UnitHeatConv).SelectedIndexChanged += linkedComboBox_UnitHeatConv_SelectedIndexChanged;
        ((ComboBox)linkedComboBox_UnitHeatRadiant).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_UnitHeatRadiant).FormattingEnabled = true;
        linkedComboBox_UnitHeatRadiant.Items_Dynamical = true;
        linkedComboBox_UnitHeatRadiant.LabelAssociated = null;
        ((Control)linkedComboBox_UnitHeatRadiant).Location = new Point(123, 60);
        ((Control)linkedComboBox_UnitHeatRadiant).Margin = new Padding(0);
        ((Control)linkedComboBox_UnitHeatRadiant).Name = "linkedComboBox_UnitHeatRadiant";
        linkedComboBox_UnitHeatRadiant.Notify_Changes = true;
        ((Control)linkedComboBox_UnitHeatRadiant).Size = new Size(84, 23);
        ((Control)linkedComboBox_UnitHeatRadiant).TabIndex = 9;
        ((ComboBox)linkedComboBox_UnitHeatRadiant).SelectedIndexChanged += linkedComboBox_UnitHeatConv_SelectedIndexChanged;
        ((ComboBox)linkedComboBox_UnitMoisture).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_UnitMoisture).FormattingEnabled = true;
        linkedComboBox_UnitMoisture.Items_Dynamical = true;
        linkedComboBox_UnitMoisture.LabelAssociated = null;
        ((Control)linkedComboBox_UnitMoisture).Location = new Point(207, 59);
        ((Control)linkedComboBox_UnitMoisture).Margin = new Padding(0);
        ((Control)linkedComboBox_UnitMoisture).Name = "linkedComboBox_UnitMoisture";
        linkedComboBox_UnitMoisture.Notify_Changes = true;
        ((Control)linkedComboBox_UnitMoisture).Size = new Size(84, 23);
        ((Control)linkedComboBox_UnitMoisture).TabIndex = 10;
        ((ComboBox)linkedComboBox_UnitMoisture).SelectedIndexChanged += linkedComboBox_UnitHeatConv_SelectedIndexChanged;
        ((ComboBox)linkedComboBox_UnitCO2).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_UnitCO2).FormattingEnabled = true;
        linkedComboBox_UnitCO2.Items_Dynamical = true;
        linkedComboBox_UnitCO2.LabelAssociated = null;
        ((Control)linkedComboBox_UnitCO2).Location = new Point(292, 59);
        ((Control)linkedComboBox_UnitCO2).Margin = new Padding(0);
        ((Control)linkedComboBox_UnitCO2).Name = "linkedComboBox_UnitCO2";
        linkedComboBox_UnitCO2.Notify_Changes = true;
        ((Control)linkedComboBox_UnitCO2).Size = new Size(84, 23);
        ((Control)linkedComboBox_UnitCO2).TabIndex = 11;
        ((ComboBox)linkedComboBox_UnitCO2).SelectedIndexChanged += linkedComboBox_UnitHeatConv_SelectedIndexChanged;
        ((Control)output_Component1).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        ((UserControl)output_Component1).AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ((Control)output_Component1).BackColor = SystemColors.ButtonFace;
        ((UserControl)output_Component1).BorderStyle = BorderStyle.Fixed3D;
        output_Component1.ButtonOptions = true;
        output_Component1.ButtonSelectOutput = true;
        output_Component1.ExcellExport = true;
        output_Component1.Fixed_Scale = false;
        output_Component1.GroupExport = true;
        output_Component1.GroupOptions = true;
        output_Component1.GroupPrint = true;
        output_Component1.GroupView = true;
        output_Component1.GroupZoom = true;
        output_Component1.HorScrollBar = false;
        output_Component1.Left_Margin_Cm = 0.0;
        ((Control)output_Component1).Location = new Point(2, 25);
        ((Control)output_Component1).Name = "output_Component1";
        output_Component1.Pagination_Available = false;
        output_Component1.Paper_Width_Cm = 18.0;
        output_Component1.Parent_Bkg_Color = true;
        ((Control)output_Component1).Size = new Size(591, 146);
        ((Control)output_Component1).TabIndex = 12;
        output_Component1.ToolStrip = false;
        output_Component1.Top_Margin_Cm = 0.3;
        output_Component1.VertScrollBar = false;
        output_Component1.OnGeneratePredefinedOutput += output_Component1_OnGeneratePredefinedOutput;
        label1.AutoSize = true;
        label1.Location = new Point(5, 7);
        label1.Name = "label1";
        label1.Size = new Size(25, 15);
        label1.TabIndex = 13;
        label1.Text = "xxx";
        label2.Location = new Point(287, 2);
        label2.Name = "label2";
        label2.Size = new Size(303, 22);
        label2.TabIndex = 14;
        label2.Text = "xxx";
        label2.TextAlign = ContentAlignment.MiddleRight;
        ((Control)panelGraph).Controls.Add((Control)(object)output_Component1);
        ((Control)panelGraph).Controls.Add((Control)label1);
        ((Control)panelGraph).Controls.Add((Control)label2);
        ((Control)panelGraph).Location = new Point(7, 506);
        ((Control)panelGraph).Name = "panelGraph";
        ((Control)panelGraph).Size = new Size(601, 178);
        ((Control)panelGraph).TabIndex = 15;
        groupBox_VentilationControl.Controls.Add((Control)(object)panel2);
        groupBox_VentilationControl.Controls.Add((Control)linkedComboBox_VentilationControl);
        ((Control)groupBox_VentilationControl).Location = new Point(677, 20);
        ((Control)groupBox_VentilationControl).Name = "groupBox_VentilationControl";
        ((Control)groupBox_VentilationControl).Size = new Size(318, 105);
        ((Control)groupBox_VentilationControl).TabIndex = 18;
        groupBox_VentilationControl.TabStop = false;
        groupBox_VentilationControl.Text = "Ventilation control";
        ((Control)panel2).Controls.Add((Control)labelMinTemp);
        ((Control)panel2).Controls.Add((Control)linkedTextBoxMinTemp);
        ((Control)panel2).Controls.Add((Control)label11);
        ((Control)panel2).Controls.Add((Control)linkedTextBoxMinDiference);
        ((Control)panel2).Location = new Point(2, 45);
        ((Control)panel2).Name = "panel2";
        ((Control)panel2).Size = new Size(312, 55);
        ((Control)panel2).TabIndex = 1;
        ((Control)labelMinTemp).AutoSize = true;
        ((Control)labelMinTemp).Location = new Point(187, 32);
        ((Control)labelMinTemp).Name = "labelMinTemp";
        ((Control)labelMinTemp).Size = new Size(48, 15);
        ((Control)labelMinTemp).TabIndex = 3;
        ((Control)labelMinTemp).Text = "label3_";
        labelMinTemp.TextAlign = ContentAlignment.MiddleRight;
        linkedTextBoxMinTemp.LabelAssociated = labelMinTemp;
        ((Control)linkedTextBoxMinTemp).Location = new Point(239, 28);
        ((Control)linkedTextBoxMinTemp).Name = "linkedTextBoxMinTemp";
        linkedTextBoxMinTemp.Notify_Changes = true;
        ((Control)linkedTextBoxMinTemp).Size = new Size(69, 21);
        ((Control)linkedTextBoxMinTemp).TabIndex = 2;
        ((Control)label11).AutoSize = true;
        ((Control)label11).Location = new Point(182, 7);
        ((Control)label11).Name = "label11";
        ((Control)label11).Size = new Size(55, 15);
        ((Control)label11).TabIndex = 1;
        ((Control)label11).Text = "label11_";
        label11.TextAlign = ContentAlignment.MiddleRight;
        linkedTextBoxMinDiference.LabelAssociated = label11;
        ((Control)linkedTextBoxMinDiference).Location = new Point(239, 4);
        ((Control)linkedTextBoxMinDiference).Name = "linkedTextBoxMinDiference";
        linkedTextBoxMinDiference.Notify_Changes = true;
        ((Control)linkedTextBoxMinDiference).Size = new Size(69, 21);
        ((Control)linkedTextBoxMinDiference).TabIndex = 0;
        ((ComboBox)linkedComboBox_VentilationControl).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_VentilationControl).FormattingEnabled = true;
        linkedComboBox_VentilationControl.Items_Dynamical = true;
        linkedComboBox_VentilationControl.LabelAssociated = null;
        ((Control)linkedComboBox_VentilationControl).Location = new Point(5, 17);
        ((Control)linkedComboBox_VentilationControl).Name = "linkedComboBox_VentilationControl";
        linkedComboBox_VentilationControl.Notify_Changes = true;
        ((Control)linkedComboBox_VentilationControl).Size = new Size(308, 23);
        ((Control)linkedComboBox_VentilationControl).TabIndex = 0;
        ((ComboBox)linkedComboBox_VentilationControl).SelectedIndexChanged += linkedComboBox_VentilationControl_SelectedIndexChanged;
        groupBox_Infiltration.Controls.Add((Control)label6);
        groupBox_Infiltration.Controls.Add((Control)label5);
        groupBox_Infiltration.Controls.Add((Control)linkedTextBox_Infiltration);
        ((Control)groupBox_Infiltration).Location = new Point(283, 210);
        ((Control)groupBox_Infiltration).Name = "groupBox_Infiltration";
        ((Control)groupBox_Infiltration).Size = new Size(318, 85);
        ((Control)groupBox_Infiltration).TabIndex = 19;
        groupBox_Infiltration.TabStop = false;
        groupBox_Infiltration.Text = "Infiltration";
        ((Control)label6).ForeColor = SystemColors.ActiveCaption;
        ((Control)label6).Location = new Point(4, 53);
        ((Control)label6).Name = "label6";
        ((Control)label6).Size = new Size(303, 30);
        ((Control)label6).TabIndex = 4;
        ((Control)label6).Text = "Air change rate = 0 means no permanent infiltration";
        ((Control)label5).AutoSize = true;
        ((Control)label5).Location = new Point(188, 24);
        ((Control)label5).Name = "label5";
        ((Control)label5).Size = new Size(32, 15);
        ((Control)label5).TabIndex = 3;
        ((Control)label5).Text = "x_xx";
        label5.TextAlign = ContentAlignment.MiddleRight;
        linkedTextBox_Infiltration.LabelAssociated = label5;
        ((Control)linkedTextBox_Infiltration).Location = new Point(223, 21);
        ((Control)linkedTextBox_Infiltration).Name = "linkedTextBox_Infiltration";
        linkedTextBox_Infiltration.Notify_Changes = true;
        ((Control)linkedTextBox_Infiltration).Size = new Size(78, 21);
        ((Control)linkedTextBox_Infiltration).TabIndex = 2;
        groupBox_DIN4108_2_Vent.Controls.Add((Control)label4);
        groupBox_DIN4108_2_Vent.Controls.Add((Control)label3);
        groupBox_DIN4108_2_Vent.Controls.Add((Control)linkedComboBox_VentNight);
        groupBox_DIN4108_2_Vent.Controls.Add((Control)linkedComboBox_VentDay);
        ((Control)groupBox_DIN4108_2_Vent).Location = new Point(679, 141);
        ((Control)groupBox_DIN4108_2_Vent).Name = "groupBox_DIN4108_2_Vent";
        ((Control)groupBox_DIN4108_2_Vent).Size = new Size(318, 114);
        ((Control)groupBox_DIN4108_2_Vent).TabIndex = 20;
        groupBox_DIN4108_2_Vent.TabStop = false;
        groupBox_DIN4108_2_Vent.Text = "Increased ventilation to avoid overheating";
        ((Control)label4).AutoSize = true;
        ((Control)label4).Location = new Point(11, 64);
        ((Control)label4).Name = "label4";
        ((Control)label4).Size = new Size(48, 15);
        ((Control)label4).TabIndex = 3;
        ((Control)label4).Text = "label4_";
        ((Control)label3).AutoSize = true;
        ((Control)label3).Location = new Point(11, 17);
        ((Control)label3).Name = "label3";
        ((Control)label3).Size = new Size(48, 15);
        ((Control)label3).TabIndex = 2;
        ((Control)label3).Text = "label3_";
        ((ComboBox)linkedComboBox_VentNight).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_VentNight).FormattingEnabled = true;
        linkedComboBox_VentNight.Items_Dynamical = true;
        linkedComboBox_VentNight.LabelAssociated = label4;
        ((Control)linkedComboBox_VentNight).Location = new Point(5, 79);
        ((Control)linkedComboBox_VentNight).Name = "linkedComboBox_VentNight";
        linkedComboBox_VentNight.Notify_Changes = true;
        ((Control)linkedComboBox_VentNight).Size = new Size(307, 23);
        ((Control)linkedComboBox_VentNight).TabIndex = 1;
        ((ComboBox)linkedComboBox_VentDay).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBox_VentDay).FormattingEnabled = true;
        linkedComboBox_VentDay.Items_Dynamical = true;
        linkedComboBox_VentDay.LabelAssociated = label3;
        ((Control)linkedComboBox_VentDay).Location = new Point(5, 34);
        ((Control)linkedComboBox_VentDay).Name = "linkedComboBox_VentDay";
        linkedComboBox_VentDay.Notify_Changes = true;
        ((Control)linkedComboBox_VentDay).Size = new Size(306, 23);
        ((Control)linkedComboBox_VentDay).TabIndex = 0;
        panel_editTable_DayProfileEmis.Controls.Add((Control)buttonDB);
        panel_editTable_DayProfileEmis.Controls.Add((Control)(object)linkedComboBox_UnitHeatConv);
        panel_editTable_DayProfileEmis.Controls.Add((Control)(object)linkedComboBox_UnitHeatRadiant);
        panel_editTable_DayProfileEmis.Controls.Add((Control)(object)linkedComboBox_UnitMoisture);
        panel_editTable_DayProfileEmis.Controls.Add((Control)(object)linkedComboBox_UnitCO2);
        panel_editTable_DayProfileEmis.Controls.Add((Control)(object)editTable_DayProfileEmis);
        panel_editTable_DayProfileEmis.Controls.Add((Control)button_Calculator);
        ((Control)panel_editTable_DayProfileEmis).Location = new Point(292, 199);
        ((Control)panel_editTable_DayProfileEmis).Name = "panel_editTable_DayProfileEmis";
        ((Control)panel_editTable_DayProfileEmis).Size = new Size(700, 224);
        ((Control)panel_editTable_DayProfileEmis).TabIndex = 21;
        ((Control)buttonDB).Location = new Point(604, 124);
        ((Control)buttonDB).Name = "buttonDB";
        ((Control)buttonDB).Size = new Size(91, 45);
        ((Control)buttonDB).TabIndex = 12;
        ((Control)buttonDB).Text = "Select from database";
        ((ButtonBase)buttonDB).UseVisualStyleBackColor = true;
        ((Control)buttonDB).Click += buttonDB_Click;
        panel_editTable_DayProfile.Controls.Add((Control)(object)linkedComboBox_Unit);
        panel_editTable_DayProfile.Controls.Add((Control)editTable_DayProfile);
        ((Control)panel_editTable_DayProfile).Location = new Point(6, 202);
        ((Control)panel_editTable_DayProfile).Name = "panel_editTable_DayProfile";
        ((Control)panel_editTable_DayProfile).Size = new Size(269, 224);
        ((Control)panel_editTable_DayProfile).TabIndex = 22;
        panel_TypeDB.Controls.Add((Control)label8);
        panel_TypeDB.Controls.Add((Control)(object)linkedComboBoxReferenceUnit);
        panel_TypeDB.Controls.Add((Control)label7);
        panel_TypeDB.Controls.Add((Control)(object)linkedComboBox_TypeDB);
        ((Control)panel_TypeDB).Location = new Point(0, 16);
        ((Control)panel_TypeDB).Name = "panel_TypeDB";
        ((Control)panel_TypeDB).Size = new Size(512, 66);
        ((Control)panel_TypeDB).TabIndex = 23;
        ((Control)panel_TypeDB).Visible = false;
        ((Control)label8).AutoSize = true;
        ((Control)label8).Location = new Point(329, 9);
        ((Control)label8).Name = "label8";
        ((Control)label8).Size = new Size(48, 15);
        ((Control)label8).TabIndex = 3;
        ((Control)label8).Text = "label8_";
        label8.TextAlign = ContentAlignment.MiddleLeft;
        ((ComboBox)linkedComboBoxReferenceUnit).DropDownStyle = ComboBoxStyle.DropDownList;
        ((ListControl)linkedComboBoxReferenceUnit).FormattingEnabled = true;
        linkedComboBoxReferenceUnit.Items_Dynamical = true;
        linkedComboBoxReferenceUnit.LabelAssociated = label8;
        ((Control)linkedComboBoxReferenceUnit).Location = new Point(325, 28);
        ((Control)linkedComboBoxReferenceUnit).Name = "linkedComboBoxReferenceUnit";
        linkedComboBoxReferenceUnit.Notify_Changes = false;
        ((Control)linkedComboBoxReferenceUnit).Size = new Size(158, 23);
        ((Control)linkedComboBoxReferenceUnit).TabIndex = 2;
        ((ComboBox)linkedComboBoxReferenceUnit).SelectedIndexChanged += linkedComboBoxReferenceUnit_SelectedIndexChanged;
        ((Control)label7).AutoSize = true;
        ((Control)label7).Location = new Point(16, 7);
        ((Control)label7).Name = "label7";
        ((Control)label7).Size = new Size(48, 15);
        ((Control)label7).TabIndex = 1;
        ((Control)label7).Text = "label7_";
        label7.TextAlign = ContentAlignment.MiddleLeft;
        ((ComboBox)linkedComboBox_TypeDB).DropDownStyle = ComboBoxStyle.DropDownList;
        ((Control)linkedComboBox_TypeDB).Font = new Font("Microsoft Sans Serif", 9f);
        linkedComboBox_TypeDB.Items_Dynamical = true;
        linkedComboBox_TypeDB.LabelAssociated = label7;
        ((Control)linkedComboBox_TypeDB).Location = new Point(6, 27);
        ((Control)linkedComboBox_TypeDB).Name = "linkedComboBox_TypeDB";
        linkedComboBox_TypeDB.Notify_Changes = false;
        ((Control)linkedComboBox_TypeDB).Size = new Size(304, 23);
        ((Control)linkedComboBox_TypeDB).TabIndex = 0;
        ((ComboBox)linkedComboBox_TypeDB).SelectedIndexChanged += linkedComboBox_TypeDB_SelectedIndexChanged;
        ((Control)buttonDB1).Location = new Point(286, 316);
        ((Control)buttonDB1).Name = "buttonDB1";
        ((Control)buttonDB1).Size = new Size(91, 45);
        ((Control)buttonDB1).TabIndex = 13;
        ((Control)buttonDB1).Text = "Select from database";
        ((ButtonBase)buttonDB1).UseVisualStyleBackColor = true;
        ((Control)buttonDB1).Click += buttonDB_Click;
        ((ContainerControl)this).AutoScaleDimensions = new SizeF(7f, 15f);
        ((Form)this).ClientSize = new Size(1013, 690);
        ((Control)this).Controls.Add((Control)(object)groupBox_Infiltration);
        ((Control)this).Controls.Add((Control)(object)groupBox_VentilationControl);
        ((Control)this).Controls.Add((Control)(object)groupBox_DIN4108_2_Vent);
        ((Control)this).Controls.Add((Control)(object)panel_editTable_DayProfileEmis);
        ((Control)this).Controls.Add((Control)(object)panel_TypeDB);
        ((Control)this).Controls.Add((Control)(object)panel_editTable_DayProfile);
        ((Control)this).Controls.Add((Control)(object)panelGraph);
        ((Control)this).Controls.Add((Control)(object)editTable_AdditionaData);
        ((Control)this).Controls.Add((Control)(object)editTable_Periods);
        ((Control)this).Controls.Add((Control)buttonDB1);
        ((Control)this).Name = "Form_EditPeriods_WUFIplus";
        ((Control)this).SizeChanged += Form_EditPeriods_WUFIplus_SizeChanged;
        ((Control)this).VisibleChanged += Form_EditPeriods_WUFIplus_VisibleChanged;
        ((Control)this).Controls.SetChildIndex((Control)(object)buttonDB1, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)editTable_Periods, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)editTable_AdditionaData, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)panelGraph, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)panel_editTable_DayProfile, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)panel_TypeDB, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)panel_editTable_DayProfileEmis, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)groupBox_DIN4108_2_Vent, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)groupBox_VentilationControl, 0);
        ((Control)this).Controls.SetChildIndex((Control)(object)groupBox_Infiltration, 0);
        ((Control)panelGraph).ResumeLayout(false);
        ((Control)panelGraph).PerformLayout();
        ((Control)groupBox_VentilationControl).ResumeLayout(false);
        ((Control)panel2).ResumeLayout(false);
        ((Control)panel2).PerformLayout();
        ((Control)groupBox_Infiltration).ResumeLayout(false);
        ((Control)groupBox_Infiltration).PerformLayout();
        ((Control)groupBox_DIN4108_2_Vent).ResumeLayout(false);
        ((Control)groupBox_DIN4108_2_Vent).PerformLayout();
        ((Control)panel_editTable_DayProfileEmis).ResumeLayout(false);
        ((Control)panel_editTable_DayProfile).ResumeLayout(false);
        ((Control)panel_TypeDB).ResumeLayout(false);
        ((Control)panel_TypeDB).PerformLayout();
        ((Control)this).ResumeLayout(false);
    }
}
