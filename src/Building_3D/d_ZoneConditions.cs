/*
 * Holds the design conditions of one zone. Seven periodic schedules cover min/max temperature,
 * min/max relative humidity, max CO2 and natural and mechanical ventilation, and each has a unit
 * selector and a file data source. Infiltration, mechanical-ventilation control thresholds and a
 * list of interzone ventilation entries complete the data. getObjects exposes these for XML and
 * other storage, and setForm opens a form that depends on the program scope. CheckData_WUFIplus
 * validates the data and first rebuilds the interzone list from the building's zones when OKcalc
 * is set. sendDataToDLL passes the schedules to the calculation DLL, and
 * create_ZoneConditions_DIN4108_2 builds a separate object preset for DIN 4108-2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
//#Region d_ZoneConditions

  public class d_ZoneConditions : C_Basic
  {
    public List_VentilationInterZone ListVentilationInterZone;
    public List_Period MinTemperature = new List_Period(PeriodsNr.Zone_MinTemperature);
    public List_Period MaxTemperature = new List_Period(PeriodsNr.Zone_MaxTemperature);

    public List_Period MinRelHumidity = new List_Period(PeriodsNr.Zone_MinRelHumidity);
    public List_Period MaxRelHumidity = new List_Period(PeriodsNr.Zone_MaxRelHumidity);
    public List_Period MaxCO2Concentration = new List_Period(PeriodsNr.Zone_MaxCO2Concentration);

    public List_Period Ventilation = new List_Period(PeriodsNr.Zone_Ventilation);

    public List_Period VentilationMechanical = new List_Period(PeriodsNr.Zone_VentilationMechanical);

    public LinkedTreeNode TN;
    public d_Zone dZ;

    public Int_N Unit_MinTemperature = new Int_N("Unit", 14, SC_ProgData.indexList_Units, 14);
    public Int_N Unit_MaxTemperature = new Int_N("Unit", 14, SC_ProgData.indexList_Units, 14);

    public Int_N Unit_MinRelHumidity = new Int_N("Unit", (int) UNITid.RelHumidity,
      SC_ProgData.indexList_Units, (int) UNITid.RelHumidity, (int) UNITid.MassPerMass);
    public Int_N Unit_MaxRelHumidity = new Int_N("Unit", (int) UNITid.RelHumidity,
      SC_ProgData.indexList_Units, (int) UNITid.RelHumidity, (int) UNITid.MassPerMass);


    public Int_N Unit_MaxCO2Concentration = new Int_N("Unit", 48,
      SC_ProgData.indexList_Units, 47, 48, 49);

    public Int_N Unit_Ventilation = new Int_N("Unit", 29, SC_ProgData.indexList_Units, 29, 50, 51, 52);

    public Int_N Unit_VentilationMechanical = new Int_N("Unit", 29, SC_ProgData.indexList_Units,
      29, 50, 51, 52);

    public Int_N MechanicalVentilationControl_ = new Int_N("Ventilation control", 1,
      SC_ProgData.indexList_VentilationControl);

    public String_NV Infiltration = new String_NV("Infiltration ACH",
      UNITid.AirChangeRate, 0.1, 6, 0, 9.999999E6);

    public String_NV MinTempDiffMechVent_ = new String_NV("Minimal temperature difference",
      UNITid.TemperatureDifference, 3, 7, 1, 100);

    public String_NV MinOuterTempMixedControlVent_ = new String_NV("Minimal outer temperature",
      UNITid.Temperature, 0, 7, -100, 100);

    public String_NV MinAbsHumidityDiffMechVent_ = new String_NV("Minimal abs. humidity difference",
      UNITid.Humidity, 0.5, 7, 0.1, 100);

    public String_NV MinCO2DiffMechVent_ = new String_NV("Minimal CO2 difference",
      UNITid.Humidity, 0.1, 7, 0.05, 100);

    public Int_NV IfNegativeAirBalance = new Int_NV("In case of negative air balance (Interzone ventilation, explicite)", 2,
      SC_ProgData.indexList_IfNegativeAirBalance);

    public d_File_Data MinTemperature_File = new d_File_Data(UNITid.Temperature);
    public d_File_Data MaxTemperature_File = new d_File_Data(UNITid.Temperature);
    public d_File_Data MinRelHumidity_File = new d_File_Data(UNITid.RelHumidity);
    public d_File_Data MaxRelHumidity_File = new d_File_Data(UNITid.RelHumidity);
    public d_File_Data MaxCO2Concentration_File = new d_File_Data(UNITid.CO2ConcentrationMass);
    public d_File_Data Ventilation_File = new d_File_Data(UNITid.AirFlowPerVolume);
    public d_File_Data VentilationMechanical_File = new d_File_Data(UNITid.AirFlowPerVolume);

    /// <summary>
    /// Starts at -1 and is stored only in the non-XML branch of getObjects.
    /// </summary>
    public Int_N IdNrLastChoosenZoneFrom = new Int_N(-1);
   //#region setData
    public d_ZoneConditions(d_Zone dZ)
    {
      this.dZ = dZ;
      // The interzone list is owned by this zone. The node label is taken from ToString with the
      // scope active at construction, and the unitsChanged case refreshes it.
      ListVentilationInterZone = new List_VentilationInterZone(dZ);
      TN = new LinkedTreeNode(ToString(), this, 45, 45);
      SC_ProgData.setHintNrs(this);
    }

    private void AlternativeObjectsXML(Int_N un, d_File_Data dfd, List_Period lp, String name)
    {
      // Each schedule is stored as one group of unit, file source and period list under the given
      // XML name.
      SC_ProgData.getObjects_PeriodicData_XML(this, un, dfd, lp, name);
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      if (NumGetObjects == Num_GetObjects.getObjectsXML_Reserve || NumGetObjects ==
        Num_GetObjects.getObjectsXML_Input)
      {
        AlternativeObjectsXML(Unit_MinTemperature, MinTemperature_File, MinTemperature, "MinTemperature");
        AlternativeObjectsXML(Unit_MaxTemperature, MaxTemperature_File, MaxTemperature, "MaxTemperature");
        AlternativeObjectsXML(Unit_MinRelHumidity, MinRelHumidity_File, MinRelHumidity, "MinRelHumidity");
        AlternativeObjectsXML(Unit_MaxRelHumidity, MaxRelHumidity_File, MaxRelHumidity, "MaxRelHumidity");
        AlternativeObjectsXML(Unit_MaxCO2Concentration, MaxCO2Concentration_File, MaxCO2Concentration, "MaxCO2Concentration");
        AlternativeObjectsXML(Unit_Ventilation, Ventilation_File, Ventilation, "Ventilation");
        AlternativeObjectsXML(Unit_VentilationMechanical, VentilationMechanical_File, VentilationMechanical, "MechanicalVentilation");

        base.getObjects(ListVentilationInterZone, "InterZoneVentilation",
          "VentilationFromZone",
          this.Infiltration, "InfiltrationFactor");

        // The control settings are read back only while loading, so XML output omits them while
        // XML input still accepts them.
        if (SC_LS.coLoad)
        {
          base.getObjects(this.MechanicalVentilationControl_, "MechanicalVentilationControl",
            this.MinTempDiffMechVent_, "MinTemperatureDifferenceMVC",
            this.MinOuterTempMixedControlVent_, "MinOuterTemperatureMVC",
            this.MinAbsHumidityDiffMechVent_, "MinAbsHumidityDifferenceMVC",
            this.MinCO2DiffMechVent_, "MinCO2DifferenceMVC");
        }
      }
      else
      {
        // IdNrLastChoosenZoneFrom and IfNegativeAirBalance are handed over only in this non-XML
        // branch, never under XML names.
        base.getObjects(this.MinTemperature, this.MaxTemperature,
          this.MinRelHumidity, this.MaxRelHumidity,
          this.MaxCO2Concentration,
          this.Ventilation, this.VentilationMechanical,
          Unit_MinTemperature, Unit_MaxTemperature,
          Unit_MinRelHumidity, Unit_MaxRelHumidity,
          Unit_MaxCO2Concentration, Unit_Ventilation, Unit_VentilationMechanical,
          this.MechanicalVentilationControl_,
          Infiltration,
          MinTemperature_File, MaxTemperature_File,
          MinRelHumidity_File, MaxRelHumidity_File,
          MaxCO2Concentration_File,
          Ventilation_File, VentilationMechanical_File);

        base.getObjects(this.ListVentilationInterZone, this.IdNrLastChoosenZoneFrom, IfNegativeAirBalance,
          this.MinTempDiffMechVent_, this.MinAbsHumidityDiffMechVent_, this.MinCO2DiffMechVent_,
          this.MinOuterTempMixedControlVent_);
      }
    }
    //#End Region

//#Region Funktionen
    public override void doDefault(Num_doDefault dodef)
    {
      SC_ProgData.doDefault_TreeNode(dodef, TN);
      switch (dodef)
      {
        case Num_doDefault.setForm:
          this.setForm();
          SC_ProgData.formOGL.ObjectSelectedExtern(SC_ProgData.VariantAct.Building, this.dZ);
          break;
        case Num_doDefault.unitsChanged:
          this.TN.Text = ToString();
          break;
      }
      ;
    }

    public void setForm()
    {
      // The shared dynamic list is filled with the project's data files before the form opens, so
      // the form's file choices match the current files.
      SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1,
        SC_ProgData.d.FilesData.ListFiles, false);
      SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
      // WUFIplus and DIN 4108-2 share one form, and Passive House uses a ventilation form. Any
      // other scope only hides the toolbar buttons and opens no form.
      if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
      {
        if (SC_ProgData.ActForm is Form_ZoneConditions_WUFIplus && SC_ProgData.coNotForceNewForm)
          ((Form_ZoneConditions_WUFIplus) SC_ProgData.ActForm).setData(this);
        else
          SC_ProgData.setForm(new Form_ZoneConditions_WUFIplus(), this);
      }
      else if (SC_ProgData.Scope_PassiveHouse())
      {
        if (SC_ProgData.ActForm is FormPH_ZoneVentilation && SC_ProgData.coNotForceNewForm)
          ((FormPH_ZoneVentilation) SC_ProgData.ActForm).setData(this);
        else
          SC_ProgData.setForm(new FormPH_ZoneVentilation(), this);
      }
    }

    public override String ToString()
    {
      // The label depends on the scope, and it changes in the tree only when doDefault runs with
      // unitsChanged.
      if (SC_ProgData.Scope_DIN4108_2())
        return SC_D.tr("Design conditions: Min. temperature heating");
      else
        return SC_D.tr("Design conditions");
    }

    public void Actualize_ListVentilationInterZone()
    {
      // Existing entries are copied aside first because the member list is cleared before being
      // rebuilt. For example, this is zone 2, the building has zones 1, 2 and 3, and the entries
      // are for 3 and 5. The new list then holds a new entry for 1 and the kept entry for 3; entry
      // 5 is dropped.
      List_VentilationInterZone l = new List_VentilationInterZone(this.dZ);
      foreach (d_VentilationInterZone d in ListVentilationInterZone)
      {
        l.Add(d);
      }
      this.ListVentilationInterZone.Clear();
      d_VentilationInterZone d1;
      foreach (d_Zone zCompare in this.dZ.pVar.Building.ListZones)
      {
        // A zone never ventilates into itself, so its own identity number is skipped.
        if (zCompare.IdentNr.Val != this.dZ.IdentNr.Val)
        {
          d1 = l.getVentilationInterZone(zCompare.IdentNr.Val);
          if (d1 == null)
          {
            d1 = new d_VentilationInterZone(this.dZ);
            d1.IdentNrZoneFrom.Val = zCompare.IdentNr.Val;
          }
          // Kept and new entries alike get their ventilation periods moved to the variant's
          // calculation start and end.
          SC_WUFIplus.ActualizeStartEndDateTime_(this.dZ.pVar.CalcStart.Val, this.dZ.pVar.CalcEnd.Val,
            d1.Ventilation);

          this.ListVentilationInterZone.Add(d1);
        }
      }

      l.Clear();
    }

    public void setUnits()
    {
      // Only the ventilation, mechanical ventilation and CO2 schedules are given their units here;
      // the temperature and humidity schedules are not touched.
      this.Ventilation.setUnits(Unit_Ventilation);
      this.VentilationMechanical.setUnits(Unit_VentilationMechanical);
      this.MaxCO2Concentration.setUnits(Unit_MaxCO2Concentration);
    }

    public override void unitsChanged()
    {
      // The schedule units are applied before the base class reacts to the change.
      this.setUnits();
      base.unitsChanged();
    }

    /// <summary>
    /// Returns true when at least one mechanical-ventilation period has a control value equal to
    /// any of itype. It returns false for an empty period list or no arguments, and each period's
    /// AddData is cast to d_PeriodicDataVentZone.
    /// </summary>
    public bool MechanicalVentilationControl_Included(params int[] itype)
    {
      bool r = false;
      d_PeriodicDataVentZone dpv;
      foreach (d_Period d in this.VentilationMechanical)
      {
        dpv = (d_PeriodicDataVentZone) d.AddData;
        for (int i = 0; i < itype.Length; i++)
        {
          if (dpv.MechanicalVentilationControl.Val == itype[i])
            r = true;
        }
      }

      return r;
    }

    /// <summary>
    /// Writes the same control value into every mechanical-ventilation period.
    /// </summary>
    public void setAllMechanicalVentilationControl(int itype)
    {
      d_PeriodicDataVentZone dpv;
      foreach (d_Period d in this.VentilationMechanical)
      {
        dpv = (d_PeriodicDataVentZone) d.AddData;
        dpv.MechanicalVentilationControl.Val = itype;
      }
    }

    public bool MechanicalVentilationIncluded()
    {
      // Any maximum above 1e-7 counts as mechanical ventilation; zero, negative or tiny values
      // count as none.
      double v = this.VentilationMechanical.getMaxValue();
      return (v > 0.0000001);
    }

//#Region DIN 4108-2
    public d_ZoneConditions create_ZoneConditions_DIN4108_2()
    {
      bool isResidential = dZ.isResidential();
      // A new object is returned and this one is left unchanged. The copy shares this object's
      // tree node and has its infiltration set to zero.
      d_ZoneConditions zc = new d_ZoneConditions(this.dZ);
      zc.dZ = this.dZ;
      zc.TN = this.TN;
      zc.Infiltration.setValue_SI(0);
      DateTime dt1 = SC_ProgData.StartCalc_DIN4108_2;
      DateTime dt2 = SC_ProgData.EndCalc_DIN4108_2;
      double minTemp;
      double minAirFlow_1 = 0;
      double minAirFlow_NoResidential = 0;
      if (isResidential) minTemp = 20.0;
      else minTemp = 21.0;
      // Residential zones get 20 as minimum temperature and a constant ventilation of 0.5.
      // Non-residential zones get 21, a base ventilation of 0.24, and a second period from the DIN
      // start to the DIN end date. That period's rows are 0.24 at 0.0, minAirFlow_1 at 7.0 and
      // 0.24 at 18.0.
      if (isResidential)
      {
        zc.MinTemperature.setdata("NewPeriod", "NewStd", 0.0, minTemp);
        minAirFlow_1 = 0.5;
        minAirFlow_NoResidential = minAirFlow_1;
        zc.Ventilation.setdata("NewPeriod", "NewStd", 0.0, minAirFlow_1);
      }
      else
      {
        zc.MinTemperature.setdata("NewPeriod", "NewStd", 0.0, minTemp);
        if (dZ.FloorArea.isOK() && dZ.NetVolume.isOK())
        {
          // For example, a floor area of 50 and a net volume of 150 give 4 × 50 / 150 = 1.33. If
          // either value is not OK, minAirFlow_1 stays 0.
          minAirFlow_1 = 4 * dZ.FloorArea.ActValue() / dZ.NetVolume.ActValue();
        }

        minAirFlow_NoResidential = 0.24;
        zc.Ventilation.setdata("NewPeriod", "NewStd", 0.0, minAirFlow_NoResidential, "NewPeriod", dt1, dt2, true, true,
          true, true, true, false, false, "NewStd", 0.0, minAirFlow_NoResidential, "NewStd", 7.0, minAirFlow_1,
          "NewStd", 18.0, minAirFlow_NoResidential);
      }

      // All seven schedules are clipped to the DIN 4108-2 calculation window, including those left
      // at their defaults.
      SC_WUFIplus.ActualizeStartEndDateTime_(dt1, dt2,
        zc.MinTemperature, zc.MaxTemperature, zc.MinRelHumidity, zc.MaxRelHumidity,
        zc.MaxCO2Concentration, zc.Ventilation, zc.VentilationMechanical);
      // Results are recorded in the order minimum temperature, minAirFlow_1,
      // minAirFlow_NoResidential; in the residential case both flows are 0.5.
      dZ.DIN4108_2_Zone.ResDouble.Add(minTemp, minAirFlow_1, minAirFlow_NoResidential);

      return zc;
    }

    public void setTreeNode(TreeNode tnp)
    {
      tnp.Nodes.Remove(this.TN);
      tnp.Nodes.Add(this.TN);
      // Refreshes the node text after re-adding, so a scope change since construction shows in the
      // label.
      this.doDefault(Num_doDefault.unitsChanged);
    }
    //#End Region

//#Region kind check

    public void CheckData_WUFIplus_(List_Period lp, d_File_Data dfp, String sName, Object Owner, Object oUnit,
      params int[] indexPages)
    {
      // The trailing integers are passed through as page indices, used where the error points to.
      SC_ProgData.CheckPeriodFile_(lp, dfp, sName, Owner, oUnit, indexPages);
    }

    private String error_Range(String sBefore, int indexNotOK_Period, int indexNotOK_Profile)
    {
      // Indices are shown 1-based: period index 0 and row index 2 give "Period: 1, Row: 3".
      return SC_D.tr(sBefore) + ", " + SC_D.tr("Value out of range") +
             ", " + SC_D.tr("Period") + ": " + (indexNotOK_Period + 1).ToString() +
             ", " + SC_D.tr("Row") + ": " + (indexNotOK_Profile + 1).ToString();
    }

    public void CheckData_WUFIplus()
    {
      // The four temperature and humidity schedules are checked in every scope, before the OKcalc
      // test.
      CheckData_WUFIplus_(MinTemperature, MinTemperature_File, "Min. temperature",
        this, Unit_MinTemperature, 0, 0);
      CheckData_WUFIplus_(MaxTemperature, MaxTemperature_File, "Max. temperature",
        this, Unit_MaxTemperature, 0, 1);
      CheckData_WUFIplus_(MinRelHumidity, MinRelHumidity_File, "Min. rel. humidity",
        this, Unit_MinRelHumidity, 1, 0);
      CheckData_WUFIplus_(MaxRelHumidity, MaxRelHumidity_File, "Max. rel. humidity",
        this, Unit_MaxRelHumidity, 1, 1);
      if (SC_ProgData.OKcalc)
      {
        int indexNotOK_Period, indexNotOK_Profile;
        // When a humidity schedule uses the mass-per-mass unit, each of its values must lie
        // between 0 and 1.
        if (Unit_MinRelHumidity.Val == (int) UNITid.MassPerMass)
        {
          if (!MinRelHumidity.OK_ValueRange(0, 1, out indexNotOK_Period, out indexNotOK_Profile))
          {
            SC_ProgData.addErrorText(
              error_Range("Min. rel. humidity", indexNotOK_Period, indexNotOK_Profile), this, 1, 0);
          }
        }

        if (Unit_MaxRelHumidity.Val == (int) UNITid.MassPerMass)
        {
          if (!MaxRelHumidity.OK_ValueRange(0, 1, out indexNotOK_Period, out indexNotOK_Profile))
          {
            SC_ProgData.addErrorText(
              error_Range("Max. rel. humidity", indexNotOK_Period, indexNotOK_Profile), this, 1, 1);
          }
        }
      }

      // Ventilation data is checked only when the zone does not use the air-flow model, or in DIN
      // 4108-2 scope. Errors go to the zone's ventilation node instead of this object.
      if (!dZ.UseAirFlowModel() || SC_ProgData.Scope_DIN4108_2())
      {
        if (!SC_ProgData.Scope_DIN4108_2())
        {
          CheckData_WUFIplus_(MaxCO2Concentration, MaxCO2Concentration_File, "Max. CO2 concentration",
            this, Unit_MaxCO2Concentration, 2, 0);
        }
        CheckData_WUFIplus_(Ventilation, Ventilation_File, "Ventilation", dZ.Ventilation_Node, Unit_Ventilation, 0, 0);
        CheckData_WUFIplus_(VentilationMechanical, VentilationMechanical_File, "Mech. ventilation", dZ.Ventilation_Node,
          Unit_VentilationMechanical, 0, 1);
        if (!SC_ProgData.Scope_DIN4108_2())
        {
          if (SC_ProgData.OKcalc)
          {
            // The interzone list is rebuilt first, so entries for removed zones are not checked
            // and every other zone has an entry.
            this.Actualize_ListVentilationInterZone();
            foreach (d_VentilationInterZone dVentilationInterZone in ListVentilationInterZone)
            {
              CheckData_WUFIplus_(dVentilationInterZone.Ventilation, dVentilationInterZone.Ventilation_File,
                "Interzone ventilation", dZ.Ventilation_Node, dVentilationInterZone.Unit_Ventilation, 0, 2);
            }
          }
        }

        SC_ProgData.CheckObject_Calc(this.Infiltration, dZ.Ventilation_Node, 0, 0);
      }
    }
    //#End Region

//#Region Dll Befehle

    public void sendDataToDLL(int nrAdd, List_Period lp, d_File_Data dfp, double Multiplication_1_h, int target,
      int index_dll, int indexPeriods, params Int_N[] DefUnit)
    {
      // Selection 2 takes the values from a file column. The factor is converted for that column's
      // unit, and the period is registered with the file and column identity numbers. Otherwise
      // the period list sends its own profile data with the given units.
      if (dfp.Selection.Val == 2)
      {
        double v = SC_ProgData.MultiplicationData_Unit_1_h(false, dfp.FileFileColumn.dfc.Unit,
          Multiplication_1_h);
        SC_WUFIplus.setPeriod_dll(SC_WUFIplus.idVar, target, index_dll, 0, indexPeriods,
          0, -1, nrAdd);
        SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_dll,
          0, indexPeriods, dfp.FileFileColumn.IdentNrFile.Val,
          dfp.FileFileColumn.IdentNrFileColumn.Val, v, 0);
      }
      else
      {
        lp.sendDataToDLL_(target, index_dll, 0, indexPeriods, nrAdd, Multiplication_1_h, DefUnit);
      }
    }


    public void sendDataToDLL(int index_dll)
    {
      // The zone's net volume is the Multiplication_1_h factor for every schedule. Zone schedules
      // go to target 1 at fixed period indices 0 to 6.
      double a = this.dZ.NetVolume.ActValue();
      int target = 1;
      sendDataToDLL(0, MinTemperature, MinTemperature_File, a, target,
        index_dll, 0, this.Unit_MinTemperature);
      sendDataToDLL(0, MaxTemperature, MaxTemperature_File, a, target,
        index_dll, 1, this.Unit_MaxTemperature);
      sendDataToDLL(0, MinRelHumidity, MinRelHumidity_File, a, target,
        index_dll, 2, this.Unit_MinRelHumidity);
      sendDataToDLL(0, MaxRelHumidity, MaxRelHumidity_File, a, target,
        index_dll, 3, this.Unit_MaxRelHumidity);
      var coDo = false;
      // Without an owning zone coDo stays false, so the ventilation block below still runs.
      if (dZ != null)
        coDo = dZ.UseAirFlowModel();
      if (!coDo || SC_ProgData.Scope_DIN4108_2())
      {
        sendDataToDLL(0, MaxCO2Concentration, MaxCO2Concentration_File, a, target,
          index_dll, 4, this.Unit_MaxCO2Concentration);
        sendDataToDLL(0, Ventilation, Ventilation_File, a, target,
          index_dll, 5, this.Unit_Ventilation);
        sendDataToDLL(0, VentilationMechanical, VentilationMechanical_File, a, target,
          index_dll, 6, this.Unit_VentilationMechanical);
        if (!SC_ProgData.Scope_DIN4108_2())
        {
          for (int i = 0; i <= this.ListVentilationInterZone.Count - 1; i++)
          {
            d_VentilationInterZone dVent = (d_VentilationInterZone) this.ListVentilationInterZone[i];
            // Interzone entries go to target 3. Their position in the list is the period index,
            // and nrAdd is the source zone's identity number.
            sendDataToDLL(dVent.IdentNrZoneFrom.Val,
              dVent.Ventilation, dVent.Ventilation_File, a, 3, index_dll, i,
              dVent.Unit_Ventilation);
          }
        }
      }
    }

    public double dVal_Infiltration()
    {
      double ret = 0;
      // Returns 0 when infiltration or the zone's net volume is not OK.
      if (Infiltration.isOK() && this.dZ.NetVolume.isOK())
      {
        // With the air-change-rate unit the infiltration value is returned as it is. Otherwise it
        // is multiplied by the net volume and by the ratio of the list data stored for
        // AirFlowPerVolume to that of the chosen ventilation unit. For example, 0.1 × 200 gives 20
        // before that ratio is applied.
        if (this.Unit_Ventilation.Val == (int) UNITid.AirChangeRate)
          ret = ret + Infiltration.Val;
        else
        {
          double waf_1 = Infiltration.Val * dZ.NetVolume.ActValue();

          double waf_2 = (double) SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
            Unit_Ventilation.Val, 2);

          double waf_4 = (double) SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units,
            (int) UNITid.AirFlowPerVolume, 2);

          double waf_0 = waf_4 / waf_2;
          ret = waf_1 * waf_0;
        }
      }

      return ret;
    }

    //#End Region
  } // End of Class d_ZoneConditions

//#End Region
}
