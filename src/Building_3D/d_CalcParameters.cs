/*
 * Holds a zone's initial room state (temperature, relative humidity, CO2 concentration and its
 * unit) and its solar-gain settings, and connects them to the project tree, an edit form and the
 * calculation check. getObjects hands the fields to the base class. For XML reserve or input it
 * pairs each field with an XML name and leaves out the two accuracy fields. Other modes list all
 * eight fields without names. After a load of data older than version 5, the CO2 unit is set to 47
 * instead of the constructor's 48.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
//#Region d_CalcParameters

  public class d_CalcParameters : C_Basic
  {
    public LinkedTreeNode TN;
    public d_Zone dZ;
    public String_NV InitialTemperature = new String_NV("Initial temperature", UNITid.Temperature, 20, 5, -50, 50);
    public String_NV InitialRelHumidity = new String_NV("Initial rel. humidity", UNITid.RelHumidity, 55, 5, 0, 100);
    public String_NV InitialCO2Concentration = new String_NV("Initial CO2-concentration", UNITid.CO2Concentration,
      400, 5, 0, 9.999999E6);
    public String_NV SolarRadDirectToAir = new String_NV("Solar radiation direct to inner air", UNITid.Factor,
      "0,1", 6, 0, 1);

    public String_NV AccuracyInnerTemperature_NU = new String_NV("Temperature",
      UNITid.TemperatureDifference, 0.5, 5, 0.001, 5);

    public String_NV AccuracyInnerRelHumidity_NU = new String_NV("Relative humidity",
      UNITid.RelHumidity, 0.5, 6, 0.01, 10);

    public Int_NV KindSolarDistribution = new Int_NV("Distribution of solar gains on inner surfaces", 1,
      SC_ProgData.indexListSolarDistribution);
    public Int_N Unit_InitialCO2Concentration = new Int_N("Unit of initial CO2-concentration", 48,
      SC_ProgData.indexList_Units, 47, 48, 49);

    public d_CalcParameters()
    {
      // The node text comes from ToString, so it is the translated label; the unitsChanged case in
      // doDefault sets it again.
      TN = new LinkedTreeNode(ToString(), this, 49, 49);
      SC_ProgData.setHintNrs(this);
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      if (NumGetObjects == Num_GetObjects.getObjectsXML_Reserve ||
          NumGetObjects == Num_GetObjects.getObjectsXML_Input)
      {
        base.getObjects(this.InitialTemperature, "InitialAirTemperature",
          this.InitialRelHumidity, "InitialAirRelHumidity",
          this.InitialCO2Concentration, "InitialCO2Concentration",
          this.Unit_InitialCO2Concentration, "Unit_InitialCO2Concentration",
          this.SolarRadDirectToAir, "AbsorptionSolarRadiationInnerAir",
          this.KindSolarDistribution, "SolarRadiationInnerDistribution");
      }
      else
        base.getObjects(this.InitialTemperature, this.InitialRelHumidity,
          this.InitialCO2Concentration, this.SolarRadDirectToAir, this.AccuracyInnerTemperature_NU,
          this.AccuracyInnerRelHumidity_NU, this.KindSolarDistribution, Unit_InitialCO2Concentration);
    }

    public void setTreeNode(TreeNode tnp)
    {
      // Removing before adding keeps the node from appearing twice under tnp, and each call moves
      // it to the end of tnp's children.
      tnp.Nodes.Remove(this.TN);
      tnp.Nodes.Add(this.TN);
    }

    public override void doDefault(Num_doDefault dodef)
    {
      // Tree-node handling for every dodef runs first; the switch then adds the cases that need
      // this object.
      SC_ProgData.doDefault_TreeNode(dodef, TN);
      switch (dodef)
      {
        case Num_doDefault.setForm:
          this.setForm();
          // After the form is shown, the owning zone dZ is passed to formOGL together with the
          // active variant's building.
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
      SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
      // The open form is reused only when it is already this form type and coNotForceNewForm is
      // set; otherwise a new form is created for this object.
      if (SC_ProgData.ActForm is Form_Zone_CalcParams_WUFIplus && SC_ProgData.coNotForceNewForm)
        ((Form_Zone_CalcParams_WUFIplus) SC_ProgData.ActForm).setData(this);
      else
        SC_ProgData.setForm(new Form_Zone_CalcParams_WUFIplus(), this);
    }

    public override String ToString()
    {
      return SC_D.tr("Other parameters");
    }

    public override void BeforeAfter_LoadSave(bool before, bool coLoad)
    {
      // Runs only once loading has finished, so it overrides whatever value the file supplied.
      if (coLoad && !before)
      {
        if (SC_LS.DataVersion < 5)
          this.Unit_InitialCO2Concentration.Val = 47;
      }
    }

    //#Region Calculation check

    public void CheckData_WUFIplus()
    {
      // Both checks are skipped entirely unless OKcalc is set.
      if (SC_ProgData.OKcalc)
      {
        // The initial-condition fields get a translated prefix in their messages; the solar fields
        // below are checked without one.
        SC_ProgData.CheckObject_Calc(SC_D.tr("Initial room condtions") + ", ", new object[]
        {
          InitialTemperature, InitialRelHumidity, InitialCO2Concentration
        }, this, 0);
        SC_ProgData.CheckObject_Calc(new object[]
        {
          SolarRadDirectToAir, KindSolarDistribution
        }, this, 0);
      }
    }

    //#End Region
  }

//#End Region
}
