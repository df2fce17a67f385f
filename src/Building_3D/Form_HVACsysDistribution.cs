/*
 * Windows Forms dialog that edits the heat and cooling emitters of an HVAC system's distribution:
 * radiators, TABS, cooling fountain devices or air distribution units. editTable1 lists the
 * devices, editTable_TABS shows the row selected in it, and editTableCommonTABSdata holds settings
 * shared by all TABS. setData must run first. It stores the system and picks the columns and bound
 * list, either from the constructor mode or, for other modes, from dhs.Definition.Val. It also
 * sets coRadiator and stacks the visible tables top to bottom. The table event handlers then check
 * the same mode, Definition value and coRadiator to map columns to fields, reset ids that depend
 * on an edited cell, and refresh the detail table.
 */
namespace Building_3D
{
  using RS_Forms;  
  using BranoRia;
  using MelmeLio;
  using System.Windows.Forms;
  public class Form_HVACsysDistribution  : Form_BaseIntDialog
  { 
    /// <summary>
    /// Chooses what editTable_TABS shows: true means the selected radiator's supply temperature,
    /// false means TABS or fountain detail rows. It starts true and is reassigned only in some
    /// setData branches.
    /// </summary>
    bool coRadiator = true;
    d_HVACsys dhs = null;
    /// <summary>
    /// Fallback component used by setTABSdata when a device's component id is not found. It is
    /// created only in the fountain and TABS branches of setData.
    /// </summary>
    d_Component dcDummy = null;
    EditTable editTable1;
    EditTable editTable_TABS;
    EditTable editTableCommonTABSdata;
    Label labelNotRelevant_;
    /// <summary>
    /// Set once by the constructor: 1 shows radiators, 2 shows TABS with heating and cooling power,
    /// and any other value lets dhs.Definition.Val decide the layout.
    /// </summary>
    int General_RadiatorType4_TABSType4 = 0;

    /// <summary>
    /// The mode is stored before InitializeComponent and Translate, so it is already set when
    /// setData runs.
    /// </summary>
    public Form_HVACsysDistribution(int General_RadiatorType4_TABSType4):base()
    {
      this.General_RadiatorType4_TABSType4 = General_RadiatorType4_TABSType4;
      InitializeComponent();
      Translate();
      this.HelpID = 83;
    }

    public override void setData(object o)
    {
      this.dhs = (d_HVACsys)o;
      d_HVACsysDistribution hvsd = this.dhs.Distribution;

      // Refreshes the shared zone list from this building before any table is bound, so the zone
      // column can offer the current zones.
      SC_ProgData.setList_HeatedZoneAttachement(dhs.pVar.Building);

      // Running top position; each table shown below editTable1 is placed from this value.
      int topNow = this.editTable1.Top;
      if (General_RadiatorType4_TABSType4==1)
      { // radiators
        editTable_TABS.Visible=false;
        editTableCommonTABSdata.Visible = false;
        this.labelNotRelevant_.Visible = false;
        coRadiator = true;
        editTable1.Caption = SC_D.tr("Radiators");
        // Column order matches editTable1_OnGetInfoCell_Object: col 1 is the number, 2 the name, 3
        // the zone, 4 the nominal power, 5 the radiant part.
        editTable1.setColumns("#", 30, "Nr.", "#", 200, "Name", "#", 200, "Zone",
          "#", 90, "Nominal heat", "~", "power", "~", UNITid.Watt, "#", 90, "Radiant part",
          "~", UNITid.Nothing, "#", 80, false, " ");
        editTable1.setData_cBasicArrayList(hvsd.List_Radiator);            
      }
      else if (General_RadiatorType4_TABSType4 == 2)
      {
        editTable_TABS.Visible = false;
        editTableCommonTABSdata.Visible = false;
        this.labelNotRelevant_.Visible = false;
        dcDummy = new d_Component(this.dhs.pVar);
        coRadiator = false;
        editTable1.Caption = SC_D.tr("TABS");
        editTable1.setColumns("#", 30, "Nr.", "#", 150, "Name", "#", 150, "Zone",
          "#", 150, "Component", "#", 150, "Layer", "#", 90, "Nominal", "~", "heating",
          "~", "power", "~", UNITid.Watt, "#", 90, "Nominal", "~", "cooling",
          "~", "power", "~", UNITid.Watt, "#", 78, false, " ");          
        editTable1.setData_cBasicArrayList(hvsd.List_Tab);                            
          
        // Puts the shared table 3 pixels under the device table; with the designer values (top 9,
        // height 236) that is 9 + 236 + 3 = 248.
        editTableCommonTABSdata.Top = (topNow +this.editTable1.Height+3);
        editTableCommonTABSdata.Visible = true;        
        // These three values are indexData 0, 1 and 2 in the editTableCommonTABSdata handlers, so
        // index 2 is LimitRHSurface and index 1 is LimitSurfaceHumidity.
        this.editTableCommonTABSdata.setData_ArraycBasic_AddFirstColumn(
          hvsd.PreventSurfaceCondensationTABS, hvsd.LimitSurfaceHumidity, hvsd.LimitRHSurface);
      }
      else
      {  
        // The five shared TABS temperature settings are shown only when the system has detailed
        // TABS data.
        if (this.dhs.hasTABSdetailed())
        {
          this.editTableCommonTABSdata.setData_ArraycBasic_AddFirstColumn(hvsd.DesignSupplyTemperatureTABS,
           hvsd.SetpointReturnTemperatureLowTABS, hvsd.AverageOutdoorTemperatureLowTABS,
           hvsd.SetpointReturnTemperatureHighTABS, hvsd.AverageOutdoorTemperatureHighTABS);
          editTableCommonTABSdata.Visible = true;
        }
        else editTableCommonTABSdata.Visible=false;
        
        // Only definitions above 101 get a device table; 101 and below show the "not relevant"
        // label instead.
        if (this.dhs.Definition.Val > 101)
        {
          if (this.dhs.Definition.Val == 1100)
          {// klimt brunnen
            // Widens column 1 of the detail table to 140 so the fountain row titles fit.
            this.editTable_TABS.setColumnWidth(1, 140, false);
            dcDummy = new d_Component(this.dhs.pVar);
            coRadiator = false;
            editTable1.Caption = SC_D.tr("Cooling fountain devices");
            editTable1.setColumns("#", 30, "Nr.", "#", 150, "Name", "#", 150, "Zone",
              "#", 150, "Component", "#", 78, false, " ");
            editTable1.setData_cBasicArrayList(hvsd.List_TabKlimaBrunnen, 1);
            setTABSdata();
          }
          else if (this.dhs.Definition.Val == 1200)
          { // aud                    
            coRadiator = false;
            editTable1.Caption = SC_D.tr("Air distribution units");
            editTable1.setColumns("#", 30, "Nr.", "#", 150, "Name", "#", 150, "Zone",
              "#", 80, "Evaporator", "~", "surface area", "~", UNITid.m2, "#", 80, 
              "Evaporator", "~", "heat flow", "~", "coefficient", "~", UNITid.W_m2K4,
              "#", 80, "Indoor air", "~", "distribution", "~", "fan power", "~", 
              UNITid.W, "#", 80, "Maximal", "~", "liquid", "~", "massflow", "~", UNITid.kg_s,
              "#", 78, false, " ");
            editTable1.setData_cBasicArrayList(hvsd.List_SplitDistributionUnit, 1);

            // Air distribution units have no per-row detail data, so the detail table stays
            // hidden.
            this.editTable_TABS.Visible = false;
          }
          else if (this.dhs.Definition.Val == 103 || this.dhs.Definition.Val == 104)
          {
            dcDummy = new d_Component(this.dhs.pVar);
            coRadiator = false;            
            editTable1.Caption = SC_D.tr("TABS");
            editTable1.setColumns("#", 30, "Nr.", "#", 150, "Name", "#", 150, "Zone",
              "#", 150, "Component", "#", 150, "Layer", "#", 78, false, " ");
            editTable1.setData_cBasicArrayList(hvsd.List_Tab, 1);
          }
          else
          {
            coRadiator = true;
            editTable1.Caption = SC_D.tr("Radiator");
            editTable1.setColumns("#", 30, "Nr.", "#", 120, "Name", "#", 120, "Zone",
              "#", 90, "Nominal heat", "~", "power of the", "~", "used radiator", "~", UNITid.Watt,
              "#", 90, "Mass of radiator", "~", "including water", "~", UNITid.kg, "#", 90,
              "Radiator", "~", "exponent", "#", 90, "Maximal radiator", "~", "mass flow", "~", UNITid.kg_s,
              "#", 78, false, " ");
            editTable1.setData_cBasicArrayList(hvsd.List_Radiator, 1);
          }
          // Moves the device table back to the saved top and advances topNow past its height, so
          // the tables below are stacked under it.
          editTable1.Top = topNow;
          topNow = editTable1.Top + this.editTable1.Height;
          editTable1.Visible = true;
        }
        else
        {
          editTable1.Visible = false;      
          // With no device table shown, the label takes its place near the top-left corner.
          labelNotRelevant_.Top = 10+labelNotRelevant_.Height;
          labelNotRelevant_.Left = 10;          
          labelNotRelevant_.Visible = true;
          this.editTable_TABS.Visible = false;
        }
                 
        // coRadiator comes from the branch above; in the not-relevant branch it keeps its previous
        // value, which is true on the first call.
        if (coRadiator)
        {
          this.editTable_TABS.Caption = SC_D.tr("Radiator data");            
          this.setRadiatorData();
        }
        else if (this.dhs.Definition.Val == 103 || this.dhs.Definition.Val == 104)
        {                      
          // Stacks the detail table under editTable1, then the shared table 3 pixels lower, in
          // that order, because each Top depends on the height above it.
          this.editTable_TABS.Top = topNow;
          this.editTable_TABS.Visible = true;
          topNow = editTable_TABS.Top + this.editTable_TABS.Height;
          this.editTableCommonTABSdata.Top = topNow+3;          
          this.setTABSdata();
        }                
      }
    }

    /// <summary>
    /// Supplies the value for each cell of editTable1 by casting the row object to the device type
    /// chosen by the same tests setData uses. Col 1 is left to the table's own numbering. Col 2 is
    /// the name and col 3 the zone; the columns after that depend on the device type.
    /// </summary>
    private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
    {
      // With Definition 4 the constructor mode decides the row type: mode 1 means d_Radiator, any
      // other mode means d_Tab.
      if (this.dhs.Definition.Val == 4)
      {
        if (General_RadiatorType4_TABSType4 == 1)
        {  // radiators              
          d_Radiator dr = (d_Radiator)oData;
          if (col == 2) o = dr.Name;
          else if (col == 3) o = dr.IdentNrZone;
          else if (col == 4) o = dr.NominalHeatPowerUsedEmitter;
          else if (col == 5) o = dr.RadiantPart;                  
        }
        else
        {   // TABS               
          d_Tab dr = (d_Tab)oData;
          if (col == 2) o = dr.Name;
          else if (col == 3) o = dr.IdentNrZone;
          else if (col == 4)
          {
            // Before returning the component id, the shared component list is refilled for this
            // row's zone, so the choices match the row being drawn.
            SC_ProgData.setList_OpaqueComponentsZoneAttachement(this.dhs.pVar.Building, dr.IdentNrZone.Val, false);              
            o = dr.IdentNrComponent;
          }
          else if (col == 5)
          {
            // The layer list is refilled from the row's component in the same way before its layer
            // id is returned.
            SC_ProgData.setList_LayersComponent(this.dhs.pVar.Building, dr.IdentNrComponent.Val);              
            o = dr.IdentNrLayerComponent;
          }
          else if (col == 6) o = dr.NominalHeatPower;
          else if (col == 7) o = dr.NominalCoolingPower;
        }
      }
      else if (this.dhs.Definition.Val == 1100)
      {        
        d_TabKlimaBrunnen dkb = (d_TabKlimaBrunnen)oData;
        if (col == 2) o = dkb.Name;
        else if (col == 3) o = dkb.IdentNrZone;
        else if (col == 4) 
        {
          SC_ProgData.setList_OpaqueComponentsZoneAttachement(this.dhs.pVar.Building, dkb.IdentNrZone.Val,true);
          o = dkb.IdentNrComponent;
        }        
      }
      else if (this.dhs.Definition.Val == 1200)
      {
        d_SplitDistributionUnit aud = (d_SplitDistributionUnit)oData;
        if (col == 2) o = aud.Name;
        else if (col == 3) o = aud.IdentNrZone;
        else if (col == 4) o = aud.EvaporatorSurfaceArea;
        else if (col == 5) o = aud.EvaporatorHeatFlowCoefficient;
        else if (col == 6) o = aud.IndoorAirDistributionFanPower;
        else if (col == 7) o = aud.MaximalLiquidMassflow;
      }
      else if (this.dhs.Definition.Val == 103 || this.dhs.Definition.Val == 104)
      {        
        d_Tab dr = (d_Tab)oData;
        if (col == 2) o = dr.Name;
        else if (col == 3) o = dr.IdentNrZone;
        else if (col == 4)
        {
          SC_ProgData.setList_OpaqueComponentsZoneAttachement(this.dhs.pVar.Building, dr.IdentNrZone.Val, false);              
          o = dr.IdentNrComponent;
        }
        else if (col == 5)
        {
          SC_ProgData.setList_LayersComponent(this.dhs.pVar.Building, dr.IdentNrComponent.Val);              
          o = dr.IdentNrLayerComponent;
        }             
      }
      else
      {
        d_Radiator dr = (d_Radiator)oData;
        if (col == 2) o = dr.Name;
        else if (col == 3) o = dr.IdentNrZone;
        else if (col == 4) o = dr.NominalHeatPowerUsedEmitter;
        else if (col == 5) o = dr.MassEmitterIncludingWater;
        else if (col == 6) o = dr.Radiator_exponent;
        else if (col == 7) o = dr.MaxiamalEmitterMassflow;                
      }
    }

    /// <summary>
    /// Reacts to an edited cell of editTable1. With Definition 4 it does nothing. Otherwise it
    /// either reloads the radiator detail or resets ids that depend on the edited cell.
    /// </summary>
    private void editTable1_onDataChanged(int indexData, object oData, int col)
    {
      if (this.dhs.Definition.Val == 4)
        return;
      if (coRadiator)
        this.setRadiatorData();
      else if (this.dhs.Definition.Val == 1100)
      {
        // Only a component change (col 4) matters here, because the fountain detail shows the
        // component's area.
        if (col == 4)
        {
          d_TabKlimaBrunnen dc = (d_TabKlimaBrunnen)oData;
          editTable1.Invalidate();
          setTABSdata();
        }      
      }      
      else if (this.dhs.Definition.Val == 103 || this.dhs.Definition.Val == 104)
      {
        d_Tab dc = (d_Tab)oData;
        if (col == 3 || col == 4)
        {
          if (col == 3)
          {
            // A new zone makes the old component and layer invalid, so both are set to -1 and
            // setTABSdata falls back to dcDummy for the area.
            dc.IdentNrComponent.Val = -1;
            dc.IdentNrLayerComponent.Val = -1;
          }
          else
          {            
            // A new component keeps the zone but invalidates the layer; the detail is reloaded so
            // the area follows the new component.
            dc.IdentNrLayerComponent.Val = -1;
            setTABSdata();
          }
          // Redraws the row so the reset ids appear at once.
          editTable1.Invalidate();
        }      
      }

    }

    /// <summary>
    /// Binds the selected radiator's design supply temperature to editTable_TABS; nothing is bound
    /// when no row is selected.
    /// </summary>
    private void setRadiatorData()
    {
      d_Radiator dh = (d_Radiator)this.editTable1.ActObject();
      if (dh != null)
      {                
        this.editTable_TABS.setData_ArraycBasic_AddFirstColumn(dh.DesignSupplyTemperature);
      }
    }

    /// <summary>
    /// Fills editTable_TABS from the row selected in editTable1. The first value is Area_NV of the
    /// row's component, or of dcDummy when the id finds no component, for example after it was
    /// reset to -1.
    /// </summary>
    private void setTABSdata()
    {
      if (this.dhs.Definition.Val == 1100)
      {
        d_TabKlimaBrunnen dh = (d_TabKlimaBrunnen)this.editTable1.ActObject();
        if (dh != null)
        {          
          d_Component dco = this.dhs.pVar.Building.ListComponent.getComponent(
          dh.IdentNrComponent.Val);
          if (dco == null)
            dco = dcDummy;
          this.editTable_TABS.setData_ArraycBasic_AddFirstColumn(dco.Area_NV, dh.HeightWall,
            dh.EmissionWater, dh.BothSides, dh.AirVelocity,dh.Control);
          // The caption uses a 1-based row number: ActIndex 0 gives "Cooling fountain 1: data".
          this.editTable_TABS.Caption = SC_D.tr("Cooling fountain") + " " + (this.editTable1.ActIndex() + 1).ToString() + ": " + 
            SC_D.tr("data");
        }
      }
      else if (this.dhs.Definition.Val == 103 || this.dhs.Definition.Val == 104)
      {
        d_Tab dh = (d_Tab)this.editTable1.ActObject();
        if (dh != null)
        {
          d_Component dco = this.dhs.pVar.Building.ListComponent.getComponent(
          dh.IdentNrComponent.Val);
          if (dco == null)
            dco = dcDummy;
          this.editTable_TABS.setData_ArraycBasic_AddFirstColumn(dco.Area_NV, dh.distance_between_pipe,
            dh.EdgeAreaWidth,
            dh.inner_pipe_diameter,
            dh.pipe_wall_thickness, dh.thermal_conductivity_of_pipewall,
            dh.max_mass_flow);
          this.editTable_TABS.Caption = "TABS " + (this.editTable1.ActIndex() + 1).ToString() + ": " +
            SC_D.tr("data");
        }
      }
    }

    /// <summary>
    /// When radiator data is shown every row is editable; otherwise row 1 is read-only.
    /// </summary>
    private void editTable_TABS_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    {
      if (this.coRadiator)
        ReadOnly = false;
      else
        ReadOnly = row == 1;
    }

    /// <summary>
    /// Reloads the fountain or TABS detail whenever another row is selected, so editTable_TABS
    /// always matches the selection.
    /// </summary>
    private void editTable1_OnChangeObjectSelected(object oData)
    {
      if (this.dhs.Definition.Val == 1100 || this.dhs.Definition.Val == 103 || this.dhs.Definition.Val == 104)
      {
        setTABSdata();
      }
    }

    /// <summary>
    /// In TABS mode the LimitRHSurface value (index 2) can be edited only while
    /// LimitSurfaceHumidity is true.
    /// </summary>
    private void editTableCommonTABSdata_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
    {
      if (this.General_RadiatorType4_TABSType4 == 2)
      {
        if (indexData == 2)
        {
          ReadOnly = !this.dhs.Distribution.LimitSurfaceHumidity.Val;
        }
      }
    }

    private void editTableCommonTABSdata_onDataChanged(int indexData, object oData, int col)
    {
      if (this.General_RadiatorType4_TABSType4 == 2)
      {
        // Toggling LimitSurfaceHumidity (index 1) redraws the table, so the read-only state of
        // index 2 updates at once.
        if (indexData == 1)
        {
          this.editTableCommonTABSdata.Invalidate();
        }
      }
    }


    #region Component Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on an explicit Dispose call; the base class
      // releases the rest in both cases.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.editTable1 = new MelmeLio.EditTable();
      this.editTable_TABS = new MelmeLio.EditTable();
      this.editTableCommonTABSdata = new MelmeLio.EditTable();
      this.labelNotRelevant_ = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // editTable1
      // 
      this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable1.AdjustHeightToCount = true;
      this.editTable1.Always_SelectedRow = false;
      this.editTable1.BackColor = System.Drawing.SystemColors.Control;
      this.editTable1.Button_Copy = true;
      this.editTable1.Button_Delete = true;
      this.editTable1.Button_Insert = true;
      this.editTable1.Button_New = true;
      this.editTable1.Caption = "Radiator";
      this.editTable1.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTable1.Column_Width = new int[] {
        30,
        120,
        120,
        90,
        90,
        90,
        90,
        90,
        90};
      this.editTable1.ComboBox_toolStrip = false;
      this.editTable1.Count_Columns = 8;
      this.editTable1.Count_Rows = 6;
      this.editTable1.FirstColumn_Numbers = true;
      this.editTable1.Fit_CountRows_ToHeight = false;
      this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable1.Height_Heading = 65;
      this.editTable1.Label_toolStrip = false;
      this.editTable1.Location = new System.Drawing.Point(12, 9);
      this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable1.MaxLength_EditString = 100;
      this.editTable1.MoveRow_UpDown = false;
      this.editTable1.Name = "editTable1";
      this.editTable1.Notify_Changes = true;
      this.editTable1.ScrollBar_Always = false;
      this.editTable1.Size = new System.Drawing.Size(815, 236);
      this.editTable1.TabIndex = 1;
      this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable1.Tool_Strip = true;
      this.editTable1.Translate_Caption = true;
      this.editTable1.Translate_ColumnTitles = true;
      this.editTable1.Width_Design = 815;
      this.editTable1.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
      this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
      this.editTable1.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable1_OnChangeObjectSelected);
      // 
      // editTable_TABS
      // 
      this.editTable_TABS.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTable_TABS.AdjustHeightToCount = true;
      this.editTable_TABS.Always_SelectedRow = false;
      this.editTable_TABS.BackColor = System.Drawing.SystemColors.Control;
      this.editTable_TABS.Button_Copy = false;
      this.editTable_TABS.Button_Delete = false;
      this.editTable_TABS.Button_Insert = false;
      this.editTable_TABS.Button_New = false;
      this.editTable_TABS.Caption = "TABS data";
      this.editTable_TABS.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTable_TABS.Column_Width = new int[] {
        300,
        80};
      this.editTable_TABS.ComboBox_toolStrip = false;
      this.editTable_TABS.Count_Columns = 2;
      this.editTable_TABS.Count_Rows = 6;
      this.editTable_TABS.FirstColumn_Numbers = false;
      this.editTable_TABS.Fit_CountRows_ToHeight = false;
      this.editTable_TABS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable_TABS.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable_TABS.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTable_TABS.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTable_TABS.Height_Heading = 0;
      this.editTable_TABS.Label_toolStrip = false;
      this.editTable_TABS.Location = new System.Drawing.Point(11, 253);
      this.editTable_TABS.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTable_TABS.MaxLength_EditString = 100;
      this.editTable_TABS.MoveRow_UpDown = false;
      this.editTable_TABS.Name = "editTable_TABS";
      this.editTable_TABS.Notify_Changes = true;
      this.editTable_TABS.ScrollBar_Always = false;
      this.editTable_TABS.Size = new System.Drawing.Size(384, 171);
      this.editTable_TABS.TabIndex = 2;
      this.editTable_TABS.TextPosition_HeadingCells = new int[] {
        1};
      this.editTable_TABS.Tool_Strip = false;
      this.editTable_TABS.Translate_Caption = true;
      this.editTable_TABS.Translate_ColumnTitles = false;
      this.editTable_TABS.Width_Design = 384;
      this.editTable_TABS.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_TABS_OnGetInfoCell_ReadOnly);
      // 
      // editTableCommonTABSdata
      // 
      this.editTableCommonTABSdata.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
      this.editTableCommonTABSdata.AdjustHeightToCount = true;
      this.editTableCommonTABSdata.Always_SelectedRow = false;
      this.editTableCommonTABSdata.BackColor = System.Drawing.SystemColors.Control;
      this.editTableCommonTABSdata.Button_Copy = false;
      this.editTableCommonTABSdata.Button_Delete = false;
      this.editTableCommonTABSdata.Button_Insert = false;
      this.editTableCommonTABSdata.Button_New = false;
      this.editTableCommonTABSdata.Caption = "All TABS data";
      this.editTableCommonTABSdata.Column_Titles = new string[] {
        "xx",
        "xx"};
      this.editTableCommonTABSdata.Column_Width = new int[] {
        300,
        80};
      this.editTableCommonTABSdata.ComboBox_toolStrip = false;
      this.editTableCommonTABSdata.Count_Columns = 2;
      this.editTableCommonTABSdata.Count_Rows = 6;
      this.editTableCommonTABSdata.FirstColumn_Numbers = false;
      this.editTableCommonTABSdata.Fit_CountRows_ToHeight = false;
      this.editTableCommonTABSdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTableCommonTABSdata.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTableCommonTABSdata.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editTableCommonTABSdata.ForeColor = System.Drawing.SystemColors.ControlText;
      this.editTableCommonTABSdata.Height_Heading = 0;
      this.editTableCommonTABSdata.Label_toolStrip = false;
      this.editTableCommonTABSdata.Location = new System.Drawing.Point(12, 435);
      this.editTableCommonTABSdata.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.editTableCommonTABSdata.MaxLength_EditString = 100;
      this.editTableCommonTABSdata.MoveRow_UpDown = false;
      this.editTableCommonTABSdata.Name = "editTableCommonTABSdata";
      this.editTableCommonTABSdata.Notify_Changes = true;
      this.editTableCommonTABSdata.ScrollBar_Always = false;
      this.editTableCommonTABSdata.Size = new System.Drawing.Size(384, 171);
      this.editTableCommonTABSdata.TabIndex = 4;
      this.editTableCommonTABSdata.TextPosition_HeadingCells = new int[] {
        1};
      this.editTableCommonTABSdata.Tool_Strip = false;
      this.editTableCommonTABSdata.Translate_Caption = true;
      this.editTableCommonTABSdata.Translate_ColumnTitles = true;
      this.editTableCommonTABSdata.Width_Design = 384;
      this.editTableCommonTABSdata.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableCommonTABSdata_OnGetInfoCell_ReadOnly);
      this.editTableCommonTABSdata.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableCommonTABSdata_onDataChanged);
      // 
      // labelNotRelevant_
      // 
      this.labelNotRelevant_.AutoSize = true;
      this.labelNotRelevant_.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.labelNotRelevant_.Location = new System.Drawing.Point(612, 393);
      this.labelNotRelevant_.Name = "labelNotRelevant_";
      this.labelNotRelevant_.Size = new System.Drawing.Size(72, 15);
      this.labelNotRelevant_.TabIndex = 5;
      this.labelNotRelevant_.Text = "Not relevant";
      this.labelNotRelevant_.Visible = false;
      // 
      // Form_HVACsysDistribution
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(872, 633);
      this.Controls.Add(this.labelNotRelevant_);
      this.Controls.Add(this.editTableCommonTABSdata);
      this.Controls.Add(this.editTable_TABS);
      this.Controls.Add(this.editTable1);
      this.Name = "Form_HVACsysDistribution";
      this.Controls.SetChildIndex(this.editTable1, 0);
      this.Controls.SetChildIndex(this.editTable_TABS, 0);
      this.Controls.SetChildIndex(this.editTableCommonTABSdata, 0);
      this.Controls.SetChildIndex(this.labelNotRelevant_, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    #endregion

  }

}
