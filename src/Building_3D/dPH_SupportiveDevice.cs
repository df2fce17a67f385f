/*
 * Models a supportive device record and a list that creates and pre-fills such records. The
 * device's getObjects picks which fields it exposes for each requested mode. The Controlled field
 * joins only for type 4 and PeriodOperation only for type 10, except that the GUI modes add both
 * when coLoad is set. sAdditionalInfo folds those type-specific values into one string for XML
 * writing, and CheckData_PH checks the demand, plus the period for type 10.
 */
using System;
using BranoRia;
using static BranoRia.SC_LS;

namespace Building_3D
{
  public class dPH_SupportiveDevice : C_Basic
  {
    //static member:
    public static string[,] aueElResults;

    /// <summary>
    /// Type starts at 4, so a new device carries Controlled but not PeriodOperation until its type
    /// changes.
    /// </summary>
    public Int_NV Type = new Int_NV("Type", 4, SC_ProgData.indexListPH_SupportiveDevice);
    public String_N Name = new String_N("", "Name", 50);
    public Int_N Count = new Int_N(1);
    public Bool_N WithinThermEnvelope = new Bool_N("In conditioned space", true);
    public Bool_N Controlled = new Bool_N("Controlled", true); //160
    public String_NV PeriodOperation = new String_NV("Period of operation", UNITid.Hour, "", 8, 0, 8.784); //90
    public String_NV NormEnergyDemand = new String_NV("Energy demand (norm)", UNITid.kWh_a_, "", 6, 0, 1E8); //112

    public dPH_SupportiveDevice()
    {
      setHintNr(Type, 155, WithinThermEnvelope, 157, NormEnergyDemand, 158,
      Count, 159, Controlled, 160);
      SC_ProgData.setHintNrs(this);
    }

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      if ((NumGetObjects == Num_GetObjects.GuiHandhabung) || (NumGetObjects == Num_GetObjects.GuiTable))      
      {
        getObjects(Name, "Name", Type, "Type", Count, "Quantity", WithinThermEnvelope, "InConditionedSpace", NormEnergyDemand, "NormEnergyDemand");
        if ((Type.Val == 4) || coLoad) getObjects(Controlled, "Controlled");
        if ((Type.Val == 10) || coLoad) getObjects(PeriodOperation, "PeriodOperation");
      }
      else 
        if (NumGetObjects == Num_GetObjects.HandhabungLoeschen){
          // Clearing first leaves only the single type-specific field in objects_, and nothing for
          // types other than 4 and 10.
          objects_.Clear();
          if (Type.Val == 4) getObjects(Controlled);
          else if (Type.Val == 10) getObjects(PeriodOperation);
        }//if
      
      else if (NumGetObjects == Num_GetObjects.Input_XmlWrite){
        objects_.Clear();
        // XML writing passes the type-specific values as the text from sAdditionalInfo rather than
        // as separate fields.
        getObjects(Name, Type, Count, WithinThermEnvelope, NormEnergyDemand, sAdditionalInfo());
      }//if
      else getObjects(Type, Count, WithinThermEnvelope, Controlled, NormEnergyDemand, PeriodOperation, Name);

    }//getObjects

    public string sAdditionalInfo()
    {
      // Stays empty for any type other than 4 and 10.
      string ret = "";
      if (Type.Val == 4){
        if (Controlled.Val) ret = SC_D.tr("Controlled");
        else ret = SC_D.tr("Uncontrolled");
      }else if (Type.Val == 10) ret = PeriodOperation.Name_Value_Unit();
      return ret;
    }// function end


    public void CheckData_PH(object CalcObject)
    {
      SC_ProgData.CheckObject_Calc(NormEnergyDemand, CalcObject, 1, 5);
      if (Type.Val == 10) SC_ProgData.CheckObject_Calc(PeriodOperation, CalcObject, 1, 5);
    }//end of function CheckData

  }//class end

  public class ListPH_SupportiveDevice : C_BasicArrayList
  {

    public override object createObject()
    {
      return new dPH_SupportiveDevice();
    }

    public void FillWithStandard()
    {
      dPH_SupportiveDevice dPH_SD;
      // The defaults are three devices of types 4, 6 and 7, with every other field at its
      // constructor value.
      int[] indexList_def = new int[] { 4, 6, 7 };

      // Clearing first makes a repeated call replace the list instead of appending to it.
      Clear();
      for (int i = 0; i < 3; i++)
      {
        dPH_SD = new dPH_SupportiveDevice();
        dPH_SD.Type.Val = indexList_def[i]; 

        Add(dPH_SD);
      }

    }//FillWithStandards

  }//ClassEnd
}
