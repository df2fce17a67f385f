/*
 * Holds one HVAC system of a variant: its type (Definition), devices, zone shares, distribution,
 * domestic hot water (DHW) period data and calculation results. It also moves these between
 * storage, the tree view, the input forms, the dynamic calculation, the graphs and the printed
 * report. Definition.Val chooses most branches: user-defined, quick start, or values above 100,
 * with 101 to 999 also enabling detailed DHW data. CreateSystemPredefined rebuilds the device list
 * from that value, and CheckData_WUFIplus validates the system before a calculation.
 * GenerateCurves fills Results.ListDevResults and registers curves in pVar.Graph, and
 * endWUFIplusCalc then walks that same list, so it must run after GenerateCurves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BranoRia;
using RS_Output;
using RS_Forms;
using TallaNia;
using RS_Calculator;
using RS_Film;

using static Building_3D.Properties.Resources;
using static Building_3D.SC_ProgData;

namespace Building_3D
{
  public partial class d_HVACsys : C_Basic
  {
    #region cotructor, variables
    /// <summary>
    /// Static, so every system shares them and a chosen tab stays selected when the user switches
    /// systems; each is handed to exactly one setNewFormTabs or CreateFormTabs call below.
    /// </summary>
    public static Int_N tabIndex1 = new Int_N(0), tabIndex2 = new Int_N(0), tabIndex3 = new Int_N(0), tabIndex4 = new Int_N(0), tabIndex5 = new Int_N(0),
                        tabIndexResults = new Int_N(0);

   // Store
    public Int_N IdentNr = new Int_N(-1);
    public String_N Name = new String_N("", "Name", 40);
    /// <summary>
    /// Drives form layout, predefined devices, checks, curves and report content; compared against
    /// i_SysDef members and against the thresholds 100 and 1000.
    /// </summary>
    public Int_NV Definition = new Int_NV("System type", 1, indexList_HVACsysDefinition);
    /// <summary>
    /// Read and written only in the positional branch of getObjects; removing it would shift every
    /// value that follows it in that sequence.
    /// </summary>
    public Int_NV typeSysPredefined_NotUsedSinceV27 = new Int_NV("Type predefined system", 1, indexList_HVACsysDefinition);
    public dPH_HVACsys PH_HVACsys;
    /// <summary>
    /// The constructor makes device ident numbers start at 1 and gives the list a check against
    /// pVar.HVAC.
    /// </summary>
    public List_HVACdevice ListHVACdevice = new List_HVACdevice();
    /// <summary>
    /// Each entry holds five SharePercent values per zone, read by UsedByZone and by the input-data
    /// report.
    /// </summary>
    public List_HVAC_ZoneAssign ListHVAC_ZoneAssign = new List_HVAC_ZoneAssign();
    public d_HVACsysDistribution Distribution;
    /// <summary>
    /// A percentage limited to 0 to 100, and only part of the positional branch of getObjects.
    /// </summary>
    public String_NV CoverageDHW_ = new String_NV("Coverage of DHW", UNITid.percent, "", 6, 0, 100);
    /// <summary>
    /// Printed by CreateOutput_MainResults only when it holds at least one entry.
    /// </summary>
    public C_SimpleErgArrayList mainResults = new C_SimpleErgArrayList();
    public d_HVACsysResults Results = new d_HVACsysResults();
    /// <summary>
    /// Water uptake periods; ActualizeStartEndDateTime shifts them, and CheckData_WUFIplus checks
    /// them only when DHW_DetailedRelevant is true.
    /// </summary>
    public List_Period ListPeriodDHW = new List_Period(PeriodsNr.HVACsys_WaterUptake, null);
    public List_Period ListPeriodColdWaterTemperature = new List_Period(PeriodsNr.HVACsys_ColdWaterTemperature, null);
    /// <summary>
    /// Defaults to litres per day and is stored together with the water uptake data.
    /// </summary>
    public Int_N UnitDHW = new Int_N("Unit", (int)UNITid.litre_day, indexList_Units, (int)UNITid.litre_day);
    public d_File_Data FileDataDHW = new d_File_Data(UNITid.none);
    /// <summary>
    /// Cold water temperature file data is in degrees Celsius, matching UniColdWaterTemperature
    /// used in its check.
    /// </summary>
    public d_File_Data FileDataColdWaterTemperature = new d_File_Data(UNITid.degC, indexListPeriodicFileOptClimate);


    // Temporar during calcultiin
    public d_Variant pVar;
    /// <summary>
    /// GenerateCurves reads both when it creates curves; indexDevDHW also forms part of the DHW
    /// curve identifier.
    /// </summary>
    public int index_dll, indexDevDHW;
    /// <summary>
    /// Six entries each, the same count as the usage slots every device gets in
    /// CreateSystemPredefined_AddDevice.
    /// </summary>
    public double[] suCoverage = new double[6], suCoverageCorrected = new double[6], suUsage = new double[6];
    /// <summary>
    /// Stays null until the constructor creates it, which is why ToString and SysNr test it before
    /// using TN.Index.
    /// </summary>
    public LinkedTreeNode TN = null;
    public int CountUsed = 0;

    // Orthers
    public Int_N UniColdWaterTemperature = new Int_N("Unit", (int)UNITid.degC, indexList_Units, (int)UNITid.degC);
    /// <summary>
    /// Runs in this order: child objects are built first, then the tree node, then the back links
    /// to this system.
    /// </summary>
    public d_HVACsys(d_Variant pVar)
    {
      this.pVar = pVar;
      // PH_HVACsys must exist before its parentHVACsys and its DHW trunk list are linked further
      // down.
      PH_HVACsys = new dPH_HVACsys(pVar);
      Distribution = new d_HVACsysDistribution(this);
      // TN is still null while ToString runs here, so the first node text has no system number;
      // setTreeNode rewrites it later.
      TN = new LinkedTreeNode(ToString(), this, 51, 51);
      ListHVACdevice.SetMinUniqeIdentNr(1, true);
      // The delegate lets the device list ask pVar.HVAC whether an ident number already exists, so
      // pVar.HVAC must be set before this system is built.
      ListHVACdevice.CheckExternal = new co_Nr_Object(pVar.HVAC.IdNrexists);
      // The device list, the PH distribution and its DHW trunk list all get a link back to this
      // system.
      ListHVACdevice.parentHVACsys = this;
      PH_HVACsys.parentHVACsys = this;
      PH_HVACsys.PH_DistributionDHW.ListTrunk.parentHVACsys = this;
      setHintNrs(this);
    }

    /// <summary>
    /// Three modes: linked-object and save exchange named entries; save_calc writes only Results;
    /// every other mode, load included, reads or writes a fixed positional sequence whose order
    /// must not change.
    /// </summary>
    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      if ((NumGetObjects == Num_GetObjects.getLinkedObjects) || (NumGetObjects == Num_GetObjects.save))
      {
        getObjects(Name, "Name", Definition, "Type", IdentNr, "IdentNr");
        // Outside loading, the zone list is written between the "#_unitsOFF" and "#_unitsON"
        // markers with a "|units|%" suffix in its tag; while loading, the plain tag is read.
        if (!SC_LS.coLoad)
          getObjects(null, "#_unitsOFF", ListHVAC_ZoneAssign, "ZonesCoverage|units|%", "ZoneCoverage", null, "#_unitsON");
        else
          getObjects(ListHVAC_ZoneAssign, "ZonesCoverage", "ZoneCoverage");
        getObjects(Distribution, "Distribution");
        // The periodic DHW data is written only for detailed-DHW definitions, but it is always
        // read on load, so files that contain it are picked up whatever the definition is.
        if (DHW_DetailedRelevant() || SC_LS.coLoad)
        {
          // The water uptake entry carries UnitDHW; the cold water entry passes null for the unit.
          SC_ProgData.getObjects_PeriodicData_XML(this, UnitDHW, FileDataDHW, ListPeriodDHW, "WaterUptake");
          SC_ProgData.getObjects_PeriodicData_XML(this, null, FileDataColdWaterTemperature, ListPeriodColdWaterTemperature, "ColdWaterTemperature");
        }
        getObjects(ListHVACdevice, "Devices", "Device");
        getObjects(PH_HVACsys, "PHDistribution");
      }
      else if (NumGetObjects == Num_GetObjects.save_calc)
      {
        getObjects(Results);
      }
      else
      {
        // True only for a real load with SC_LS.coLoad set; it enables the version-dependent reads
        // below.
        bool coCheckDataVersionNrHVAC27 = (NumGetObjects == Num_GetObjects.load) && SC_LS.coLoad;
        // Positional order: each object takes the next value in the stream, so inserting or
        // reordering members here breaks older data.
        getObjects(Name, Definition, ListHVACdevice, typeSysPredefined_NotUsedSinceV27, ListHVAC_ZoneAssign, CoverageDHW_, PH_HVACsys);
        // For data versions below 35, a placeholder from SC_D.create_C_Basic_Fictiv takes the
        // value stored at this position, keeping later fields aligned; it is not kept.
        if (coCheckDataVersionNrHVAC27 && (SC_LS.DataVersion < 35))
          getObjects(SC_D.create_C_Basic_Fictiv(1, 4));
        getObjects(mainResults);
        // The same alignment step is used for data versions below 36, with a placeholder list at
        // this position.
        if (coCheckDataVersionNrHVAC27 && (SC_LS.DataVersion < 36))
          getObjects(SC_D.create_List_C_Basic_Fictiv(2, 1, 1, 11));
        getObjects(ListPeriodDHW, UnitDHW, FileDataDHW, Distribution, Results, IdentNr, ListPeriodColdWaterTemperature, FileDataColdWaterTemperature);
      }
    }

    /// <summary>
    /// Builds the tree and title text. Example: TN.Index 1, a Definition that is neither user nor
    /// quick start, coToStringWithName set and Name "Main" give "System 2 (Predefined): Main"
    /// (translated).
    /// </summary>
    public override string ToString()
    {
      string s = SC_D.tr("System");
      if (TN != null)
        s += " " + (TN.Index + 1);
      // Quick start shows its own list text; user-defined and all other definitions show fixed
      // words that pass through SC_D.tr.
      string ss = (Definition.Val == (int)i_SysDef.user) ? "User defined" : ((Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart) ? Definition.getTextList() : "Predefined");
      s += " (" + SC_D.tr(ss) + ")";
      if (coToStringWithName)
        if (Name.s != "") s += ": " + Name.s;
      return s;
    }

    /// <summary>
    /// Gives the same numbered prefix as ToString without the type or name; used for the report
    /// topic heading.
    /// </summary>
    public string SysNr()
    {
      string s = SC_D.tr("System");
      if (TN != null)
        s += " " + (TN.Index + 1);
      return s;
    }

    /// <summary>
    /// Example: TN.Index 0 gives the translated "HVAC/S." followed by 1. Unlike SysNr, it reads TN
    /// without a null test.
    /// </summary>
    public string S_Nr()
    {
      return SC_D.tr("HVAC/S.") + (TN.Index + 1);
    }

    /// <summary>
    /// Removing before adding moves the node to the end of tnp without adding it twice; then the
    /// text and the device children are refreshed.
    /// </summary>
    public void setTreeNode(TreeNode tnp)
    {
      tnp.Nodes.Remove(TN);
      tnp.Nodes.Add(TN);
      TN.Text = ToString();
      setTreeNode();
    }

    public void setTreeNode()
    {
      // Child nodes are rebuilt from the device list each time; while a calculation runs the node
      // is left without children.
      TN.Nodes.Clear();
      if (!isWUFIplusCalculating)
        foreach (d_HVACdevice dev in ListHVACdevice) dev.setTreeNode(TN);
    }

    /// <summary>
    /// True only for the two TABS two-pipe definitions.
    /// </summary>
    public bool hasTABSdetailed()
    {
      return ((Definition.Val == (int)i_SysDef.dynamicHeatingDetailedTABS2PipeSystem) || (Definition.Val == (int)i_SysDef.dynamicHeatingDetailedTABS2PipeSystemOneExternalThermalLoad));
    }

    /// <summary>
    /// Click opens the forms and selects the building in the 3D view; a name change refreshes the
    /// node text; setTabIndexe chooses which tabs the active dialog shows.
    /// </summary>
    public override void doDefault(Num_doDefault dodef)
    {
      doDefault_TreeNode(dodef, TN);
      if (dodef == Num_doDefault.click)
      {
        setForm();
        formOGL.ObjectSelectedExtern(pVar.Building, pVar.Building);
      }
      else if (dodef == Num_doDefault.nameObjectChanged)
      {
        TN.Text = ToString();
      }
      else if (dodef == Num_doDefault.setTabIndexe)
      {
        // During a calculation only tab 4 is offered, whatever dialog is active.
        if (isWUFIplusCalculating)
        {
          Form_BaseIntDialog.SetTabIndexe(4);
        }
        else
        {
          if (Form_BaseIntDialog.NrActDialog == 1) // FormHVAsysSimplified
          {
            // Dialog 1: user systems show 0,2 in DIN4108-2 scope and 0,2,3 otherwise; quick start
            // shows 0,1,2; other definitions show 0,2 in DIN scope, 0,1,3 above 100 and 0,2,3
            // otherwise.
            if (Definition.Val == (int)i_SysDef.user)
              if (Scope_DIN4108_2())
                Form_BaseIntDialog.SetTabIndexe(0, 2);
              else
                Form_BaseIntDialog.SetTabIndexe(0, 2, 3);
            else if (Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart)
              Form_BaseIntDialog.SetTabIndexe(0, 1, 2);
            else
            {
              if (Scope_DIN4108_2())
                Form_BaseIntDialog.SetTabIndexe(0, 2);
              else
              {
                if (Definition.Val > 100)
                  Form_BaseIntDialog.SetTabIndexe(0, 1, 3);
                else
                  Form_BaseIntDialog.SetTabIndexe(0, 2, 3);
              }
            }
          }
          else if (Form_BaseIntDialog.NrActDialog == 2) // Form_HVACsysDistribution
            Form_BaseIntDialog.SetTabIndexe(0, 1);
          else if (Form_BaseIntDialog.NrActDialog == 3) // Form_HVACComponents_C_V_DHW
          {
            // Dialog 3 shows tab 0 for user systems and tab 1 for all other definitions.
            if (Definition.Val == (int)i_SysDef.user)
              Form_BaseIntDialog.SetTabIndexe(0);
            else
              Form_BaseIntDialog.SetTabIndexe(1);
          }
          else if (Form_BaseIntDialog.NrActDialog == 4) // Form_HVACsysDistributionDHWOtherData.cs
          {
            Form_BaseIntDialog.SetTabIndexe(0);
          }
          else if (Form_BaseIntDialog.NrActDialog == 5) // Distribution
          {
            Form_BaseIntDialog.SetTabIndexe(0, 1);
          }
          else if (Form_BaseIntDialog.NrActDialog == 6) // DHW
          {
            Form_BaseIntDialog.SetTabIndexe(0, 1, 2);
          }
          else if (Form_BaseIntDialog.NrActDialog == 7)
          {
            Form_BaseIntDialog.SetTabIndexe(0, 1);
          }
        }
      }
    }

    /// <summary>
    /// The dynamic file list is rebuilt first so the periodic-data forms offer the current files;
    /// the tab forms are built only when coNewForm allows a new form.
    /// </summary>
    public void setForm()
    {
      SC_D.CreateDynamicList(indexListGenerallDynamic1, d.FilesData.ListFiles, false);
      if (coNewForm(this))
      {
        if (Scope_WUFIplus() || Scope_DIN4108_2())
        {
          // Quick start leaves out the zone-share and film tabs that the other definitions in
          // WUFIplus or DIN scope get.
          if (Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart)
          {
            setNewFormTabs(1, this, tabIndex1,
                                "General", CreateFormGeneral(),
                                "Distribution", CreateFormDistribution(),
                                "Report: data & results", Create_FormHVACWUFIplusReport());
          }
          else
          {
            setNewFormTabs(1, this, tabIndex1,
                                "General", CreateFormGeneral(),
                                "Distribution", CreateFormDistribution(),
                                "Share zone(s)", new Form_HVACsys_ZonesShare(),
                                "Report: data & results", Create_FormHVACWUFIplusReport(),
                                "Film", new Form_FilmViewer_ChoosingBase());
          }
        }
        else if (Scope_PassiveHouse())
        {
          // Passive House scope uses a separate layout with its own remembered tab index.
          setNewFormTabs(2, this, tabIndex2,
                              "General", CreateFormGeneral(),
                              "Distribution", new FormPH_Distribution(this));
        }
      }
    }

    /// <summary>
    /// Both tabs carry the caption "Data"; tabIndex3 remembers which one is selected.
    /// </summary>
    public Form_BaseIntDialog CreateFormGeneral()
    {
      return CreateFormTabs(3, 1, this, tabIndex3,
                                  "Data", new FormPH_HVAsysSimplified(),
                                  "Data", new Form_HVACsysPredefined());
    }

    /// <summary>
    /// The second distribution tab depends on Definition: radiators and TABS for quick start, a
    /// water-flow form for the KlimaBrunnen type, a recirculation-air form for the split unit, and
    /// otherwise heating plus the nested DHW tabs.
    /// </summary>
    public Form_BaseIntDialog CreateFormDistribution()
    {
      if (Definition.Val==(int)i_SysDef.dynamicHeatingQuickStart_UseStart)
        return CreateFormTabs(5, 1,  this, tabIndex4,
                              "Radiators", new Form_HVACsysDistribution((int)i_DistValue.radiators),
                              "TABS", new Form_HVACsysDistribution((int)i_DistValue.TABS));
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingTABS_KlimaBrunnen)
        return CreateFormTabs(5, 1, this, tabIndex4,
                              "Parameters", new Form_HVACsysDistribution(0),
                              "Water flow", new Form_HVACDistributionFlows());
      else if(Definition.Val==(int)i_SysDef.dynamicHeatingTABS_SplitDistributionUnit)
        return CreateFormTabs(5, 1, this, tabIndex4,
                              "Parameters", new Form_HVACsysDistribution(0),
                              "Recirculation air flow", new Form_HVACDistributionFlows());
      else
        return CreateFormTabs(5, 1, this, tabIndex4,
                              "Heating", new Form_HVACsysDistribution(0),
                              "DHW", CreateFormDistributionDHW());
    }

    public Form_BaseIntDialog CreateFormDistributionDHW()
    {
      // The two period forms are keyed by the same PeriodsNr values as
      // ListPeriodColdWaterTemperature and ListPeriodDHW, so they edit those lists.
      return CreateFormTabs(6, 2, this, tabIndex5,
                                  "Cold water temperature", new Form_File_Period_WUFIplus(PeriodsNr.HVACsys_ColdWaterTemperature),
                                  "Water uptake", new Form_File_Period_WUFIplus(PeriodsNr.HVACsys_WaterUptake),
                                  "Other data", new Form_HVACsysDistributionDHWOtherData());
    }

    public Form_BaseIntDialog Create_FormHVACWUFIplusReport()
    {
      // Unlike the other tab builders, this one passes captions and forms as parallel arrays of
      // three, with tabIndexResults last.
      return CreateFormTabs(4, 1, this, new string[] { "Report: data & results", "Graphs", "Film" },
                                           new Form[] { new Form_Output(), new Form_GraphResults(),
                                                        new Form_FilmViewer_ChoosingBase()},
                                    tabIndexResults);
    }
    #endregion

    /// <summary>
    /// Only user-defined systems can return true. For the zone's assignment, each of the five slots
    /// is cleared, then set when some device serves that slot and its share exceeds 0.00001.
    /// Example: shares 0.5,0,0,0,0 with devices serving only slot 0 set that flag and return true.
    /// If no assignment matches, the array is left as passed in.
    /// </summary>
    public bool UsedByZone(int IdNrZone, ref bool[] Used_H_DHW_C_V_H_D)
    {
      bool res = false;
      if (Definition.Val == (int)i_SysDef.user)
        foreach (d_HVAC_ZoneAssign za in ListHVAC_ZoneAssign)
          if (za.IdentNrZone.Val == IdNrZone)
          {
            double s = 0;
            for (int i = 0; i < 5; i++)
            {
              Used_H_DHW_C_V_H_D[d_HVAC_ZoneAssign.iNr[i]] = false;
              if (ListHVACdevice.iUsed(d_HVAC_ZoneAssign.iNr[i]))
              {
                s += za.SharePercent[i].Val;
                if(za.SharePercent[i].Val>0.00001)
                  Used_H_DHW_C_V_H_D[d_HVAC_ZoneAssign.iNr[i]] = true;
              }
            }
            // The tolerance means any positive share summed over served slots counts as use, even
            // below the 0.00001 flag threshold.
            if (s > 1.0E-13) res=true;
          }
      return res;
    }

    public void AssignZones(bool CreateNewLists)
    {
      // Rebuilds the zone assignments from the building's current zone list; CreateNewLists is
      // passed through unchanged.
      ListHVAC_ZoneAssign.AssignZones_(CreateNewLists, pVar.Building.ListZones);
    }

    /// <summary>
    /// Arguments come in groups of eight: device kind, energy source, then six booleans for the
    /// usage slots. The count must be a multiple of eight, and each group must keep this type
    /// order, or the index or unboxing casts throw.
    /// </summary>
    public void CreateSystemPredefined_AddDevice(List_HVACdevice listDPrev, params object[] TypeDevice_Type_EnerySource_Usage)
    {
      int i = 0, c = 0, Type, d = TypeDevice_Type_EnerySource_Usage.Length, PrevTyp = -999;
      while (i < d)
      {
        d_HVACdevice dPrev, dev = new d_HVACdevice(this);
        dev.kind.Val = (int)TypeDevice_Type_EnerySource_Usage[i];
        // c rises when a device repeats the kind of the one before it. Example: heatGenerator,
        // solarCollector, waterstorage leaves c at 0, so each looks up index 0 of its kind in
        // listDPrev.
        if (dev.kind.Val == PrevTyp) c++;
        dPrev = listDPrev.get_HVACdevice(dev.kind.Val, c);
        // Copying from the old device keeps the user's settings when the same kind reappears; the
        // energy source and usages below then override the copy.
        if (dPrev != null)
          dev.Assign(dPrev);
        dev.PH_device.EnergySourceType.Val = (int)TypeDevice_Type_EnerySource_Usage[i + 1];
        // A natural gas heat generator is always marked as a condensing boiler, even when the
        // copied device said otherwise.
        if ((dev.kind.Val == (int)i_D.heatGenerator) && (dev.PH_device.EnergySourceType.Val == (int)i_Eny_HG.naturalGas)) dev.PH_device.CondensingBoiler.Val = true;
        // The assignment inside the condition stores UsedFor, and the coverage for each slot
        // becomes 1 when used and 0 otherwise.
        for (int ii = 0; ii < 6; ii++)
          if ((dev.Usage[ii].UsedFor.Val = (bool)TypeDevice_Type_EnerySource_Usage[i + 2 + ii]) == true)
            dev.Usage[ii].Coverage_.setValue_SI(1);
          else
            dev.Usage[ii].Coverage_.setValue_SI(0);
        ListHVACdevice.Add(dev);
        // Advances past the kind, the energy source and the six usage flags.
        i += 1 + 1 + 6;
        PrevTyp = dev.kind.Val;
      }
    }

    /// <summary>
    /// Here n counts uses of slot 1 and nDHW counts uses of every other slot. The result is true
    /// only when slot 1 is used at least once and no other slot is used by any device.
    /// </summary>
    public bool UsedOnlyForDHW()
    {
      int n = 0, nDHW = 0, ndd = 6;
      foreach (d_HVACdevice dev in ListHVACdevice)
        for (int i = 0; i < ndd; i++)
        {
          if (dev.isUsed(i))
            if (i == 1) // DHW
              n++;
            else
              nDHW++;
        }
      return (n > 0) && (nDHW == 0);
    }

    /// <summary>
    /// Strict bounds: 100 and 1000 give false, 101 through 999 give true.
    /// </summary>
    public bool DHW_DetailedRelevant()
    {
      return (Definition.Val > 100) && (Definition.Val < 1000);
    }

    public void CreateSystemPredefined()
    {
      // The old devices are copied first so that CreateSystemPredefined_AddDevice can carry their
      // settings over after the list is cleared.
      List_HVACdevice dPrev = new List_HVACdevice();
      dPrev.Assign(ListHVACdevice);
      ListHVACdevice.Clear();
      // Definitions without a branch here, such as user, end with an empty device list and an
      // unchanged Distribution.
      if (Definition.Val == (int)i_SysDef.oldStyle)
      {
        CreateSystemPredefined_AddDevice(dPrev,
          (int)i_D.ventilator, (int)i_Eny_HG.naturalGas, false, false, false, true, true, true);
        Distribution.Set_Distributions(this);
      }
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart)
      {
        CreateSystemPredefined_AddDevice(dPrev,
          (int)i_D.heatPump, (int)i_Eny_HG.naturalGas, true, false, true, false, false, false);
        Distribution.Set_Distributions(this);
      }
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingDetailed)
      {
        CreateSystemPredefined_AddDevice(dPrev,
          (int)i_D.heatGenerator, (int)i_Eny_HG.naturalGas, false, true, false, false, false, false,
          (int)i_D.solarCollector, (int)i_Eny_HG.naturalGas, false, false, false, false, false, false,
          (int)i_D.waterstorage, (int)i_Eny_HG.naturalGas, false, false, false, false, false, false);
        // The extra integers go to Set_Distributions unchanged.
        Distribution.Set_Distributions(this, 300);
      }
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingDetailedTABS)
      {
        CreateSystemPredefined_AddDevice(dPrev,
          (int)i_D.heatGenerator, (int)i_Eny_HG.naturalGas, true, true, false, false, false, false,
          (int)i_D.solarCollector, (int)i_Eny_HG.naturalGas, false, false, false, false, false, false,
          (int)i_D.waterstorage, (int)i_Eny_HG.naturalGas, false, false, false, false, false, false);
        Distribution.Set_Distributions(this, 100, 300);
      }
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingDetailedTABS2PipeSystem)
      {
        CreateSystemPredefined_AddDevice(dPrev,
          (int)i_D.heatGenerator, (int)i_Eny_HG.naturalGas, true, true, false, false, false, false,
          (int)i_D.solarCollector, (int)i_Eny_HG.naturalGas, true, true, false, false, false, false,
          (int)i_D.waterstorage, (int)i_Eny_HG.naturalGas, true, true, false, false, false, false);
        Distribution.Set_Distributions(this, 200, 300);
      }
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingDetailedTABS2PipeSystemOneExternalThermalLoad)
      {
        CreateSystemPredefined_AddDevice(dPrev,
         5, (int)i_Eny_HG.naturalGas, true, true, true, false, false, false,
         (int)i_D.solarCollector, (int)i_Eny_HG.naturalGas, true, true, false, false, false, false,
         (int)i_D.waterstorage, (int)i_Eny_HG.naturalGas, true, true, false, false, false, false);
        Distribution.Set_Distributions(this, 200, 300);
      }
      else if (Definition.Val==(int)i_SysDef.dynamicHeatingTABS_KlimaBrunnen)
      {
        CreateSystemPredefined_AddDevice(dPrev, (int)i_D.fictituousDevice, (int)i_Eny_HG.naturalGas, false, false, true, false, false, true);
        Distribution.Set_Distributions(this, (int)i_HVACsysDistributionTyp.TABS_KlimaBrunnen);
      }
      else if (Definition.Val == (int)i_SysDef.dynamicHeatingTABS_SplitDistributionUnit)
      {
        CreateSystemPredefined_AddDevice(dPrev, 12, (int)i_Eny_HG.naturalGas, true, false, true, false, false, true);
        Distribution.Set_Distributions(this, (int)i_HVACsysDistributionTyp.SplitDistributionUnit);
      }
      // The storage device returned by get_HVACdevice gets cold storage for dynamicHeatingDetailed
      // or Definition 108, and hot storage for every other definition.
      d_HVACdevice dmem = ListHVACdevice.get_HVACdevice((int)i_D.waterstorage);
      if (dmem != null)
      {
        if ((Definition.Val == (int)i_SysDef.dynamicHeatingDetailed) || (Definition.Val == 108))
          dmem.TypeWaterStorage.Val = (int)i_WatStorTyp.coldStorage;
        else
          dmem.TypeWaterStorage.Val = (int)i_WatStorTyp.hotStorage;
      }
      // Rebuilds the device nodes so the new devices appear, then expands the system node.
      setTreeNode();
      TN.Expand();
    }

    /// <summary>
    /// Clears every flag and then sets flag i when any counted device serves slot i; with
    /// withoutSolarSystem, solar collectors are skipped. The caller's array length decides how many
    /// slots are checked.
    /// </summary>
    public void H_DHW_C_V_D_H(bool withoutSolarSystem, ref bool[] Used_H_DHW_C_V_H_D)
    {
      int imax = Used_H_DHW_C_V_H_D.Length;
      bool used;
      for (int i = 0; i < imax; i++) Used_H_DHW_C_V_H_D[i] = false;
      foreach (d_HVACdevice dev in ListHVACdevice)
      {
        used = true;
        if (withoutSolarSystem)
        {
          used = dev.kind.Val != (int)i_D.solarCollector;
        }
        if (used)
          for (int i = 0; i < imax; i++)
          {
            if (dev.isUsed(i))
              Used_H_DHW_C_V_H_D[i] = true;
          }
      }
    }

    /// <summary>
    /// Counts, per slot, how many devices serve it; with withoutSolarSystem_Tank, solar collectors
    /// and water storages are left out. ic needs at least six entries.
    /// </summary>
    public void CountH_DHW_C_V_D_H(int[] ic, bool withoutSolarSystem_Tank)
    {
      SC_D.Fill_Array(ic, 0);
      foreach (d_HVACdevice dev in ListHVACdevice)
        for (int i = 0; i < 6; i++)
        {
          if (withoutSolarSystem_Tank)
          {
            if ((dev.kind.Val != (int)i_D.solarCollector) && (dev.kind.Val != (int)i_D.waterstorage))
            {
              if (dev.isUsed(i))
                ic[i]++;
            }
          }
          else
          if (dev.isUsed(i))
            ic[i]++;
        }
    }

    /// <summary>
    /// True when any solar collector's IdentNrStorageDevice equals idnr; the loop does not stop at
    /// the first match.
    /// </summary>
    public bool SolarCollectorAssignedToStorage(int idnr)
    {
      bool res = false;
      foreach (d_HVACdevice dev in ListHVACdevice)
      {
        if (dev.kind.Val == (int)i_D.solarCollector)
        {
          if (dev.PH_device.IdentNrStorageDevice.Val == idnr) res = true;
        }
      }
      return res;
    }

    /// <summary>
    /// dWaterStorage ends up as the last water storage in the list, whether or not it matches. The
    /// result is true only when idnr is zero or more and some storage carries that IdentNr, so a
    /// negative idnr still returns a storage in the out parameter but gives false.
    /// </summary>
    public bool WaterStorageExists(int idnr, out object dWaterStorage)
    {
      bool res = false;
      dWaterStorage = null;
      foreach (d_HVACdevice dev in ListHVACdevice)
      {
        if (dev.kind.Val == (int)i_D.waterstorage)
        {
          dWaterStorage = dev;
          if (idnr >= 0)
          {
            if (dev.IdentNr.Val == idnr) res = true;
          }
        }
      }
      return res;
    }

    /// <summary>
    /// Wraps each device of the requested kind in a ConnectedObject. Ventilators get the prefix
    /// "V.", solar collectors "SC.", any other kind none, and a counter numbers the matches.
    /// Example: the second ventilator without a name becomes "V.2, ".
    /// </summary>
    public C_BasicArrayList getListVentDevice(int devkind)
    {
      C_BasicArrayList nlist = new C_BasicArrayList();
      int c = 0;
      ConnectedObject cob;
      string s = "";
      if (devkind == (int)i_D.ventilator) s = SC_D.tr("V.");
      else if (devkind == (int)i_D.solarCollector) s = SC_D.tr("SC.");
      foreach (d_HVACdevice dev in ListHVACdevice)
      {
        if (dev.kind.Val == devkind)
        {
          c++;
          cob = new ConnectedObject();
          cob.dhd = dev;
          cob.name = s + c + ", ";
          if (dev.Name.s != "")
            cob.name += ": " + dev.Name.s;
          nlist.Add(cob);
        }
      }
      return nlist;
    }

    public Image getImage()
    {
      Image im = null;
      // The resource name is "hvac" plus the Definition number; ResourceManager.GetObject returns
      // null when no such resource exists, so callers can receive null.
      string imagename = "hvac" + Definition.Val;
      im = (Image)Properties.Resources.ResourceManager.GetObject(imagename);
      return im;
    }

    /// <summary>
    /// Graph objects keep only an object type and an ident number. This links the curves, pages,
    /// diagrams and curve draws that name this system to this instance through their o field, and
    /// sets every curve draw's graph to pVar.Graph whether or not it matches.
    /// </summary>
    public void SetObjectsToGraphics()
    {
      foreach (d_Curve curve in pVar.Graph.ListCurves)
        if ((curve.Identity.TypeObject.Val == (int)ENum_Object.HVACsys) && (curve.Identity.Object_IdNr.Val == IdentNr.Val)) curve.o = this;
      foreach (d_Page pp in pVar.Graph.ListPage)
      {
        if ((pp.Type_ObjectCreated.Val == (int)ENum_Object.HVACsys) && (pp.IdentNr_ObjectCreated.Val == IdentNr.Val)) pp.o = this;
        foreach (d_Diagram in_pp in pp.ListDiagram)
        {
          if ((in_pp.Type_ObjectCreated.Val == (int)ENum_Object.HVACsys) && (in_pp.IdentNr_ObjectCreated.Val == IdentNr.Val)) in_pp.o = this;
          foreach (d_CurveDraw cd in in_pp.ListCurveDraw)
          {
            if ((cd.Type_ObjectCreated.Val == (int)ENum_Object.HVACsys) && (cd.IdentNr_ObjectCreated.Val == IdentNr.Val)) cd.o = this;
            cd.graph = pVar.Graph;
          }
        }
      }
    }

    /// <summary>
    /// Moves the start and end of every period list owned by this system, its devices, their usages
    /// and the distribution units to the new calculation window.
    /// </summary>
    public void ActualizeStartEndDateTime(DateTime start, DateTime end)
    {
      SC_WUFIplus.ActualizeStartEndDateTime_(start, end, ListPeriodDHW, ListPeriodColdWaterTemperature);
      foreach (d_HVACdevice dev in ListHVACdevice)
      {
        SC_WUFIplus.ActualizeStartEndDateTime_(start, end, dev.periodsOnOff.listPeriod);
        foreach (d_HVACdeviceUsage Usage in dev.Usage)
        {
          SC_WUFIplus.ActualizeStartEndDateTime_(start, end, Usage.ListPeriod);
        }
        foreach (d_TabKlimaBrunnen tkb in Distribution.List_TabKlimaBrunnen)
        {
          SC_WUFIplus.ActualizeStartEndDateTime_(start, end, tkb.periodsFlowTemperature.listPeriod);
        }
        foreach (d_SplitDistributionUnit hu in Distribution.List_SplitDistributionUnit)
        {
          SC_WUFIplus.ActualizeStartEndDateTime_(start, end, hu.MaxRecirculationAirFlow.listPeriod);
        }
      }
    }

    public void CheckData_WUFIplus()
    {
      // Nothing runs once OKcalc is already false; OKcalc is tested again after the definition
      // check, so device checks run only when the definition passed.
      if (OKcalc)
      {
        // Definitions above 100 outside DIN4108-2 scope get a warning but are still checked.
        if (Definition.Val>100 && !Scope_DIN4108_2())
        {
          addWarning(SC_D.tr("Dynamic HVAC System simulation, in development"), this);
        }
        Definition.validate();
        CheckObject_Calc(Definition, pVar.HVAC, 0);
        if (OKcalc)
          foreach (d_HVACdevice d in ListHVACdevice) d.CheckData_WUFIplus();
        if ((Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart) && !Scope_DIN4108_2())
        {
          Distribution.CheckData_WUFIplus(this,false);
          if (OKcalc)
          {
            // Quick start needs at least one radiator or TABS element, or an error is added.
            int i = Distribution.List_Radiator.Count + Distribution.List_Tab.Count;
            if (i == 0) addErrorText(SC_D.tr("No Radiators/TABS defined"), this, 1, 0);
          }
        }
        else if ((Definition.Val>100) && !Scope_DIN4108_2())
        {
          // The second argument tells the distribution check whether detailed DHW applies; the two
          // period files are then checked, each with its own unit.
          Distribution.CheckData_WUFIplus(this, DHW_DetailedRelevant());
          if (DHW_DetailedRelevant())
          {
            CheckPeriodFile_(ListPeriodDHW, FileDataDHW, "Water uptake", this, UnitDHW, 1, 1, 1);
            CheckPeriodFile_(ListPeriodColdWaterTemperature, FileDataColdWaterTemperature, "Cold water temperature", this, UniColdWaterTemperature, 1, 1, 0);
          }
        }
      }
    }

    /// <summary>
    /// Results is reset first, so DIN4108-2 scope returns with an empty result list. Each result
    /// records the index of its first curve in pVar.Graph.ListCurves before NewCurve_ and of its
    /// last curve after it. Example: with 20 curves, a radiator adding six gives first 20 and last
    /// 25.
    /// </summary>
    public void GenerateCurves()
    {
      Results.definition.Val = Definition.Val;
      Results.ListDevResults.Clear();
      if (Scope_DIN4108_2()) return;
      int k = 0, i = 0, j = 0;
      // Only quick start and definitions above 100 produce device results and curves.
      if ((Definition.Val > 100) || (Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart))
      // no devicess and curvae for Definition.Val = 3
      {
        d_HVACdeviceResults device;
        foreach (d_HVACdevice d in ListHVACdevice)
        {
          // j counts every device, fictitious ones included, so device curve numbers keep their
          // list positions although fictitious devices get no result entry.
          j++;
          if (d.kind.Val != (int)i_D.fictituousDevice) // MHU
          {
            device = new d_HVACdeviceResults();
            Results.ListDevResults.Add(device);
            d.GenerateCurves(index_dll, device, IdentNr.Val, j);
          }
        }
        foreach (d_Radiator rd in Distribution.List_Radiator)
        {
          i++;
          device = new d_HVACdeviceResults();
          Results.ListDevResults.Add(device);
          device.kind_dll.Val = (int)i_DLL_Obj.Radiator;
          device.IdentNrZone.Val = rd.IdentNrZone.Val;
          device.indexFirstCurve.Val = pVar.Graph.ListCurves.Count;
          // When Definition.Val is 4, radiators still get a result entry but no curves, so
          // indexLastCurve ends one below indexFirstCurve (for example 20 and 19).
          if (Definition.Val != 4)
            pVar.Graph.NewCurve_(5, IdentNr.Val, index_dll, rd.indexDev, (int)i_DLL_Obj.Radiator, i,
                    "Heat flow from radiator to zone", UNITid.watt, 740, true, (int)EnumDLLDataRadiator.heatflowUserSide,
                    "Radiator supply temperature", UNITid.degC, 741, false, (int)EnumDLLDataRadiator.suUserTemp,
                    "Radiator return temperature", UNITid.degC, 742, false, (int)EnumDLLDataRadiator.reUserTemp,
                    "Mass flow of radiator", UNITid.kg_per_h, 743, false, (int)EnumDLLDataRadiator.massflow,
                    "Pre heating power for distribution", UNITid.watt, 764, false, 4,
                    "Zone temperature", UNITid.degC, 744, false, (int)EnumDLLDataRadiator.indexObjectZoneTemp);
          device.indexLastCurve.Val = pVar.Graph.ListCurves.Count - 1;
          device.Name.s = SC_D.ConnectStringName("Radiator", i, rd.Name.s);
        }
        // k numbers TABS elements separately from radiators, from 1.
        foreach (d_Tab td in Distribution.List_Tab)
        {
          k++;
          device = new d_HVACdeviceResults();
          Results.ListDevResults.Add(device);
          device.kind_dll.Val = (int)i_DLL_Obj.TAB;
          device.indexFirstCurve.Val = pVar.Graph.ListCurves.Count;
          if (Definition.Val != 4)
            pVar.Graph.NewCurve_(5, IdentNr.Val, index_dll, td.indexDev, (int)i_DLL_Obj.TAB, k,
                   "Heat flow from TABS to layer", UNITid.watt, 745, true, (int)EnumDLLDataTAB.heatflowUserSide,
                   "Supply temperature of TABS", UNITid.degC, 746, false, (int)EnumDLLDataTAB.suUserTemp,
                   "Return temperature of TABS", UNITid.degC, 747, false, (int)EnumDLLDataTAB.reUserTemp,
                   "Mass flow of TABS", UNITid.kg_per_h, 748, false, (int)EnumDLLDataTAB.massflow,
                   "Pre heating power for distribution", UNITid.watt, 764, false, 4,
                   "Zone temperature", UNITid.degC, 744, false, (int)EnumDLLDataTAB.indexObjectZoneTemperature,
                   "Mean layer temperature", UNITid.degC, 749, false, (int)EnumDLLDataTAB.indexObjectMeanLayerTemperature);
          device.indexLastCurve.Val = pVar.Graph.ListCurves.Count - 1;
          device.Name.s = SC_D.ConnectStringName("TABS", k, td.Name.s);
        }
        // j is reset so KlimaBrunnen and split units are each numbered from 1.
        j = 0;
        foreach (d_TabKlimaBrunnen tkb in Distribution.List_TabKlimaBrunnen)
        {
          j++;
          device = new d_HVACdeviceResults();
          Results.ListDevResults.Add(device);
          device.kind_dll.Val = (int)i_DLL_Obj.TABunderFloorCooling;
          device.indexFirstCurve.Val = pVar.Graph.ListCurves.Count;
          pVar.Graph.NewCurve_(5, IdentNr.Val, index_dll, tkb.indexDev, (int)i_DLL_Obj.TABunderFloorCooling, j,
                  "Supply water temperature", UNITid.degC, 754, false, (int)EnumDLL_TABklimaBrunnen.suWaterTemp,
                  "Supply water flow", UNITid.kg_per_s, 754, false, (int)EnumDLL_TABklimaBrunnen.suWaterMassflow,
                  "Heat exchange radiant", UNITid.watt, 754, true, (int)EnumDLL_TABklimaBrunnen.HeatExchRadiant,
                  "Heat exchange convective", UNITid.watt, 754, true, (int)EnumDLL_TABklimaBrunnen.HeatExchConvective,
                  "Heat exchange latent", UNITid.watt, 754, true, (int)EnumDLL_TABklimaBrunnen.HeatExchLatent,
                  "Moisture exchange", UNITid.g_per_h, 754, true, (int)EnumDLL_TABklimaBrunnen.MoistExch,
                  "Heat exchange radiant reverse side", UNITid.watt, 754, true, (int)EnumDLL_TABklimaBrunnen.HeatExchRadiant_ReverseSide,
                  "Heat exchange convective reverse side", UNITid.watt, 754, true, (int)EnumDLL_TABklimaBrunnen.HeatExchConvective_ReverseSide,
                  "Heat exchange total", UNITid.watt, 754, true, (int)EnumDLL_TABklimaBrunnen.HeatExchTotal,
                  "Mean temperature of component", UNITid.degC, 754, true, (int)EnumDLL_TABklimaBrunnen.MeanTemperatureComponent);
          device.indexLastCurve.Val = pVar.Graph.ListCurves.Count - 1;
          device.Name.s = SC_D.ConnectStringName("Cooling fountain", j, tkb.Name.s);
          // The cast result is used without a null test, so a KlimaBrunnen whose zone number is
          // not found in the building throws here.
          d_Zone zdfrom = (d_Zone)pVar.Building.ListZones.getObjectWithNr(tkb.IdentNrZone.Val);
          // Stores BothSides as a number, the zone's first curve index, the one after it and the
          // zone's dew point curve index, as doubles in one array.
          device.ListData.Add(new object[] { SC_D.BoolDouble(tkb.BothSides.Val), (double)zdfrom.IndexFirstCurve.Val, (double)(zdfrom.IndexFirstCurve.Val + 1),(double) zdfrom.IndexCurveDewPoint });
        }
        j = 0;
        foreach (d_SplitDistributionUnit dsdu in Distribution.List_SplitDistributionUnit)
        {
          j++;
          device = new d_HVACdeviceResults();
          Results.ListDevResults.Add(device);
          device.kind_dll.Val = (int)i_DLL_Obj.SplitDistributionUnit;
          device.indexFirstCurve.Val = pVar.Graph.ListCurves.Count;
          // The curves are registered with i_DLL_Obj.HeatingKeepsFreshAir, while the result entry
          // above is tagged SplitDistributionUnit.
          pVar.Graph.NewCurve_(5, IdentNr.Val, index_dll, dsdu.indexDev, (int)i_DLL_Obj.HeatingKeepsFreshAir, j,
                  "Return recirculation air temperature", UNITid.degC, 760, true, (int)EnumDLL_SplitDistributionUnit.suTempReturnAir,
                  "Return recirculation air humidity", UNITid.none, 761, true, (int)EnumDLL_SplitDistributionUnit.suHumReturnAir,
                  "Heat exchange", UNITid.watt, 762, true, (int)EnumDLL_SplitDistributionUnit.HeatExchangeZone,
                  "Moisture exchange", UNITid.kg_per_s, 763, true, (int)EnumDLL_SplitDistributionUnit.MoistExchangeZone,
                  "Zone temperature", UNITid.degC, 744, false, (int)EnumDLL_SplitDistributionUnit.indexZonesTemp,
                  "Zone relative humidity", UNITid.percent, 758, false, (int)EnumDLL_SplitDistributionUnit.indexZonesRelHum);
          device.indexLastCurve.Val = pVar.Graph.ListCurves.Count - 1;
          device.Name.s = SC_D.ConnectStringName("Inndoor air distribution unit", j, dsdu.Name.s);
        }

        // A single DHW result is added per system, after all distribution units.
        if (DHW_DetailedRelevant())
        {
          device = new d_HVACdeviceResults();
          Results.ListDevResults.Add(device);
          device.kind_dll.Val = (int)i_DLL_Obj.DHW;
          device.indexFirstCurve.Val = pVar.Graph.ListCurves.Count;
          // The identifier combines the system and the DHW device; example: IdentNr 3 and
          // indexDevDHW 7 give 3007.
          pVar.Graph.NewCurve_(5, IdentNr.Val * 1000 + indexDevDHW, index_dll, indexDevDHW, -1, -1,
                  "DHW heating power", UNITid.watt, 749, true, (int)EnumDLLDataDHW.heatflow,
                  "Supply temperature of DHW", UNITid.degC, 750, false, (int)EnumDLLDataDHW.suUserTemp,
                  "Tap water temperature (DHW)", UNITid.degC, 751, false, (int)EnumDLLDataDHW.reUserTemp,
                  "Tap water mass flow", UNITid.kg_per_h, 752, false, (int)EnumDLLDataDHW.massflowUserSide,
                  "Cold water mass flow", UNITid.kg_per_h, 753, false, (int)EnumDLLDataDHW.massflowSummerSide,
                  "Pre heating power for DHW", UNITid.watt, 764, false, 5);
          device.indexLastCurve.Val = pVar.Graph.ListCurves.Count - 1;
        }
      }
    }

    /// <summary>
    /// Turns each result that GenerateCurves created into graphics, only for new results and for
    /// definitions above the user value; DIN4108-2 scope does nothing.
    /// </summary>
    public void endWUFIplusCalc(bool coNewResults)
    {
      if (Scope_DIN4108_2()) return;
      if (coNewResults)
      {
        if (Definition.Val > (int)i_SysDef.user)
        {
          foreach (d_HVACdeviceResults hresults in Results.ListDevResults)
          {
            hresults.generateGraphics(IdentNr.Val, pVar.Graph);
          }
        }
      }
    }

    /// <summary>
    /// True when at least one device serves the DHW slot.
    /// </summary>
    public bool isRelevant_DIN4108()
    {
      bool isRelevant = false;
      foreach (d_HVACdevice dev in ListHVACdevice) if (dev.isUsed((int)i_unitNr.DHW)) isRelevant = true;
      return isRelevant;
    }

    /// <summary>
    /// Prints the zone-share table, then the input data of each relevant device and, outside
    /// DIN4108-2 scope for quick start or definitions above 100, the distribution elements. If
    /// nothing was printed, a notice is added.
    /// </summary>
    public void CreateOutput_InputData(C_OutputPredefined OutputPredefined)
    {
      bool coOK = true;
      int nDevRelevant = 0, i, j;
      object[] coNewRes = new object[5];
      // Each slot that no device serves is flagged true, and its share cells are then printed
      // blank.
      for (i = 0; i < 5; i++) coNewRes[i] = !ListHVACdevice.iUsed(d_HVAC_ZoneAssign.iNr[i]);
      // Zone assignments are rebuilt before the table, so the report always lists the building's
      // current zones; this also changes ListHVAC_ZoneAssign.
      AssignZones(true);
      myArrayList output = new myArrayList();
      SCReport.addObjects_toList(output, enumG.indent, 0.45f, enumOP.startTable, SCReport.addStartTable(), enumG.EOR, 0.5f, enumG.shadeLine, 7f, 2f, enumFont.tableHeader, SCReport.addTableHeader(), "", "", "", "", "", "", enumG.EOR, enumG.EOR, 0.95f, "",
                   SC_D.ssGener("#", "Space", "~", "heating", "#", "Space", "~", "cooling", "#", "Space", "~", "ventilation",
                  "#", "Air", "~", "humidi-", "~", "fication", "#", "Air", "~", "dehumidi-", "~", "fication"), enumG.rightField, enumG.EOR,
                  enumG.EOR, 0.5f, UNITid.shareZones_perc, enumG.headerLine, true, coNewRes, enumFont.table, enumG.normalFrame, 0, 1,
                  enumOP.replaceLineFeedRule);
      for (i = 0; i < ListHVAC_ZoneAssign.Count; i++)
      {
        d_HVAC_ZoneAssign za = (d_HVAC_ZoneAssign)ListHVAC_ZoneAssign[i];
        object[] ob_test = new object[5];
        for (j = 0; j < 5; j++)
          if ((bool)coNewRes[j]) ob_test[j] = ""; else ob_test[j] = za.SharePercent[j];
        SCReport.addRow(output, false, 6, za.zd.ToString(), ob_test);
        output.Add(enumG.shadeLine);
      }
      SCReport.addObjects_toList(output, enumG.headline, enumFont.table, enumOP.headline6, enumG.indent, 0, 0, 0, 1, "Zone", enumG.indent, 1, 5,
                           0, 0, enumOP.rightHeadlineStart, "Share", enumOP.unit, " [ - ]", enumOP.rightHedlineEnd, enumG.headline);
      SCReport.new_Report(output);
      foreach (d_HVACdevice dev in ListHVACdevice)
      {
        // In DIN4108-2 scope only devices serving DHW are printed; in other scopes coOK stays true
        // for every device.
        if (Scope_DIN4108_2()) // DIN4108-2
        {
          coOK = dev.isUsed((int)i_unitNr.DHW);
        }
        if (coOK)
        {
          dev.CreateOutput_InputData(Definition.Val, OutputPredefined);
          nDevRelevant++;
        }

      }
      if (((Definition.Val > 100) || (Definition.Val == (int)i_SysDef.dynamicHeatingQuickStart_UseStart)) && !Scope_DIN4108_2())
      {
        int index_device = 0;
        foreach (d_Radiator rad in Distribution.List_Radiator)
        {
          index_device++;
          rad.CreateOutput_InputData(OutputPredefined, index_device);
          nDevRelevant++;
        }
        // index_device is reset after radiators but not after TABS, so KlimaBrunnen and split
        // units continue the TABS numbering.
        index_device = 0;
        foreach (d_Tab tab in Distribution.List_Tab)
        {
          index_device++;
          tab.CreateOutput_InputData(OutputPredefined, index_device);
          nDevRelevant++;
        }
        foreach (d_TabKlimaBrunnen tabKlimaBrunnen in Distribution.List_TabKlimaBrunnen)
        {
          index_device++;
          tabKlimaBrunnen.CreateOutput_InputData(OutputPredefined, index_device);
          nDevRelevant++;
        }
        foreach (d_SplitDistributionUnit splitDistributionUnit in Distribution.List_SplitDistributionUnit)
        {
          index_device++;
          splitDistributionUnit.CreateOutput_InputData(OutputPredefined, index_device);
          nDevRelevant++;
        }
      }
      if (nDevRelevant==0) OutputPredefined.NewText(0, 0.8, SC_D.tr("No relevant device(s) defined"));
    }


    public void CreateOutput_MainResults(C_OutputPredefined OutputPredefined)
    {
      if (mainResults.Count > 0)
      {
         // The table title is the full ToString text, including name and type.
         OutputPredefined.NewSmallTable(ToString(), mainResults, 10, 7);
      }
    }

    /// <summary>
    /// Starts a new report topic and adds the input data followed by the main results.
    /// </summary>
    public void CreateOutput_WUFIplus(C_OutputPredefined OutputPredefined)
    {
      OutputPredefined.NewOutputTopic(SysNr() + ", " + SC_D.tr("Input data"), "WUFI®Passive", sFootnote(),PageOrientation.Auto, true);
      CreateOutput_InputData(OutputPredefined);
      CreateOutput_MainResults(OutputPredefined);
    }
  }
}
