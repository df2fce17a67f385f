/*
 * Holds the settings of one solar protection (shading) device as typed value fields and exposes
 * different subsets of them through getObjects, chosen by the Num_GetObjects purpose (XML storage,
 * input lists, WUFIplus output, GEG) and by the current scope and operation mode. Operation mode 3
 * adds periodic closing factors, taken from a period list or a data file. The constructor
 * validates the defaults at once, so wufiOK holds a result before any edit.
 */
using System;
using System.Windows.Forms;
using RS_Forms;
using RS_Output;
using RS_Film;
using passive;
using BranoRia;
using MelmeLio;
using Newtonsoft.Json.Linq;
using TallaNia;
using JALLELIO;

namespace Building_3D
{
  public class d_SolarProtection : C_Basic
  {
    public Int_N IdentNr = new Int_N(-1);
    public Int_N IDNr_DB = new Int_N(0);
    public String_N Name = new String_N("New", "Name", 100);
    public String_NV MaxRedFactor = new String_NV("Solar exposure for shading device", UNITid.dlE, "", 6, 0, 1);
    public String_NV RadiationLimitValue = new String_NV("Radiation limit value", UNITid.W_per_m2, "500", 6, 1, 2000);
    public String_NV Rsupplement = new String_NV("Thermal resistance solar protection", UNITid.SI__m2K_per_W, 0, 6, 0, 5);
    public String_NV RsupplementCavity = new String_NV("Thermal resistance cavity", UNITid.SI__m2K_per_W, 0, 6, 0, 5);
    public String_NV ExternalEmissivity_ = new String_NV("Long-wave radiation emissivity", UNITid.dlE, 0.8, 6, 0, 1);
    public String_NV Absorptivity_ = new String_NV("Short-wave radiation absorptivity", UNITid.dlE, 0, 6, 0, 1);
    public Bool_N Noshading = new Bool_N(false);
    public Bool_N ExcludeWeekends = new Bool_N("Exclude weekends", false);
    /// <summary>
    /// The code handles mode 1 (weekend exclusion), mode 2 (radiation limit value) and mode 3
    /// (periodic closing factors).
    /// </summary>
    public Int_NV OperationMode = new Int_NV("Operation mode", 1, SC_ProgData.indexList_OperationSolarProtection);
    public C_OK wufiOK = new C_OK();
    public Bool_N RadLimitValueAccordingDIN4108 = new Bool_N("According to DIN4108-2", true);
    public List_Period ListPeriod = new List_Period(PeriodsNr.SolarProtection_ReductionFacor, null);
    public Int_N Unit_Period = new Int_N("Unit", (int)UNITid.dlE, SC_ProgData.indexList_Units, new int[] { (int)UNITid.dlE });
    public d_File_Data Period_File = new d_File_Data(UNITid.dlE);
    public int CountUsed = 0;
    public int index_dll;
    public Object oparent = null;

    public d_SolarProtection()
    {
      // Validation runs before the hint numbers are set, so a new object already carries a wufiOK
      // state.
      CheckData_WUFI_();
      setHintNr(this.MaxRedFactor, 60);
      SC_ProgData.setHintNrs(this);
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      // In XML storage each object is paired with its tag. During loading (SC_LS.coLoad), the
      // conditional entries are included too, so stored values are read whatever the current scope
      // or mode.
      if (NumGetObjects == Num_GetObjects.coOXML || NumGetObjects == Num_GetObjects.coBXML)
      {
        getObjects(IdentNr, "IdentNr", Name, "Name",
          OperationMode, "OperationMode", MaxRedFactor, "MaxRedFactorRadiation", ExternalEmissivity_, "ExternalEmissivity", Absorptivity_, "EquivalentAbsorptivity", Rsupplement, "ThermalResistanceSupplement",
          RsupplementCavity, "ThermalResistanceCavity", RadiationLimitValue, "RadiationLimitValue", ExcludeWeekends, "ExcludeWeekends");
        if (SC_ProgData.Scope_DIN4108_2() || SC_LS.coLoad) getObjects(RadLimitValueAccordingDIN4108, "RadLimitValueAccordingDIN4108");
        if (OperationMode.Val == 3 || SC_LS.coLoad)
        {
          SC_ProgData.getObjects_PeriodicData_XML(this, Unit_Period, Period_File, ListPeriod);
        }
      }
      else if (NumGetObjects == Num_GetObjects.coXMLinput)
      {
        // Passive house scope exposes only the solar exposure factor.
        if (SC_ProgData.Scope_PassiveHouse()) getObjects(MaxRedFactor);
        else
        {
          getObjects(MaxRedFactor, Rsupplement, RsupplementCavity);
        }
      }
      else if (NumGetObjects == Num_GetObjects.coWUFIplus)
      {
        if (SC_ProgData.Scope_PassiveHouse()) getObjects(MaxRedFactor);
        else
        {
          getObjects(MaxRedFactor, Rsupplement, RsupplementCavity, OperationMode);
          // The user-set limit or weekend option is listed only when the DIN 4108-2 radiation
          // limit does not apply, either because the flag is off or because that scope is
          // inactive.
          if ((!RadLimitValueAccordingDIN4108.Val) || (!SC_ProgData.Scope_DIN4108_2()))
          {
            if (OperationMode.Val == 2) getObjects(RadiationLimitValue);
            if (OperationMode.Val == 1) getObjects(ExcludeWeekends);
          }
        }
      }
      else if (NumGetObjects == Num_GetObjects.coGEG)
      {
        // Reuses the coXMLinput set, then adds the radiation limit. For example, DIN scope with
        // mode 2 and the flag true adds nothing, while a non-DIN scope with mode 2 always adds it.
        getObjects(Num_GetObjects.coXMLinput);
        if (SC_ProgData.Scope_DIN4108_2())
        {
          if (OperationMode.Val == 2 && (!RadLimitValueAccordingDIN4108.Val)) getObjects(RadiationLimitValue);
        }
        else
        {
          if (OperationMode.Val == 2) getObjects(RadiationLimitValue);
        }
      }
      else
      {
        // Any other purpose lists every field, including IDNr_DB, Noshading and wufiOK.
        getObjects(IdentNr, IDNr_DB, Name, MaxRedFactor, Noshading, OperationMode, wufiOK, RadiationLimitValue,
          Rsupplement);
        getObjects(ListPeriod, Unit_Period, Period_File, RadLimitValueAccordingDIN4108, 
          ExternalEmissivity_, Absorptivity_, RsupplementCavity, ExcludeWeekends);
      }
    }

    public override string ToString()
    {
      string s = SC_D.tr("Solar protection") + " (Id " + IdentNr.Val.ToString() + ")";
      // Gives, for example, "Solar protection (Id 3): Roof blind", or no suffix when the name is
      // empty.
      if (Name.s.Length > 0) s = s + ": " + Name.s;
      return s;
    }

    public void CreateOutput(C_OutputPredefined OutputPredefined, bool coName)
    {
     string ss = "";
      if (coName) ss = ToString();
      // Uses the coWUFIplus subset, so the table follows the same scope and mode rules as
      // getObjects.
      OutputPredefined.NewSmallTable(ss, this, Num_GetObjects.coWUFIplus, new double[] { 9, 5 });
      if (OperationMode.Val == 3)
      {
        // Only mode 3 appends the periodic closing factor table.
        List_Period.CreateOutput_WUFIplus(null, this, new object[] { Period_File, ListPeriod, UNITid.dlE, SC_D.tr("Closing factor"), -1, 9d, 5d });
      }
    }

    public void CheckData_WUFI_()
    {
      string s = "";
      bool ok = true;
      // Validates the coGEG subset first. The periodic source is checked only if that passes and
      // the mode is 3.
      ok = SC_D.isOK_cBasic_getObjects(this, Num_GetObjects.coGEG, ref s);
      if (ok && OperationMode.Val == 3)
      {
        string w = "";
        // Selection 2 validates the file column against Unit_Period. On that path w stays empty,
        // so only the list check can raise a warning.
        if (Period_File.Selection.Val == 2) ok = Period_File.FileFileColumn.OK_(out s, Unit_Period);
        else ok = ListPeriod.OK(out s, out w);
        if (w != "")
          SC_ProgData.addWarning(w, this);
      }
      // Stores the final verdict and its message for later display.
      wufiOK.setData(ok, s);
    }
    public void ActualizeStartEndDateTime(DateTime start, DateTime end)
    {
      // Passes the single period list in an array to the shared date update routine.
      SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[] { ListPeriod });
    }

  }
}
